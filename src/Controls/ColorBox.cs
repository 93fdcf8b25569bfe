/*
 * Shows a colour swatch in the area that ColorRectangle provides as ColorRectangleF. An opaque
 * Color fills the whole area. A translucent Color splits it: the left half is painted with Color
 * as is and the right half with the same RGB at full alpha, so the effect of the alpha can be seen
 * side by side. The base paint runs first, and both halves are drawn over it.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using zalsaTec.Utility;

namespace zalsaTec.Controls
{
    class ColorBox : ColorRectangle
    {
        #region Fields

        private Color mCurColor;

        #endregion

        #region Constructor
        public ColorBox()
        {
            // Black matches the DefaultValue declared on Color.
            mCurColor = Color.Black;
        }

        #endregion

        #region Overrides
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawBaseColor(e.Graphics);
            DrawCurrentColor(e.Graphics);
        }

        private void DrawBaseColor(Graphics g)
        {
            // The opaque half is drawn only when Color is translucent. For an opaque colour the
            // current-colour rectangle covers the whole area.
            if (Color.A != 255)
                using (SolidBrush sb = new SolidBrush(BaseColor))
                {
                    g.FillRectangle(sb, BaseColorRectF);
                }
        }

        private void DrawCurrentColor(Graphics g)
        {
            using (SolidBrush sb = new SolidBrush(Color))
            {
                g.FillRectangle(sb, CurrentColorRectF);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Focus is taken before the base handler runs on every mouse press.
            Focus();
            base.OnMouseDown(e);
        }
        #endregion

        #region Properties
        private Color BaseColor
        {
            get
            {
                // Keeps the RGB of Color and forces alpha to 255.
                return Color.FromArgb(255, Color);
            }
        }

        private RectangleF BaseColorRectF
        {
            get
            {
                // Example: for an area at X 0 and width 100, Inflate gives X 25 and width 50. The
                // offset of 25 then moves it to X 50, which is the right half.
                RectangleF relF = ColorRectangleF;
                relF.Inflate(-relF.Width / 4.0f, 0);
                relF.Offset(relF.Width / 2.0f, 0);
                return relF;
            }
        }

        private RectangleF CurrentColorRectF
        {
            get
            {
                // For the same area with a translucent colour: X 25 and width 50, then an offset
                // of -25 gives X 0 and width 50, the left half. An opaque colour keeps the full
                // area.
                RectangleF relF = ColorRectangleF;
                if (Color.A != 255)
                {
                    relF.Inflate(-relF.Width / 4.0f, 0);
                    relF.Offset(-relF.Width / 2.0f, 0);
                }
                return relF;
            }
        }

        /// <summary>
        /// 设置或获取控件显示的颜色
        /// </summary>
        [Description("设置或获取控件显示的颜色"),
        Category("Custom"),
        DefaultValue(typeof(Color), "Black")]
        public Color Color
        {
            get
            {
                return this.mCurColor;
            }
            set
            {
                // Repaints on any change, alpha included, so a translucent colour shows its split.
                if (mCurColor.ToArgb() != value.ToArgb())
                {
                    this.mCurColor = value;
                    Invalidate();
                } 
            }
        }

        #endregion

    }
}
