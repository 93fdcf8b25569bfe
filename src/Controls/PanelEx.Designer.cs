namespace zalsaTec.Controls
{
    partial class PanelEx
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.mLabel1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.mLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mLabel1.AutoSize = true;
            this.mLabel1.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mLabel1.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel1.Location = new System.Drawing.Point(180, 199);
            this.mLabel1.Name = "label1";
            this.mLabel1.Size = new System.Drawing.Size(34, 24);
            this.mLabel1.TabIndex = 0;
            this.mLabel1.Text = "①";
            this.mLabel1.Visible = false;
            // 
            // PanelEx
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.mLabel1);
            this.Name = "PanelEx";
            this.Size = new System.Drawing.Size(216, 226);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label mLabel1;
        private System.Windows.Forms.AnchorStyles mBoarderStyle;
        private bool mSelected;
    }
}
