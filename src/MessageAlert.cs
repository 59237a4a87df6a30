/*
 * Shows a small alert telling the user the network is disconnected, with its title, message and
 * button text in English, Spanish or Portuguese. The caller sets Language and FrmTelephone before
 * the form loads. Loading the form writes 0 to the main window's BanderaMessageAlert flag and
 * localizes the texts. Pressing Accept writes 1 to the flag and closes the form.
 */
namespace SoftPhone
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class MessageAlert : Form
    {
        /// <summary>
        /// Compared, as an int, against the values of sipdotnet.Resources.Languages when the form
        /// loads.
        /// </summary>
        private int language;
        /// <summary>
        /// Typed as a plain Form, but both handlers cast it to Formularios.frmTelephone, so any
        /// other form type makes them throw InvalidCastException.
        /// </summary>
        private Form frmTelephone;
        private System.Windows.Forms.Button cmdAccept;
        private System.Windows.Forms.Label lblNoConnection;
        private System.Windows.Forms.PictureBox pbAlert;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public MessageAlert()
        {
            this.InitializeComponent();
        }

        public int Language
        {
            get
            {
                return language;
            }
            set
            {
                this.language = value;
            }
        }

        public Form FrmTelephone { get => frmTelephone; set => frmTelephone = value; }

        /// <summary>
        /// Runs when the form first loads and marks the alert as open by setting the main window's
        /// flag to 0. FrmTelephone must be set to a frmTelephone before the form is shown, or the
        /// cast or the property set throws.
        /// </summary>
        private void MessageAlert_Load(object sender, EventArgs e)
        {
            ((Formularios.frmTelephone)this.FrmTelephone).BanderaMessageAlert = 0;
            // imagen
            pbAlert.Image = Properties.Resources.ic_error_outline_black_24dp;

            // There is no default case, so a Language value matching none of the three cases keeps
            // the English texts set in InitializeComponent, such as "Network disconnected".
            switch (this.Language)
            {
                //ingles
                case (int)sipdotnet.Resources.Languages.english:

                    lblNoConnection.Text = Recursos_Localizables.en_res.txtNoConnection;

                    this.Text = Recursos_Localizables.en_res.txtAlert;
                    cmdAccept.Text = Recursos_Localizables.en_res.txtAccept;

                    break;
                //español
                case (int)sipdotnet.Resources.Languages.spanish:

                    lblNoConnection.Text = Recursos_Localizables.es_res.txtNoConnection;

                    this.Text = Recursos_Localizables.es_res.txtAlert;
                    cmdAccept.Text = Recursos_Localizables.es_res.txtAccept;

                    break;
                //portugues
                case (int)sipdotnet.Resources.Languages.portuguese:

                    lblNoConnection.Text = Recursos_Localizables.pt_res.txtNoConnection;

                    this.Text = Recursos_Localizables.pt_res.txtAlert;
                    cmdAccept.Text = Recursos_Localizables.pt_res.txtAccept;

                    break;
            }
        }

        /// <summary>
        /// Wired to the button in InitializeComponent. Closing the window from its title bar does
        /// not run this handler, so the flag keeps the 0 written on load.
        /// </summary>
        private void cmdAccept_Click(object sender, EventArgs e)
        {
            ((SoftPhone.Formularios.frmTelephone)this.FrmTelephone).BanderaMessageAlert = 1;
            // The flag is written before Close, so it is already 1 when the form's closing events
            // run.
            this.Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose call, not during
            // finalization, and only when it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageAlert));
            this.cmdAccept = new System.Windows.Forms.Button();
            this.lblNoConnection = new System.Windows.Forms.Label();
            this.pbAlert = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbAlert)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdAccept
            // 
            this.cmdAccept.Location = new System.Drawing.Point(91, 89);
            this.cmdAccept.Name = "cmdAccept";
            this.cmdAccept.Size = new System.Drawing.Size(75, 23);
            this.cmdAccept.TabIndex = 0;
            this.cmdAccept.Text = "Accept";
            this.cmdAccept.UseVisualStyleBackColor = true;
            this.cmdAccept.Click += new System.EventHandler(this.cmdAccept_Click);
            // 
            // lblNoConnection
            // 
            this.lblNoConnection.AutoSize = true;
            this.lblNoConnection.Font = new System.Drawing.Font("Roboto Light", 12F);
            this.lblNoConnection.Location = new System.Drawing.Point(52, 40);
            this.lblNoConnection.Name = "lblNoConnection";
            this.lblNoConnection.Size = new System.Drawing.Size(166, 21);
            this.lblNoConnection.TabIndex = 1;
            this.lblNoConnection.Text = "Network disconnected";
            // 
            // pbAlert
            // 
            this.pbAlert.Location = new System.Drawing.Point(12, 29);
            this.pbAlert.Name = "pbAlert";
            this.pbAlert.Size = new System.Drawing.Size(48, 45);
            this.pbAlert.TabIndex = 2;
            this.pbAlert.TabStop = false;
            // 
            // MessageAlert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(255, 124);
            this.Controls.Add(this.lblNoConnection);
            this.Controls.Add(this.pbAlert);
            this.Controls.Add(this.cmdAccept);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageAlert";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bradefen Alert";
            this.Load += new System.EventHandler(this.MessageAlert_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbAlert)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
