namespace SoftPhone.Formularios
{
    partial class frmSetAudioCodecs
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetAudioCodecs));
            this.cmdAccept = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.chbSilk = new System.Windows.Forms.CheckBox();
            this.ckbG722 = new System.Windows.Forms.CheckBox();
            this.ckbGSM = new System.Windows.Forms.CheckBox();
            this.ckbG729 = new System.Windows.Forms.CheckBox();
            this.ckbPCMA = new System.Windows.Forms.CheckBox();
            this.ckbPCMU = new System.Windows.Forms.CheckBox();
            this.ckbOpus = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chbVP8 = new System.Windows.Forms.CheckBox();
            this.chbH264 = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdAccept
            // 
            this.cmdAccept.Font = new System.Drawing.Font("Roboto Light", 9.749999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAccept.Location = new System.Drawing.Point(25, 210);
            this.cmdAccept.Name = "cmdAccept";
            this.cmdAccept.Size = new System.Drawing.Size(81, 33);
            this.cmdAccept.TabIndex = 1;
            this.cmdAccept.Text = "Accept";
            this.cmdAccept.UseVisualStyleBackColor = true;
            this.cmdAccept.Click += new System.EventHandler(this.cmdAccept_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Font = new System.Drawing.Font("Roboto Light", 9.749999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCancel.Location = new System.Drawing.Point(127, 210);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(81, 33);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Controls.Add(this.chbSilk);
            this.groupBox1.Controls.Add(this.ckbG722);
            this.groupBox1.Controls.Add(this.ckbGSM);
            this.groupBox1.Controls.Add(this.ckbG729);
            this.groupBox1.Controls.Add(this.ckbPCMA);
            this.groupBox1.Controls.Add(this.ckbPCMU);
            this.groupBox1.Controls.Add(this.ckbOpus);
            this.groupBox1.Font = new System.Drawing.Font("Roboto Light", 8.249999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(209, 116);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Audio Codecs";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(137, 88);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(53, 19);
            this.checkBox1.TabIndex = 9;
            this.checkBox1.Tag = "8";
            this.checkBox1.Text = "iLBC";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // chbSilk
            // 
            this.chbSilk.AutoSize = true;
            this.chbSilk.Location = new System.Drawing.Point(137, 66);
            this.chbSilk.Name = "chbSilk";
            this.chbSilk.Size = new System.Drawing.Size(53, 19);
            this.chbSilk.TabIndex = 8;
            this.chbSilk.Tag = "1";
            this.chbSilk.Text = "SILK";
            this.chbSilk.UseVisualStyleBackColor = true;
            // 
            // ckbG722
            // 
            this.ckbG722.AutoSize = true;
            this.ckbG722.Location = new System.Drawing.Point(137, 43);
            this.ckbG722.Name = "ckbG722";
            this.ckbG722.Size = new System.Drawing.Size(56, 19);
            this.ckbG722.TabIndex = 7;
            this.ckbG722.Tag = "7";
            this.ckbG722.Text = "G722";
            this.ckbG722.UseVisualStyleBackColor = true;
            // 
            // ckbGSM
            // 
            this.ckbGSM.AutoSize = true;
            this.ckbGSM.Location = new System.Drawing.Point(137, 20);
            this.ckbGSM.Name = "ckbGSM";
            this.ckbGSM.Size = new System.Drawing.Size(54, 19);
            this.ckbGSM.TabIndex = 6;
            this.ckbGSM.Tag = "6";
            this.ckbGSM.Text = "GSM";
            this.ckbGSM.UseVisualStyleBackColor = true;
            // 
            // ckbG729
            // 
            this.ckbG729.AutoSize = true;
            this.ckbG729.Location = new System.Drawing.Point(10, 88);
            this.ckbG729.Name = "ckbG729";
            this.ckbG729.Size = new System.Drawing.Size(56, 19);
            this.ckbG729.TabIndex = 3;
            this.ckbG729.Tag = "9";
            this.ckbG729.Text = "G729";
            this.ckbG729.UseVisualStyleBackColor = true;
            // 
            // ckbPCMA
            // 
            this.ckbPCMA.AutoSize = true;
            this.ckbPCMA.Location = new System.Drawing.Point(10, 65);
            this.ckbPCMA.Name = "ckbPCMA";
            this.ckbPCMA.Size = new System.Drawing.Size(61, 19);
            this.ckbPCMA.TabIndex = 2;
            this.ckbPCMA.Tag = "5";
            this.ckbPCMA.Text = "PCMA";
            this.ckbPCMA.UseVisualStyleBackColor = true;
            // 
            // ckbPCMU
            // 
            this.ckbPCMU.AutoSize = true;
            this.ckbPCMU.Location = new System.Drawing.Point(10, 42);
            this.ckbPCMU.Name = "ckbPCMU";
            this.ckbPCMU.Size = new System.Drawing.Size(61, 19);
            this.ckbPCMU.TabIndex = 1;
            this.ckbPCMU.Tag = "4";
            this.ckbPCMU.Text = "PCMU";
            this.ckbPCMU.UseVisualStyleBackColor = true;
            // 
            // ckbOpus
            // 
            this.ckbOpus.AutoSize = true;
            this.ckbOpus.Location = new System.Drawing.Point(10, 19);
            this.ckbOpus.Name = "ckbOpus";
            this.ckbOpus.Size = new System.Drawing.Size(58, 19);
            this.ckbOpus.TabIndex = 0;
            this.ckbOpus.Tag = "0";
            this.ckbOpus.Text = "OPUS";
            this.ckbOpus.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chbVP8);
            this.groupBox2.Controls.Add(this.chbH264);
            this.groupBox2.Font = new System.Drawing.Font("Roboto Light", 8.249999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(12, 134);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(209, 63);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Video Codecs";
            // 
            // chbVP8
            // 
            this.chbVP8.AutoSize = true;
            this.chbVP8.Location = new System.Drawing.Point(137, 31);
            this.chbVP8.Name = "chbVP8";
            this.chbVP8.Size = new System.Drawing.Size(49, 19);
            this.chbVP8.TabIndex = 1;
            this.chbVP8.Tag = "100";
            this.chbVP8.Text = "VP8";
            this.chbVP8.UseVisualStyleBackColor = true;
            // 
            // chbH264
            // 
            this.chbH264.AutoSize = true;
            this.chbH264.Location = new System.Drawing.Point(22, 31);
            this.chbH264.Name = "chbH264";
            this.chbH264.Size = new System.Drawing.Size(56, 19);
            this.chbH264.TabIndex = 0;
            this.chbH264.Tag = "101";
            this.chbH264.Text = "H264";
            this.chbH264.UseVisualStyleBackColor = true;
            // 
            // frmSetAudioCodecs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(233, 261);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdAccept);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmSetAudioCodecs";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Denwa";
            this.Load += new System.EventHandler(this.SetAudioCodecs_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button cmdAccept;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox ckbG722;
        private System.Windows.Forms.CheckBox ckbGSM;
        private System.Windows.Forms.CheckBox ckbG729;
        private System.Windows.Forms.CheckBox ckbPCMA;
        private System.Windows.Forms.CheckBox ckbPCMU;
        private System.Windows.Forms.CheckBox ckbOpus;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chbVP8;
        private System.Windows.Forms.CheckBox chbH264;
        private System.Windows.Forms.CheckBox chbSilk;
        private System.Windows.Forms.CheckBox checkBox1;
    }
}
