using System.Drawing;
using System.Windows.Forms;

namespace zalsaTec.Forms
{
    partial class DockPanel
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pbFold = new System.Windows.Forms.PictureBox();
            this.ckShowAll = new System.Windows.Forms.CheckBox();
            this.pbDock = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbFold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDock)).BeginInit();
            this.SuspendLayout();
            // 
            // pbFold
            // 
            this.pbFold.BackColor = System.Drawing.Color.Transparent;
            this.pbFold.Location = new System.Drawing.Point(8, 4);
            this.pbFold.Name = "pbFold";
            this.pbFold.Size = new System.Drawing.Size(12, 12);
            this.pbFold.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbFold.TabIndex = 0;
            this.pbFold.TabStop = false;
            this.pbFold.Click += new System.EventHandler(this.pbFold_Click);
            // 
            // ckShowAll
            // 
            this.ckShowAll.AutoSize = true;
            this.ckShowAll.BackColor = System.Drawing.Color.Transparent;
            this.ckShowAll.ForeColor = System.Drawing.Color.White;
            this.ckShowAll.Location = new System.Drawing.Point(250, 2);
            this.ckShowAll.Name = "ckShowAll";
            this.ckShowAll.Size = new System.Drawing.Size(72, 16);
            this.ckShowAll.TabIndex = 1;
            this.ckShowAll.Text = "显示所有";
            this.ckShowAll.UseVisualStyleBackColor = false;
            this.ckShowAll.CheckedChanged += new System.EventHandler(this.ckShowAll_CheckedChanged);
            // 
            // pbDock
            // 
            this.pbDock.BackColor = System.Drawing.Color.Transparent;
            this.pbDock.Location = new System.Drawing.Point(338, 1);
            this.pbDock.Name = "pbDock";
            this.pbDock.Size = new System.Drawing.Size(18, 18);
            this.pbDock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbDock.TabIndex = 2;
            this.pbDock.TabStop = false;
            this.pbDock.Click += new System.EventHandler(this.pbDock_Click);
            // 
            // DockPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(43,51,69);
            this.ClientSize = new System.Drawing.Size(365, 115);
            this.ControlBox = false;
            this.Controls.Add(this.ckShowAll);
            this.Controls.Add(this.pbDock);
            this.Controls.Add(this.pbFold);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DockPanel";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "dockPanel";
            ((System.ComponentModel.ISupportInitialize)(this.pbFold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDock)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Drawing.Size mNormalSize;
        private System.Drawing.Size mAllSize;
        private System.Windows.Forms.PictureBox pbFold;
        private System.Windows.Forms.CheckBox ckShowAll;
        
        #region 成员变量

        /// <summary>
        /// 是否绘制边框
        /// </summary>
        private bool mIsDrawBorder = true;


        private Color mTitleBarColorDefault = Color.FromArgb(255, 50, 108, 245);
        private Color mTitleBarColorHover = SystemColors.Highlight;

        /// <summary>
        /// 是否进入 TitleBar 
        /// </summary>
        private bool mMouseInTitleBarRegion = false;

        /// <summary>
        /// 标题栏高度
        /// </summary>
        private int mTitleBarHeight = 20;

        /// <summary>
        /// 是否停靠
        /// </summary>
        private bool mIsDock = false;
        /// <summary>
        /// 是否折叠
        /// </summary>
        private bool mIsFold = false;

        /// <summary>
        /// 是否展示所有
        /// </summary>
        private bool mShowAllSize = false;
        /// <summary>
        /// 所有者窗体 
        /// </summary>
        private Form mOwner = null;

        private Control mDockOwner = null;

        /// <summary>
        /// 容器中的停靠区域
        /// </summary>
        private Rectangle mDockRegion = new Rectangle(0, 0, 0, 0);

        private bool mInDockRegion = false;

        private Point mTempMousePoint = new Point(0, 0);
        private PictureBox pbDock;

        private Image mFoldImage = null;
        private Image mExpandImage = null;
        private Image mDockImage = null;
        private Image mUnDockImage = null;
        #endregion





    }

}
