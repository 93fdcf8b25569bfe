namespace zalsaTec.Controls {
    partial class TrackCheckBar {
        /// <summary>
        ///     必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///     清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent() {
            this.track = new TrackEditBarEx2();
            this.SuspendLayout();
            // 
            // track
            // 
            this.track.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.track.BackColor = System.Drawing.Color.Black;
            this.track.ForeColor = System.Drawing.Color.White;
            this.track.Location = new System.Drawing.Point(7, 0);
            this.track.MinimumSize = new System.Drawing.Size(100, 20);
            this.track.Name = "track";
            this.track.Percent = 0F;
            this.track.Size = new System.Drawing.Size(219, 23);
            this.track.TabIndex = 0;
            this.track.ValueText = "0";
            // 
            // TrackCheckBar
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.track);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "TrackCheckBar";
            this.Size = new System.Drawing.Size(235, 23);
            this.ResumeLayout(false);
        }

        #endregion

        private TrackEditBarEx2 track;
    }
}
