namespace zalsaTec.Controls
{
    partial class ColorWheel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private ColorWheelBox colorWheelBox;
        private ColorBarHSL colorBarHSL;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.colorWheelBox = new ColorWheelBox();
            this.colorBarHSL = new ColorBarHSL();
            this.SuspendLayout();
            // 
            // colorWheelBox
            // 
            this.colorWheelBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.colorWheelBox.Location = new System.Drawing.Point(3, 3);
            this.colorWheelBox.Name = "colorWheelBox";
            this.colorWheelBox.Size = new System.Drawing.Size(227, 179);
            this.colorWheelBox.TabIndex = 0;
            this.colorWheelBox.Text = "colorWheelBox1";
            this.colorWheelBox.SelectedColorChanged += new System.EventHandler(this.colorWheelBox_SelectedColorChanged);
            //
            // colorBarHSL
            //
            this.colorBarHSL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.colorBarHSL.BarPadding = new System.Windows.Forms.Padding(12, 5, 32, 10);
            this.colorBarHSL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colorBarHSL.Location = new System.Drawing.Point(236, 3);
            this.colorBarHSL.Name = "colorBarHSL";
            this.colorBarHSL.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.colorBarHSL.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.colorBarHSL.Percent = 0.5F;
            this.colorBarHSL.Size = new System.Drawing.Size(47, 182);
            this.colorBarHSL.TabIndex = 1;
            this.colorBarHSL.Text = "colorBarHSL";
            this.colorBarHSL.SelectedValueChanged += new System.EventHandler(this.colorBarHSL_SelectedValueChanged);
            //
            // ColorWheel
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.colorWheelBox);
            this.Controls.Add(this.colorBarHSL);
            this.Name = "ColorWheel";
            this.Size = new System.Drawing.Size(286, 185);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
