/*
 * A framed swatch control whose inner color area is painted by Paint event handlers and whose
 * frame is drawn over it. A left click marks it selected, and with Exclusion on it also clears
 * Selected on each sibling ColorRectangle in the same parent, so one of the group stays pressed.
 * Selection shrinks the margin between frame and color area, which ColorRectangleF reports for
 * handlers to fill.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using zalsaTec.Utility;

namespace zalsaTec.Controls
{
    internal class ColorRectangle : ControlEx
    {
        #region Structure
        public ColorRectangle()
        {
            //set default background transparent
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            //to void flicker
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);

            mFrameWidth = 1;
            Exclusion = false;
            mSelected = false;
        }
        #endregion

        #region Event
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Other buttons return before base.OnMouseDown, so MouseDown handlers see only left
            // clicks.
            if (e.Button != MouseButtons.Left) return;
            base.OnMouseDown(e);
            if (Exclusion)
            {
                // Without Exclusion a click only repaints, and mSelected stays as it was.
                mSelected = true;
                // Only the ColorRectangles among the parent's controls are deselected.
                foreach (ColorRectangle c in this.Parent.Controls.OfType<ColorRectangle>())
                {
                    if (c == this) continue;
                    c.Selected = false;
                    c.Invalidate();
                }
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Paint handlers run first, so the frame drawn next lies on top of whatever they fill.
            RaisePaintEvent(this, e);

            RectangleF frameRect = this.FrameRectangleF;
            Util.DrawFrame(e.Graphics, frameRect, 6, Color.CadetBlue, mFrameWidth);
        }
        #endregion

        #region Data and Properties
        private int mFrameWidth;
        private int selectedMargin = 1;
        private int normalMargin = 3;
        private bool mSelected;

        [Category("Custom"),
        Description("设置或获取控件边框宽度")]
        public int FrameWidth
        {
            get { return mFrameWidth; }
            set
            {
                mFrameWidth = value;
                Invalidate();
            }
        }

        [Category("Custom"),
        Description("互斥属性,当为true时，父容器上所有同类控件互斥;一个被按下，则其他所有被弹起")]
        public bool Exclusion { get; set; }

        [Category("Custom"),
        Description("获取或设置该控件是否被选中")]
        public bool Selected
        {
            get { return mSelected; }
            set
            {
                // Setting has no effect while Exclusion is false, so a control outside a group
                // cannot be selected from code.
                if (Exclusion)
                {
                    mSelected = value;
                    Invalidate();
                }
            }
        }

        [Category("Custom"),
        Description("当前显示色矩形区，不包括边框")]
        public RectangleF ColorRectangleF
        {
            get
            {
                RectangleF frameRect = this.FrameRectangleF;
                // A 40×30 client with frame width 1 gives a 39×29 frame. Unselected, it shrinks by
                // 4 on each side to 31×21 at (4,4). Selected, it shrinks by 2 to 35×25 at (2,2).
                int margin = mSelected ? selectedMargin : normalMargin;
                frameRect.Inflate(-margin - mFrameWidth, -margin - mFrameWidth);
                return frameRect;
            }
        }

        protected RectangleF FrameRectangleF
        {
            get
            {
                RectangleF frameRect = this.ClientRectangle;
                // One pixel off each size keeps the right and bottom edges of a frame drawn on
                // this rectangle inside the client area.
                frameRect.Width -= 1;
                frameRect.Height -= 1;
                return frameRect;
            }
        }
        #endregion //end of Data and Properties;
    }
}
