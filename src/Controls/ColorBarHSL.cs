using System.Windows.Forms;
using System.Drawing;

namespace zalsaTec.Controls
{
    /// <summary>
    /// Lightness bar: Color2 is the selected hue and saturation at lightness 0.5, and the bar
    /// position sets the lightness.
    /// </summary>
    class ColorBarHSL : ColorBar
    {
        private HSLColor mSelectedHSLColor;

        public ColorBarHSL()
        {
            mSelectedHSLColor = new HSLColor();
        }

        public HSLColor SelectedHSLColor
        {	//获得此颜色选择器当前选定的HSL颜色。
            get
            {
                // Reading writes the current Percent into the stored colour first; a copy of it
                // is returned.
                mSelectedHSLColor.Lightness = this.Percent;
                return mSelectedHSLColor;
            }
            set
            {
                if (mSelectedHSLColor == value) return;

                mSelectedHSLColor = value;
                // Only the copy in value takes lightness 0.5, for the bar's middle colour; the
                // stored colour keeps its own lightness.
                value.Lightness = 0.5;
                this.Color2 = Color.FromArgb(255, value.Color);
                this.Percent = (float)mSelectedHSLColor.Lightness;
                this.Refresh();
            }
        }

        protected override void SetPercent(PointF mousepoint)
        {
            base.SetPercent(mousepoint);
            mSelectedHSLColor.Lightness = this.Percent;
            this.Refresh();
        }

        protected override void SetPercent(float percent)
        {
            base.SetPercent(percent);
            mSelectedHSLColor.Lightness = percent / 100;
            this.SelectedHSLColor = mSelectedHSLColor;
        }
    }
}
