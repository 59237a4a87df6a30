namespace ToastNotifications
{
    partial class Notification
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblLine = new System.Windows.Forms.Label();
            this.lblNumber = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.cmdAccept = new System.Windows.Forms.Button();
            this.cmdReject = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Roboto Light", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "Incoming Call";
            // 
            // lblLine
            // 
            this.lblLine.Font = new System.Drawing.Font("Roboto Light", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblLine.ForeColor = System.Drawing.Color.White;
            this.lblLine.Location = new System.Drawing.Point(180, 9);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(88, 18);
            this.lblLine.Text = "Line 1";
            this.lblLine.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblNumber
            // 
            this.lblNumber.Font = new System.Drawing.Font("Roboto Light", 14F);
            this.lblNumber.ForeColor = System.Drawing.Color.White;
            this.lblNumber.Location = new System.Drawing.Point(12, 34);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(256, 26);
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("Roboto Light", 9.75F);
            this.lblName.ForeColor = System.Drawing.Color.White;
            this.lblName.Location = new System.Drawing.Point(12, 62);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(256, 18);
            // 
            // cmdAccept
            // 
            this.cmdAccept.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(145)))), ((int)(((byte)(45)))));
            this.cmdAccept.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(182)))), ((int)(((byte)(61)))));
            this.cmdAccept.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAccept.Font = new System.Drawing.Font("Roboto Light", 9.75F, System.Drawing.FontStyle.Bold);
            this.cmdAccept.ForeColor = System.Drawing.Color.White;
            this.cmdAccept.Location = new System.Drawing.Point(40, 90);
            this.cmdAccept.Name = "cmdAccept";
            this.cmdAccept.Size = new System.Drawing.Size(95, 30);
            this.cmdAccept.TabIndex = 0;
            this.cmdAccept.Text = "Accept";
            this.cmdAccept.UseVisualStyleBackColor = false;
            this.cmdAccept.Click += new System.EventHandler(this.cmdAccept_Click);
            // 
            // cmdReject
            // 
            this.cmdReject.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(145)))), ((int)(((byte)(45)))));
            this.cmdReject.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(182)))), ((int)(((byte)(61)))));
            this.cmdReject.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdReject.Font = new System.Drawing.Font("Roboto Light", 9.75F, System.Drawing.FontStyle.Bold);
            this.cmdReject.ForeColor = System.Drawing.Color.White;
            this.cmdReject.Location = new System.Drawing.Point(145, 90);
            this.cmdReject.Name = "cmdReject";
            this.cmdReject.Size = new System.Drawing.Size(95, 30);
            this.cmdReject.TabIndex = 1;
            this.cmdReject.Text = "Reject";
            this.cmdReject.UseVisualStyleBackColor = false;
            this.cmdReject.Click += new System.EventHandler(this.cmdReject_Click);
            // 
            // Notification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(182)))), ((int)(((byte)(61)))));
            this.ClientSize = new System.Drawing.Size(280, 132);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblLine);
            this.Controls.Add(this.lblNumber);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.cmdAccept);
            this.Controls.Add(this.cmdReject);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Notification";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Incoming Call";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblLine;
        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Button cmdAccept;
        private System.Windows.Forms.Button cmdReject;
    }
}
