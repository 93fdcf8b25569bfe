namespace zalsaTec.Forms
{
    partial class SkinDialog
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.picList = new zalsaTec.Controls.PictureList();
            this.tabBar = new zalsaTec.Controls.TabBar();
            this.tab = new zalsaTec.Controls.TabControlEx();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btApply = new zalsaTec.Controls.ButtonEx();
            this.btCancel = new zalsaTec.Controls.ButtonEx();
            this.btOK = new zalsaTec.Controls.ButtonEx();
            this.cpik = new zalsaTec.Controls.ColorPicker();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tab.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // picList
            // 
            this.picList.Columns = 4;
            this.picList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picList.Images = new System.Drawing.Image[0];
            this.picList.Location = new System.Drawing.Point(0, 0);
            this.picList.Name = "picList";
            this.picList.SelectedIndex = -1;
            this.picList.Size = new System.Drawing.Size(444, 259);
            this.picList.TabIndex = 7;
            this.picList.SelectedIndexChanged += new System.EventHandler(this.picList_SelectedIndexChanged);
            // 
            // tabBar
            // 
            this.tabBar.Location = new System.Drawing.Point(88, 2);
            this.tabBar.Name = "tabBar";
            this.tabBar.SelectedIndex = 0;
            this.tabBar.Size = new System.Drawing.Size(309, 28);
            this.tabBar.TabIndex = 9;
            this.tabBar.Text = "颜色|皮肤";
            this.tabBar.SelectedIndexChanged += new System.EventHandler(this.tabBar_SelectedIndexChanged);
            // 
            // tab
            // 
            this.tab.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tab.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tab.Controls.Add(this.tabPage1);
            this.tab.Controls.Add(this.tabPage2);
            this.tab.ItemSize = new System.Drawing.Size(0, 1);
            this.tab.Location = new System.Drawing.Point(9, 33);
            this.tab.Margin = new System.Windows.Forms.Padding(0);
            this.tab.Multiline = true;
            this.tab.Name = "tab";
            this.tab.Padding = new System.Drawing.Point(0, 0);
            this.tab.SelectedIndex = 0;
            this.tab.Size = new System.Drawing.Size(452, 268);
            this.tab.TabIndex = 10;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btApply);
            this.tabPage1.Controls.Add(this.btCancel);
            this.tabPage1.Controls.Add(this.btOK);
            this.tabPage1.Controls.Add(this.cpik);
            this.tabPage1.Location = new System.Drawing.Point(4, 5);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(444, 259);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btApply
            // 
            this.btApply.Location = new System.Drawing.Point(214, 176);
            this.btApply.Name = "btApply";
            this.btApply.Size = new System.Drawing.Size(222, 31);
            this.btApply.TabIndex = 12;
            this.btApply.TabStop = false;
            this.btApply.Text = "应用";
            this.btApply.Click += new System.EventHandler(this.btApply_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(334, 216);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(102, 34);
            this.btCancel.TabIndex = 13;
            this.btCancel.TabStop = false;
            this.btCancel.Text = "取消";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(214, 216);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(102, 34);
            this.btOK.TabIndex = 14;
            this.btOK.TabStop = false;
            this.btOK.Text = "确定";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // cpik
            // 
            this.cpik.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cpik.BackColor = System.Drawing.Color.White;
            this.cpik.Location = new System.Drawing.Point(5, 5);
            this.cpik.Name = "cpik";
            this.cpik.Padding = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.cpik.SelectedRGBColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.cpik.Size = new System.Drawing.Size(433, 250);
            this.cpik.TabIndex = 11;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.picList);
            this.tabPage2.Location = new System.Drawing.Point(4, 5);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(444, 259);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // SkinDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(470, 310);
            this.Controls.Add(this.tabBar);
            this.Controls.Add(this.tab);
            this.MaximumSize = new System.Drawing.Size(500, 1080);
            this.Name = "SkinDialog";
            this.Tag = "";
            this.Text = "皮肤";
            this.Controls.SetChildIndex(this.tab, 0);
            this.Controls.SetChildIndex(this.tabBar, 0);
            this.tab.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private zalsaTec.Controls.PictureList picList;
        private zalsaTec.Controls.TabBar tabBar;
        private zalsaTec.Controls.TabControlEx tab;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private zalsaTec.Controls.ButtonEx btApply;
        private zalsaTec.Controls.ButtonEx btCancel;
        private zalsaTec.Controls.ButtonEx btOK;
        private zalsaTec.Controls.ColorPicker cpik;
    }
}
