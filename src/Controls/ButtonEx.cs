/*
 * Paints a custom button face made of a one-pixel frame, a gradient fill set inside the frame, and
 * centred single-line text. The whole face is redrawn on every paint. Mouse enter, left press,
 * left release and leave move a private status. Each status change picks a new frame colour and
 * invalidates, so the frame colour is the part that shows hover and press. The fill blends two
 * fixed colours while enabled and uses Util.DisableColor while disabled.
 */
using System;
using System.Windows.Forms;
using zalsaTec.Utility;
using zalsaTec.Utility.Enum;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace zalsaTec.Controls
{
    public class ButtonEx : ControlEx
    {
        #region Fields

        /// <summary>
        /// Starts at Default. InitMembers writes it directly, so the Default frame colour has to be
        /// set there by hand; the ButtonStatus setter ignores a value equal to this one.
        /// </summary>
        private ButtonStatus mButtonStatus;

        #endregion

        public ButtonEx()
        {
            // UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer let OnPaint draw the whole
            // face off-screen. ResizeRedraw repaints on resize because every rectangle here is
            // derived from ClientRectangle.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            InitMembers();
        }

        private void InitMembers()
        {
            // Same formula as the Default case of the ButtonStatus setter. It is computed from
            // BackColor only at this point, so a later BackColor change shows only after the
            // status leaves Default and returns to it.
            BorderColor = Util.MiddleColor(BackColor, Util.InvertColor(BackColor));
            mButtonStatus = ButtonStatus.Default;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Antialiasing applies to the frame, the fill and the text drawn below.
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            try
            {
                // The order matters: the frame goes first, the fill goes inside it, and the text
                // is drawn last so it sits on top.
                DrawBorder(e.Graphics);
                DrawFill(e.Graphics);
                DrawText(e.Graphics);
            }
            catch (Exception exc)
            {
                // An exception thrown while drawing is shown in a message box instead of leaving
                // OnPaint.
                MessageBox.Show(exc.ToString());
            }
        }

        private void DrawBorder(Graphics g)
        {
            Util.DrawFrame(g, BorderRect, BorderRect.Height, BorderColor, 1.0f);
        }

        private void DrawFill(Graphics g)
        {
            if (this.Enabled)
            {
                using (LinearGradientBrush lgb = new LinearGradientBrush(FillRectF, ColorLinear1, ColorLinear2, -90.0f))
                {
                    // With the -90 degree angle the blend runs vertically. The triangular shape
                    // places ColorLinear2 at the middle and ColorLinear1 at both edges, so the
                    // face is darkest across its centre.
                    lgb.SetBlendTriangularShape(0.5f, 1.0f);
                    Util.FillRectangle(g, FillRectF, FillRectF.Height, lgb);
                }
            }
            else
            {
                using (SolidBrush sb = new SolidBrush(Util.DisableColor))
                {
                    Util.FillRectangle(g, FillRectF, FillRectF.Height, sb);
                }
            }
        }

        private void DrawText(Graphics g)
        {
            using (StringFormat sf = new StringFormat())
            {
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                sf.FormatFlags = StringFormatFlags.NoWrap;
                using (SolidBrush sb = new SolidBrush(this.ForeColor))
                {
                    // The text is centred in BorderRect, not in the smaller fill rectangle.
                    g.DrawString(this.Text, this.Font, sb, BorderRect, sf);
                }
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            ButtonStatus = ButtonStatus.Over;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Focus is taken on a press of any mouse button, but only the left button changes the
            // status.
            Focus();
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
                return;
            ButtonStatus = ButtonStatus.Selected_Down;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Leaving always returns to Default, even while the left button is still held.
            this.ButtonStatus = ButtonStatus.Default;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left)
                return;
            ButtonStatus = ButtonStatus.Over;
        }

        #region Properties
        private ButtonStatus ButtonStatus
        {
            get { return mButtonStatus; }
            set
            {
                // Assigning the current status again does nothing, so repeated mouse events do not
                // repaint.
                if (mButtonStatus != value)
                {
                    mButtonStatus = value;
                    // Starts from the current frame colour, so a status not handled by the switch
                    // keeps the existing frame.
                    Color curColor = BorderColor;
                    switch (value)
                    {
                        case ButtonStatus.Default:
                            curColor = Util.MiddleColor(BackColor, Util.InvertColor(BackColor));
                            break;
                        case ButtonStatus.Dsiable:
                            curColor = Util.DisableColor;
                            break;
                        case ButtonStatus.Over:
                            curColor = Util.OverColor;
                            break;
                        case ButtonStatus.Selected_Down:
                            curColor = Util.SelectDownColor;
                            break;
                    }

                    BorderColor = curColor;
                    Invalidate();
                }
            }
        }

        private Rectangle BorderRect
        {
            get
            {
                // Example: a 100×30 client area gives a frame rectangle at (1,1) of size 98×28.
                Rectangle rect = ClientRectangle;
                rect.Inflate(-1, -1);
                return rect;
            }
        }

        private RectangleF FillRectF
        {
            get
            {
                // Example: BorderRect (1,1,98,28) is offset to (1.5,1.5,98,28), then inflated by
                // -1.5 to (3,3,95,25). The fill therefore ends at 98, inside the frame's right
                // edge at 99.
                RectangleF rect = BorderRect;
                rect.Offset(0.5f, 0.5f);
                rect.Inflate(-1.5f, -1.5f);
                return rect;
            }
        }

        #endregion

        #region Right Color Struct
        private Color ColorLinear1
        {
            get
            {
                return Color.FromArgb(255, 121, 120, 120);
            }
        }

        private Color ColorLinear2
        {
            get
            {
                return Color.FromArgb(255, 47, 39, 37);
            }
        }

        private Color BorderColor { get; set; }
        #endregion
    }
}
