/*
 * A composite picker that joins a hue-and-saturation wheel with a lightness bar into one HSL
 * selection. A change in either child is merged into a new HSLColor and pushed through
 * SelectedHSLColor. That setter sends the color back to both children, stores it in mSelectedColor
 * and raises SelectedColorChanged. Setting the color from code takes the same path, so the
 * children show the stored color.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using zalsaTec.Utility;
using zalsaTec.Utility.Enum;

namespace zalsaTec.Controls
{
    [DefaultEvent("SelectedColorChanged")]
    internal partial class ColorWheel : UserControl
    {
        #region Structure

        /// <summary>
        /// Starts as black, matching the DefaultValue of SelectedRGBColor.
        /// </summary>
        private HSLColor mSelectedColor;

        public ColorWheel()
        {
            InitializeComponent();

            //set default background transparent
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            //to void flicker
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);

            mSelectedColor = new HSLColor(Color.Black);
            //设置colorBarHSL为倒置
            colorBarHSL.ValueOrientation = ValueOrientation.MaxToMin;
        }
        #endregion //End of Structure

        #region Event && Function

        [Category("Custom"),
        Description("当选中的颜色改变时发生")]
        public event EventHandler SelectedColorChanged;

        [DefaultValue(typeof(Color), "Transparent")]
        public override Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                base.BackColor = value;
            }
        }

        [Category("Custom"),
        Description("当前选择颜色的RGB值")]
        [DefaultValue(typeof(Color), "Black")]
        public Color SelectedRGBColor
        {
            get { return mSelectedColor.Color; }
            set
            {
                // An RGB color is wrapped as an HSLColor and sent through the HSL setter, so both
                // properties update the children and raise the event the same way.
                if (!mSelectedColor.Color.IsSameRGBColor(value))
                {
                    this.SelectedHSLColor = new HSLColor(value);
                }
            }
        }

        [Category("Custom"),
        Description("当前选择颜色的HSL值")]
        public HSLColor SelectedHSLColor
        {
            get { return mSelectedColor; }
            set
            {
                // A value that IsSameRGBColor matches to the current color is ignored, so neither
                // the children nor the event are touched.
                if (!mSelectedColor.Color.IsSameRGBColor(value.Color))
                {
                    // The children are updated before mSelectedColor is stored, and the event
                    // fires last, once all three agree.
                    colorBarHSL.SelectedHSLColor = value;
                    colorWheelBox.SelectedHSLColor = value;
                    mSelectedColor = value;
                    //raise event
                    if (SelectedColorChanged != null)
                        SelectedColorChanged(this, null);
                }
            }
        }

        /// <summary>
        /// Lightness comes from the bar, and hue and saturation from the wheel, so dragging the bar
        /// keeps the current hue.
        /// </summary>
        private void colorBarHSL_SelectedValueChanged(object sender, EventArgs e)
        {
            HSLColor temp = new HSLColor();
            temp.Hue = colorWheelBox.SelectedHSLColor.Hue;
            temp.Saturation = colorWheelBox.SelectedHSLColor.Saturation;
            temp.Lightness = colorBarHSL.SelectedHSLColor.Lightness;
            this.SelectedHSLColor = temp;
        }

        private void colorWheelBox_SelectedColorChanged(object sender, EventArgs e)
        {
            // Same merge as the bar handler: the wheel's hue and saturation with the bar's
            // lightness.
            HSLColor temp = new HSLColor();
            temp.Hue = colorWheelBox.SelectedHSLColor.Hue;
            temp.Saturation = colorWheelBox.SelectedHSLColor.Saturation;
            temp.Lightness = colorBarHSL.SelectedHSLColor.Lightness;
            this.SelectedHSLColor = temp;
        }
        #endregion //End of Event && Function
    }
}
