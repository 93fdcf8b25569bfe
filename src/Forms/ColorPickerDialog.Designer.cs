namespace zalsaTec.Forms
{
    partial class ColorPickerDialog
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
            this.btCancel = new zalsaTec.Controls.ButtonEx();
            this.btOK = new zalsaTec.Controls.ButtonEx();
            this.cpik = new zalsaTec.Controls.ColorPicker();
            this.SuspendLayout();
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(339, 221);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(102, 34);
            this.btCancel.TabIndex = 2;
            this.btCancel.TabStop = false;
            this.btCancel.Text = "取消";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(219, 221);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(102, 34);
            this.btOK.TabIndex = 1;
            this.btOK.TabStop = false;
            this.btOK.Text = "确定";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // cpik
            // 
            this.cpik.BackColor = System.Drawing.Color.White;
            this.cpik.Location = new System.Drawing.Point(5, 5);
            this.cpik.Name = "cpik";
            this.cpik.Padding = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.cpik.SelectedRGBColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.cpik.Size = new System.Drawing.Size(433, 250);
            this.cpik.TabIndex = 0;
            // 
            // ColorPickerDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(446, 262);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.cpik);
            this.Name = "ColorPickerDialog";
            this.Text = "颜色";
            this.ResumeLayout(false);
        }

        private zalsaTec.Controls.ButtonEx btCancel;
        private zalsaTec.Controls.ButtonEx btOK;
        private zalsaTec.Controls.ColorPicker cpik;
    }
}
