/*
 * Draws a toggle button that looks like a tab. Each mouse press flips a selected flag and
 * repaints. OnPaint then draws, in order, a gradient fill when selected, an optional boxed
 * plus/minus marker, the text and a frame. The marker shows a plus while unselected and a minus
 * while selected, and the ShowUnfoldFlag and TextDirection setters repaint at once.
 */
using zalsaTec.Utility;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Design;

namespace zalsaTec.Controls
{
    class ToolTabButton:Control
    {
        /// <summary>
        /// Only OnMouseDown changes this flag. It controls both the gradient fill and whether the
        /// marker's vertical stroke is drawn.
        /// </summary>
        bool selected = false;
        bool showUnfoldFlag = true;
        StringAlignment textDirection = StringAlignment.Near;
        IContainer components = null;

        public ToolTabButton()
        {
            InitializeComponent();
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            DoubleBuffered = true;

            SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (selected)
            {
                // The gradient runs from BackColor to ForeColor at 45 degrees across the whole
                // client area, and is only painted while selected.
                LinearGradientBrush gradientBrush = new LinearGradientBrush(this.ClientRectangle, BackColor, ForeColor, 45);
                e.Graphics.FillRectangle(gradientBrush, this.ClientRectangle);
                gradientBrush.Dispose();
            }

            if (showUnfoldFlag)
            {
                Pen foreColorPen = new Pen(ForeColor);
                e.Graphics.DrawRectangle(foreColorPen, SymbolRectangle);

                // The horizontal stroke sits at Bottom/2+1. For Height 24 the box is (3,3,17,17)
                // and Bottom is 20, so the stroke is at y=11. The vertical stroke at x=Right/2+1
                // also lands on 11, giving a centred plus that loses its vertical bar when
                // selected.
                e.Graphics.DrawLine(foreColorPen,SymbolRectangle.X + 3,SymbolRectangle.Bottom / 2 + 1, SymbolRectangle.Right - 3 ,  SymbolRectangle.Bottom / 2 + 1);
                if(  !selected ) e.Graphics.DrawLine(foreColorPen, SymbolRectangle.Right / 2 + 1,  SymbolRectangle.Y + 3,SymbolRectangle.Right / 2 + 1,SymbolRectangle.Bottom - 3  );

                foreColorPen.Dispose();
            }


            if (!string.IsNullOrEmpty(Text))
            {
                StringFormat strfmt = new StringFormat();
                strfmt.Alignment = textDirection;
                strfmt.LineAlignment = StringAlignment.Center;
                strfmt.FormatFlags = StringFormatFlags.NoWrap;


                SolidBrush sb = new SolidBrush(ForeColor);
                // Text starts three pixels right of the marker box. When the marker is hidden, the
                // next line moves it to the left edge.
                Rectangle rectangle = new Rectangle(new Point(SymbolRectangle.Right + 3, SymbolRectangle.Top), new Size(Width, Height - 1));
                if (!showUnfoldFlag) rectangle.X = 0;
                e.Graphics.DrawString(Text, Font, sb, rectangle, strfmt);
                sb.Dispose();
                strfmt.Dispose();
            }

            // Width and height are reduced by one so the frame's right and bottom edges stay
            // inside the client area.
            Rectangle rec = new Rectangle(0, 0, Width - 1, Height - 1);
            
            Utility.Util.DrawFrame(e.Graphics,rec,6, ForeColor, 1.0f);

            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Each press toggles the state, whichever button was used, and the repaint switches
            // the fill and the marker.
            selected = !selected;
            this.Invalidate();
        }

        [Category("Custom")]
        [Description("+ -负号矩形")]
        Rectangle SymbolRectangle
        {
            // The box is a square of side Height-7, inset 3 pixels, so it scales with the
            // control's height.
            get
            { return new Rectangle(3, 3, Height - 7, Height - 7); }
        }
        

        [Category("Custom")]
        [Description("是否显示展开标记")]
        public bool ShowUnfoldFlag
        {
            get { return showUnfoldFlag; }
            set
            {
                showUnfoldFlag = value;
                this.Invalidate();
            }
        }


        [Category("Custom")]
        [Description("文字排列方向")]
        public StringAlignment TextDirection
        {
            get { return textDirection; }
            set
            {
                textDirection = value;
                this.Invalidate();
            }
        }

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
            this.components = new System.ComponentModel.Container();
        }
    }
}
