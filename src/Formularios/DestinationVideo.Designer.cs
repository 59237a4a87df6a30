namespace SoftPhone.Formularios
{
    partial class DestinationVideo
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
            this.components = new System.ComponentModel.Container();
            this.pnlDestination = new System.Windows.Forms.Panel();
            this.pnlSource = new System.Windows.Forms.Panel();
            this.cmdMic = new System.Windows.Forms.Button();
            this.cmdHangUp = new System.Windows.Forms.Button();
            this.cmdCamera = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlDestination.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDestination
            // 
            this.pnlDestination.BackColor = System.Drawing.Color.Black;
            this.pnlDestination.Controls.Add(this.pnlSource);
            this.pnlDestination.Location = new System.Drawing.Point(0, 0);
            this.pnlDestination.Name = "pnlDestination";
            this.pnlDestination.Size = new System.Drawing.Size(480, 360);
            // 
            // pnlSource
            // 
            this.pnlSource.BackColor = System.Drawing.Color.DimGray;
            this.pnlSource.Location = new System.Drawing.Point(312, 232);
            this.pnlSource.Name = "pnlSource";
            this.pnlSource.Size = new System.Drawing.Size(160, 120);
            // 
            // cmdMic
            // 
            this.cmdMic.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(145)))), ((int)(((byte)(45)))));
            this.cmdMic.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(182)))), ((int)(((byte)(61)))));
            this.cmdMic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdMic.Font = new System.Drawing.Font("Roboto Light", 9F, System.Drawing.FontStyle.Bold);
            this.cmdMic.ForeColor = System.Drawing.Color.White;
            this.cmdMic.Image = global::SoftPhone.Properties.Resources.mic_enabled;
            this.cmdMic.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdMic.Location = new System.Drawing.Point(10, 370);
            this.cmdMic.Name = "cmdMic";
            this.cmdMic.Size = new System.Drawing.Size(148, 38);
            this.cmdMic.TabIndex = 0;
            this.cmdMic.Text = "Mute Microphone";
            this.cmdMic.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdMic.UseVisualStyleBackColor = false;
            this.cmdMic.Click += new System.EventHandler(this.cmdMic_Click);
            // 
            // cmdHangUp
            // 
            this.cmdHangUp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(145)))), ((int)(((byte)(45)))));
            this.cmdHangUp.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(182)))), ((int)(((byte)(61)))));
            this.cmdHangUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdHangUp.Font = new System.Drawing.Font("Roboto Light", 9F, System.Drawing.FontStyle.Bold);
            this.cmdHangUp.ForeColor = System.Drawing.Color.White;
            this.cmdHangUp.Image = global::SoftPhone.Properties.Resources.End_VideoCall_Button;
            this.cmdHangUp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdHangUp.Location = new System.Drawing.Point(166, 370);
            this.cmdHangUp.Name = "cmdHangUp";
            this.cmdHangUp.Size = new System.Drawing.Size(148, 38);
            this.cmdHangUp.TabIndex = 1;
            this.cmdHangUp.Text = "Hang up";
            this.cmdHangUp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdHangUp.UseVisualStyleBackColor = false;
            this.cmdHangUp.Click += new System.EventHandler(this.cmdHangUp_Click);
            // 
            // cmdCamera
            // 
            this.cmdCamera.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(145)))), ((int)(((byte)(45)))));
            this.cmdCamera.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(182)))), ((int)(((byte)(61)))));
            this.cmdCamera.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdCamera.Font = new System.Drawing.Font("Roboto Light", 9F, System.Drawing.FontStyle.Bold);
            this.cmdCamera.ForeColor = System.Drawing.Color.White;
            this.cmdCamera.Image = global::SoftPhone.Properties.Resources.VideoCall_Enabled;
            this.cmdCamera.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdCamera.Location = new System.Drawing.Point(322, 370);
            this.cmdCamera.Name = "cmdCamera";
            this.cmdCamera.Size = new System.Drawing.Size(148, 38);
            this.cmdCamera.TabIndex = 2;
            this.cmdCamera.Text = "Video Call";
            this.cmdCamera.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdCamera.UseVisualStyleBackColor = false;
            this.cmdCamera.Click += new System.EventHandler(this.cmdCamera_Click);
            // 
            // DestinationVideo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(182)))), ((int)(((byte)(61)))));
            this.ClientSize = new System.Drawing.Size(480, 418);
            this.Controls.Add(this.pnlDestination);
            this.Controls.Add(this.cmdMic);
            this.Controls.Add(this.cmdHangUp);
            this.Controls.Add(this.cmdCamera);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "DestinationVideo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Video Call";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DestinationVideo_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.DestinationVideo_VisibleChanged);
            this.pnlDestination.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlDestination;
        private System.Windows.Forms.Panel pnlSource;
        private System.Windows.Forms.Button cmdMic;
        private System.Windows.Forms.Button cmdHangUp;
        private System.Windows.Forms.Button cmdCamera;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
