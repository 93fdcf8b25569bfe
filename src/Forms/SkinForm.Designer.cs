namespace zalsaTec.Forms
{
    partial class SkinForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SkinForm));
            this.pbSkin = new zalsaTec.Controls.PictureBoxEx();
            this.SkinFormLangSetting = new zalsaTec.Controls.TipButton();
            ((System.ComponentModel.ISupportInitialize)(this.pbSkin)).BeginInit();
            this.SuspendLayout();
            // 
            // pbSkin
            // 
            this.pbSkin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbSkin.BackColor = System.Drawing.Color.Transparent;
            this.pbSkin.Image = ((System.Drawing.Image)(resources.GetObject("pbSkin.Image")));
            this.pbSkin.Location = new System.Drawing.Point(911, 2);
            this.pbSkin.Name = "pbSkin";
            this.pbSkin.Size = new System.Drawing.Size(26, 26);
            this.pbSkin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbSkin.TabIndex = 3;
            this.pbSkin.TabStop = false;
            this.pbSkin.Click += new System.EventHandler(this.pbSkin_Click);
            // 
            // SkinFormLangSetting
            // 
            this.SkinFormLangSetting.ExclusionContainer = this;
            this.SkinFormLangSetting.ImageDefault = ((System.Drawing.Image)(resources.GetObject("SkinFormLangSetting.ImageDefault")));
            this.SkinFormLangSetting.ImageDisable = ((System.Drawing.Image)(resources.GetObject("SkinFormLangSetting.ImageDisable")));
            this.SkinFormLangSetting.ImageOver = ((System.Drawing.Image)(resources.GetObject("SkinFormLangSetting.ImageOver")));
            this.SkinFormLangSetting.ImageRect = new System.Drawing.Rectangle(0, 0, 70, 55);
            this.SkinFormLangSetting.ImageSelect = ((System.Drawing.Image)(resources.GetObject("SkinFormLangSetting.ImageSelect")));
            this.SkinFormLangSetting.Location = new System.Drawing.Point(47, 401);
            this.SkinFormLangSetting.Name = "SkinFormLangSetting";
            this.SkinFormLangSetting.Size = new System.Drawing.Size(70, 55);
            this.SkinFormLangSetting.TabIndex = 4;
            this.SkinFormLangSetting.Text = "tipButton1";
            this.SkinFormLangSetting.Visible = false;
            // 
            // SkinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 728);
            this.Controls.Add(this.SkinFormLangSetting);
            this.Controls.Add(this.pbSkin);
            this.Name = "SkinForm";
            this.Text = "SkinForm";
            this.Controls.SetChildIndex(this.pbSkin, 0);
            this.Controls.SetChildIndex(this.SkinFormLangSetting, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbSkin)).EndInit();
            this.ResumeLayout(false);
        }

        private zalsaTec.Controls.PictureBoxEx pbSkin;

        /// <summary>
        /// 提供皮肤窗口多语言文字的按钮。
        /// </summary>
        public zalsaTec.Controls.TipButton SkinFormLangSetting;
    }
}
