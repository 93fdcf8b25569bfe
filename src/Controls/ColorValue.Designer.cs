using System.Windows.Forms;

namespace zalsaTec.Controls
{
    internal partial class ColorValue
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbR = new System.Windows.Forms.Label();
            this.lbG = new System.Windows.Forms.Label();
            this.lbB = new System.Windows.Forms.Label();
            this.txtB = new zalsaTec.Controls.NumTextBox();
            this.txtG = new zalsaTec.Controls.NumTextBox();
            this.txtR = new zalsaTec.Controls.NumTextBox();
            this.SuspendLayout();
            // 
            // lbR
            // 
            this.lbR.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lbR.AutoSize = true;
            this.lbR.Location = new System.Drawing.Point(12, 7);
            this.lbR.Margin = new System.Windows.Forms.Padding(0);
            this.lbR.Name = "lbR";
            this.lbR.Size = new System.Drawing.Size(47, 12);
            this.lbR.TabIndex = 0;
            this.lbR.Text = "红(R)：";
            this.lbR.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbR_MouseDown);
            // 
            // lbG
            // 
            this.lbG.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lbG.AutoSize = true;
            this.lbG.Location = new System.Drawing.Point(12, 35);
            this.lbG.Margin = new System.Windows.Forms.Padding(0);
            this.lbG.Name = "lbG";
            this.lbG.Size = new System.Drawing.Size(47, 12);
            this.lbG.TabIndex = 0;
            this.lbG.Text = "绿(G)：";
            this.lbG.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbG_MouseDown);
            // 
            // lbB
            // 
            this.lbB.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lbB.AutoSize = true;
            this.lbB.Location = new System.Drawing.Point(12, 62);
            this.lbB.Margin = new System.Windows.Forms.Padding(0);
            this.lbB.Name = "lbB";
            this.lbB.Size = new System.Drawing.Size(47, 12);
            this.lbB.TabIndex = 0;
            this.lbB.Text = "蓝(B)：";
            this.lbB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbB_MouseDown);
            // 
            // txtB
            // 
            this.txtB.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right)));
            this.txtB.BackColor = System.Drawing.SystemColors.Control;
            this.txtB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtB.Location = new System.Drawing.Point(60, 57);
            this.txtB.Margin = new System.Windows.Forms.Padding(0);
            this.txtB.Max = 255;
            this.txtB.Name = "txtB";
            this.txtB.ShortcutsEnabled = false;
            this.txtB.Size = new System.Drawing.Size(46, 21);
            this.txtB.TabIndex = 2;
            this.txtB.TextValueChaned += new System.EventHandler(this.txtB_TextValueChaned);
            // 
            // txtG
            // 
            this.txtG.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right)));
            this.txtG.BackColor = System.Drawing.SystemColors.Control;
            this.txtG.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtG.Location = new System.Drawing.Point(60, 31);
            this.txtG.Margin = new System.Windows.Forms.Padding(0);
            this.txtG.Max = 255;
            this.txtG.Name = "txtG";
            this.txtG.ShortcutsEnabled = false;
            this.txtG.Size = new System.Drawing.Size(46, 21);
            this.txtG.TabIndex = 1;
            this.txtG.TextValueChaned += new System.EventHandler(this.txtG_TextValueChaned);
            // 
            // txtR
            // 
            this.txtR.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right)));
            this.txtR.BackColor = System.Drawing.SystemColors.Control;
            this.txtR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtR.Location = new System.Drawing.Point(60, 5);
            this.txtR.Margin = new System.Windows.Forms.Padding(0);
            this.txtR.Max = 255;
            this.txtR.Name = "txtR";
            this.txtR.ShortcutsEnabled = false;
            this.txtR.Size = new System.Drawing.Size(46, 21);
            this.txtR.TabIndex = 0;
            this.txtR.TextValueChaned += new System.EventHandler(this.txtR_TextValueChaned);
            // 
            // ColorValue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbB);
            this.Controls.Add(this.lbG);
            this.Controls.Add(this.lbR);
            this.Controls.Add(this.txtB);
            this.Controls.Add(this.txtG);
            this.Controls.Add(this.txtR);
            this.Name = "ColorValue";
            this.Size = new System.Drawing.Size(110, 82);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private zalsaTec.Controls.NumTextBox txtR;
        private zalsaTec.Controls.NumTextBox txtG;
        private zalsaTec.Controls.NumTextBox txtB;
        private System.Windows.Forms.Label lbR;
        private System.Windows.Forms.Label lbG;
        private System.Windows.Forms.Label lbB;
    }
}
