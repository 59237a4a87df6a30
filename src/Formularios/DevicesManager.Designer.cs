namespace SoftPhone.Formularios
{
    partial class DevicesManager
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblSpeakers = new System.Windows.Forms.Label();
            this.cbSpeakers = new System.Windows.Forms.ComboBox();
            this.lblMicrophones = new System.Windows.Forms.Label();
            this.cbMicrophones = new System.Windows.Forms.ComboBox();
            this.lblRing = new System.Windows.Forms.Label();
            this.cbRing = new System.Windows.Forms.ComboBox();
            this.cmdAccept = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSpeakers
            // 
            this.lblSpeakers.AutoSize = true;
            this.lblSpeakers.Font = new System.Drawing.Font("Roboto Light", 9F, System.Drawing.FontStyle.Bold);
            this.lblSpeakers.ForeColor = System.Drawing.Color.White;
            this.lblSpeakers.Location = new System.Drawing.Point(12, 12);
            this.lblSpeakers.Name = "lblSpeakers";
            this.lblSpeakers.Text = "Speakers";
            // 
            // cbSpeakers
            // 
            this.cbSpeakers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSpeakers.Location = new System.Drawing.Point(12, 32);
            this.cbSpeakers.Name = "cbSpeakers";
            this.cbSpeakers.Size = new System.Drawing.Size(296, 21);
            this.cbSpeakers.TabIndex = 0;
            // 
            // lblMicrophones
            // 
            this.lblMicrophones.AutoSize = true;
            this.lblMicrophones.Font = new System.Drawing.Font("Roboto Light", 9F, System.Drawing.FontStyle.Bold);
            this.lblMicrophones.ForeColor = System.Drawing.Color.White;
            this.lblMicrophones.Location = new System.Drawing.Point(12, 64);
            this.lblMicrophones.Name = "lblMicrophones";
            this.lblMicrophones.Text = "Microphones";
            // 
            // cbMicrophones
            // 
            this.cbMicrophones.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMicrophones.Location = new System.Drawing.Point(12, 84);
            this.cbMicrophones.Name = "cbMicrophones";
            this.cbMicrophones.Size = new System.Drawing.Size(296, 21);
            this.cbMicrophones.TabIndex = 1;
            // 
            // lblRing
            // 
            this.lblRing.AutoSize = true;
            this.lblRing.Font = new System.Drawing.Font("Roboto Light", 9F, System.Drawing.FontStyle.Bold);
            this.lblRing.ForeColor = System.Drawing.Color.White;
            this.lblRing.Location = new System.Drawing.Point(12, 116);
            this.lblRing.Name = "lblRing";
            this.lblRing.Text = "Ringing";
            // 
            // cbRing
            // 
            this.cbRing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRing.Location = new System.Drawing.Point(12, 136);
            this.cbRing.Name = "cbRing";
            this.cbRing.Size = new System.Drawing.Size(296, 21);
            this.cbRing.TabIndex = 2;
            // 
            // cmdAccept
            // 
            this.cmdAccept.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(145)))), ((int)(((byte)(45)))));
            this.cmdAccept.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(182)))), ((int)(((byte)(61)))));
            this.cmdAccept.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAccept.Font = new System.Drawing.Font("Roboto Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.cmdAccept.ForeColor = System.Drawing.Color.White;
            this.cmdAccept.Location = new System.Drawing.Point(69, 176);
            this.cmdAccept.Name = "cmdAccept";
            this.cmdAccept.Size = new System.Drawing.Size(81, 33);
            this.cmdAccept.TabIndex = 3;
            this.cmdAccept.Text = "Accept";
            this.cmdAccept.UseVisualStyleBackColor = false;
            this.cmdAccept.Click += new System.EventHandler(this.cmdAccept_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(145)))), ((int)(((byte)(45)))));
            this.cmdCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(182)))), ((int)(((byte)(61)))));
            this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdCancel.Font = new System.Drawing.Font("Roboto Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.cmdCancel.ForeColor = System.Drawing.Color.White;
            this.cmdCancel.Location = new System.Drawing.Point(170, 176);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(81, 33);
            this.cmdCancel.TabIndex = 4;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = false;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // DevicesManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(182)))), ((int)(((byte)(61)))));
            this.ClientSize = new System.Drawing.Size(320, 224);
            this.Controls.Add(this.lblSpeakers);
            this.Controls.Add(this.cbSpeakers);
            this.Controls.Add(this.lblMicrophones);
            this.Controls.Add(this.cbMicrophones);
            this.Controls.Add(this.lblRing);
            this.Controls.Add(this.cbRing);
            this.Controls.Add(this.cmdAccept);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DevicesManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Devices";
            this.Load += new System.EventHandler(this.DevicesManager_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSpeakers;
        private System.Windows.Forms.ComboBox cbSpeakers;
        private System.Windows.Forms.Label lblMicrophones;
        private System.Windows.Forms.ComboBox cbMicrophones;
        private System.Windows.Forms.Label lblRing;
        private System.Windows.Forms.ComboBox cbRing;
        private System.Windows.Forms.Button cmdAccept;
        private System.Windows.Forms.Button cmdCancel;
    }
}
