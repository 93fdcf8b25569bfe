namespace zalsaTec.Controls
{
    partial class ColorPicker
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.opacitySlider = new ColorBar();
            this.colorWheel = new ColorWheel();
            this.colorTableEx = new ColorTableEx();
            this.colorBox = new ColorBox();
            this.colorValue = new ColorValue();
            this.SuspendLayout();
            // 
            // opacitySlider
            // 
            this.opacitySlider.BarPadding = new System.Windows.Forms.Padding(12, 5, 24, 10);
            this.opacitySlider.Location = new System.Drawing.Point(77, 104);
            this.opacitySlider.Name = "opacitySlider";
            this.opacitySlider.Percent = 1F;
            this.opacitySlider.Size = new System.Drawing.Size(202, 13);
            this.opacitySlider.TabIndex = 4;
            this.opacitySlider.TabStop = false;
            this.opacitySlider.Text = "";
            this.opacitySlider.Visible = false;
            this.opacitySlider.SelectedValueChanged += new System.EventHandler(this.opacitySlider_SelectedValueChanged);
            // 
            // colorWheel
            // 
            this.colorWheel.Location = new System.Drawing.Point(209, 0);
            this.colorWheel.Name = "colorWheel";
            this.colorWheel.SelectedRGBColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.colorWheel.Size = new System.Drawing.Size(222, 164);
            this.colorWheel.TabIndex = 3;
            this.colorWheel.TabStop = false;
            this.colorWheel.SelectedColorChanged += new System.EventHandler(this.colorWheel_SelectedColorChanged);
            // 
            // colorTableEx
            // 
            this.colorTableEx.Location = new System.Drawing.Point(5, 3);
            this.colorTableEx.Name = "colorTableEx";
            this.colorTableEx.Size = new System.Drawing.Size(198, 114);
            this.colorTableEx.TabIndex = 2;
            this.colorTableEx.TabStop = false;
            this.colorTableEx.SelectedColorIndexChanged += new System.EventHandler(this.colorTableEx_SelectedColorIndexChanged);
            // 
            // colorBox
            // 
            this.colorBox.Exclusion = false;
            this.colorBox.FrameWidth = 1;
            this.colorBox.Location = new System.Drawing.Point(6, 122);
            this.colorBox.Name = "colorBox";
            this.colorBox.Selected = false;
            this.colorBox.Size = new System.Drawing.Size(197, 42);
            this.colorBox.TabIndex = 5;
            this.colorBox.TabStop = false;
            this.colorBox.Text = "colorBox1";
            // 
            // colorValue
            // 
            this.colorValue.Location = new System.Drawing.Point(6, 168);
            this.colorValue.Name = "colorValue";
            this.colorValue.Size = new System.Drawing.Size(197, 80);
            this.colorValue.TabIndex = 6;
            this.colorValue.ColorValueChaned += new System.EventHandler(this.colorValue_ColorValueChaned);
            // 
            // ColorPicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.opacitySlider);
            this.Controls.Add(this.colorWheel);
            this.Controls.Add(this.colorTableEx);
            this.Controls.Add(this.colorBox);
            this.Controls.Add(this.colorValue);
            this.Name = "ColorPicker";
            this.Padding = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.Size = new System.Drawing.Size(436, 253);
            this.ResumeLayout(false);
        }

        #endregion

        private ColorTableEx colorTableEx;
        private ColorWheel colorWheel;
        private ColorBar opacitySlider;
        private ColorBox colorBox;
        private ColorValue colorValue;
    }
}
