namespace zalsaTec.Controls
{
    partial class TrackEditBarEx2 : UserControlEx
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
            this.label = new System.Windows.Forms.Label();
            this.numBox = new zalsaTec.Controls.NumTextBox();
            this.track = new zalsaTec.Controls.oTrackBar2();
            this.SuspendLayout();
            // 
            // label
            // 
            this.label.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label.AutoSize = true;
            this.label.BackColor = System.Drawing.Color.Transparent;
            this.label.ForeColor = System.Drawing.Color.White;
            this.label.Location = new System.Drawing.Point(152, 4);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(11, 12);
            this.label.TabIndex = 2;
            this.label.Text = "%";
            this.label.Visible = false;
            // 
            // numBox
            // 
            this.numBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.numBox.BackColor = System.Drawing.Color.Black;
            this.numBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numBox.ForeColor = System.Drawing.Color.White;
            this.numBox.Location = new System.Drawing.Point(184, 0);
            this.numBox.Max = 100;
            this.numBox.Multiline = true;
            this.numBox.Name = "numBox";
            this.numBox.ShortcutsEnabled = false;
            this.numBox.Size = new System.Drawing.Size(41, 20);
            this.numBox.TabIndex = 1;
            this.numBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // track
            // 
            this.track.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.track.BackColor = System.Drawing.Color.Black;
            this.track.ForeColor = System.Drawing.SystemColors.ControlText;
            this.track.Location = new System.Drawing.Point(0, 0);
            this.track.MinimumSize = new System.Drawing.Size(100, 20);
            this.track.Name = "track";
            this.track.Percent = 0F;
            this.track.Size = new System.Drawing.Size(180, 21);
            this.track.TabIndex = 0;
            this.track.Text = "0";
            this.track.TextRefer = "0";
            this.track.ValueText = "0";
            // 
            // TrackEditBarEx2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.label);
            this.Controls.Add(this.numBox);
            this.Controls.Add(this.track);
            this.Name = "TrackEditBarEx2";
            this.Size = new System.Drawing.Size(228, 21);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private oTrackBar2 track;
        private NumTextBox numBox;
        private System.Windows.Forms.Label label;
    }
}
