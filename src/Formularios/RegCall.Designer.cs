namespace SoftPhone.Formularios
{
    partial class RegCall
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegCall));
            this.lvRegist = new System.Windows.Forms.ListView();
            this.imageListCall = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // lvRegist
            // 
            this.lvRegist.Font = new System.Drawing.Font("Roboto Light", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvRegist.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvRegist.Location = new System.Drawing.Point(12, 12);
            this.lvRegist.MultiSelect = false;
            this.lvRegist.Name = "lvRegist";
            this.lvRegist.Size = new System.Drawing.Size(423, 394);
            this.lvRegist.TabIndex = 0;
            this.lvRegist.UseCompatibleStateImageBehavior = false;
            this.lvRegist.View = System.Windows.Forms.View.List;
            this.lvRegist.DoubleClick += new System.EventHandler(this.lvRegist_DoubleClick);
            // 
            // imageListCall
            // 
            this.imageListCall.Images.AddRange(new System.Drawing.Image[] { Properties.Resources.ic_call_made_black_18dp, Properties.Resources.ic_call_missed_black_18dp, Properties.Resources.ic_call_received_black_18dp });
            this.imageListCall.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListCall.Images.SetKeyName(0, "ic_call_made_black_18dp.png");
            this.imageListCall.Images.SetKeyName(1, "ic_call_missed_black_18dp.png");
            this.imageListCall.Images.SetKeyName(2, "ic_call_received_black_18dp.png");
            // 
            // RegCall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(447, 418);
            this.Controls.Add(this.lvRegist);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RegCall";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Call Details";
            this.Load += new System.EventHandler(this.RegCall_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lvRegist;
        private System.Windows.Forms.ImageList imageListCall;
    }
}
