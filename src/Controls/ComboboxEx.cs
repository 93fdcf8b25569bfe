/*
 * Replaces the stock look of a ComboBox by drawing its own background, border, divider, arrow and
 * selected-item text over it with GDI+. Button geometry, the pressed state and the edit child
 * handle come from the native GetComboBoxInfo call. Mouse events update mButtonStatus, which
 * repaints only the button area. On each WM_PAINT, DrawComboBox paints the layers in a fixed
 * order, and the native pressed state takes priority over the hover state. OnCreateControl forces
 * DropDownList style, so painting normally lets the base control draw first and then paints over
 * it.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace zalsaTec.Controls
{
    /// <summary>
    /// Điều khiển vẽ lại giao diện và văn bản cho Combobox.
    /// </summary>
    [ToolboxBitmap(typeof(ComboBox))]
    public class ComboBoxEx : ComboBox
    {
        public ComboBoxEx()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            InitMembers();
        }
        private void InitMembers()
        {
            mPainting = false;
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // The edit handle is read before the style is forced below; EditRect uses it only when
            // the style is not DropDownList.
            NativeMethods.ComboBoxInfo comboBoxInfo = GetComboBoxInfo();
            mEditHandle = comboBoxInfo.hwndEdit;

            // From here on WmPaint takes its last branch: base painting followed by a full
            // overdraw.
            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        private IntPtr mEditHandle;

        private zalsaTec.Utility.Enum.ButtonStatus mButtonStatus;
        /// <summary>
        /// Cờ xác định màu nền
        /// </summary>
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }

            set
            {
                // A transparent value is ignored and the current color is kept, because a ComboBox
                // does not accept a transparent background.
                if (value != Color.Transparent)
                    base.BackColor = value;
            }
        }
        /// <summary>
        /// Màu cơ bản của nút xổ xuống
        /// </summary>
        private Color BaseColor
        {
            get
            {
                return BackColor;
            }
        }
        private RectangleF BackgroundRectF
        {
            get
            {
                // For a 120x24 client area, the offset gives (-0.5,-0.5,120,24) and the inflate
                // gives (-1,-1,121,25), so the rectangle runs from -1 to 120 across and from -1 to
                // 24 down.
                RectangleF result = this.ClientRectangle;
                result.Offset(-0.5f, -0.5f);
                result.Inflate(0.5f, 0.5f);
                return result;
            }
        }
        private RectangleF FillBackgroundRectF
        {
            get
            {
                RectangleF result = BackgroundRectF;
                // With the 120x24 example this gives (0,0,119,23), the area the enabled gradient
                // fills.
                result.Inflate(-1, -1);
                return result;
            }
        }
        private RectangleF DisableBackgroundRectF
        {
            get
            {
                RectangleF result = BackgroundRectF;
                // With the 120x24 example this gives (1,1,117,21), a smaller area used for the
                // disabled fill.
                result.Inflate(-2, -2);
                return result;
            }
        }
        /// <summary>
        /// Màu viền
        /// </summary>
        private Color BorderColor
        {
            // The border color is the midpoint between the background and its inverse, so it
            // contrasts with any background.
            get { return zalsaTec.Utility.Util.MiddleColor(BackColor, zalsaTec.Utility.Util.InvertColor(BackColor)); }
        }
        private RectangleF BorderRectF
        {
            get { return BackgroundRectF; }
        }

        /// <summary>
        /// Cờ xác định màu nền của nút xổ danh sách
        /// </summary>
        private Color ButtonColor
        {
            get
            {
                // The inverse of the base color stays only for Default; every other status
                // replaces it with a fixed palette color.
                Color result = zalsaTec.Utility.Util.InvertColor(BaseColor);

                switch (mButtonStatus)
                {
                    case zalsaTec.Utility.Enum.ButtonStatus.Default:
                        break;
                    case zalsaTec.Utility.Enum.ButtonStatus.Over:
                        result = zalsaTec.Utility.Util.OverColor;
                        break;
                    case zalsaTec.Utility.Enum.ButtonStatus.Dsiable:
                        result = zalsaTec.Utility.Util.DisableColor;
                        break;
                    case zalsaTec.Utility.Enum.ButtonStatus.Selected_Down:
                        result = zalsaTec.Utility.Util.SelectDownColor;
                        break;
                }
                return result;
            }
        }

        private RectangleF ButtonRectF
        {
            get
            {
                // The native button rectangle is moved 5 px left and shrunk by 2 on each side. For
                // example, (100,2,18,20) becomes (95,1.5,18,20) and then (97,3.5,14,16).
                RectangleF result = GetDropDownButtonRect();
                result.Offset(-5, -0.5f);
                result.Inflate(-2, -2);
                return result;
            }
        }

        private bool ButtonPressed
        {
            // Handle is checked first, because GetComboBoxInfo reads this.Handle, which would
            // otherwise create the window just to answer this query.
            get { if (IsHandleCreated) return GetComboBoxButtonPressed(); else return false; }
        }
        private Color ArrowColor
        {
            get { return ButtonColor; }
        }
        private zalsaTec.Utility.Enum.ButtonStatus ButtonStatus
        {
            get { return mButtonStatus; }
            set
            {
                // Repaints only on a real change and only over the button area, so mouse-move
                // events do not cause constant redraws.
                if (mButtonStatus != value)
                {
                    mButtonStatus = value;
                    Invalidate(zalsaTec.Utility.Util.RectI(ButtonRectF));
                }
            }
        }

        private Rectangle EditRect
        {
            get
            {
                if (this.DropDownStyle == ComboBoxStyle.DropDownList)
                {
                    // The text area is inset 3 px from the edges and ends before the button. With
                    // Width 120, Height 24 and a 14 px button it is (3,3,100,18). In right-to-left
                    // layout it is shifted right by the button's right edge.
                    Rectangle result = new Rectangle(3, 3, this.Width - (int)ButtonRectF.Width - 6, this.Height - 6);
                    if (this.RightToLeft == RightToLeft.Yes)
                        result.X += (int)ButtonRectF.Right;
                    return result;
                }
                else if (IsHandleCreated && mEditHandle != IntPtr.Zero)
                {
                    // The edit child's screen rectangle is converted to this control's client
                    // coordinates.
                    NativeMethods.RECT cbEditPos = new NativeMethods.RECT();
                    NativeMethods.GetWindowRect(mEditHandle, ref cbEditPos);
                    return RectangleToClient(cbEditPos.Rect);
                }
                else
                    return Rectangle.Empty;
            }
        }

        /// <summary>
        /// Set while DrawComboBox runs inside BeginPaint/EndPaint, so a nested WM_PAINT falls
        /// through to the base handler instead of recursing.
        /// </summary>
        bool mPainting;
        protected override void WndProc(ref Message m)
        {
            const int WM_PAINT = 0xF;

            switch (m.Msg)
            {
                // Only WM_PAINT is intercepted; every other message goes to the default handling.
                case WM_PAINT:
                    {
                        WmPaint(ref m);
                        break;
                    }
                default:
                    {
                        base.WndProc(ref m);
                        break;
                    }
            }
        }

        private void WmPaint(ref Message m)
        {
            // Simple style is left completely native.
            if (DropDownStyle == ComboBoxStyle.Simple)
            {
                base.WndProc(ref m);
            }
            else if (DropDownStyle == ComboBoxStyle.DropDown)
            {
                // In DropDown style the base painting is skipped. BeginPaint/EndPaint validate the
                // update region so Windows stops resending WM_PAINT, and the message result
                // reports that it was handled.
                if (!mPainting)
                {
                    NativeMethods.PAINTSTRUCT ps = new NativeMethods.PAINTSTRUCT();
                    mPainting = true;
                    NativeMethods.BeginPaint(m.HWnd, ref ps);
                    DrawComboBox(m.HWnd);
                    NativeMethods.EndPaint(m.HWnd, ref ps);
                    mPainting = false;
                    m.Result = NativeMethods.TRUE;
                }
                else
                {
                    base.WndProc(ref m);
                }
            }
            else
            {
                // In DropDownList style the base control paints first, then the custom drawing
                // covers it.
                base.WndProc(ref m);
                DrawComboBox(m.HWnd);
            }
        }

        private void DrawComboBox(IntPtr hwnd)
        {
            // While the native button is held down, its pressed look overrides any hover state.
            zalsaTec.Utility.Enum.ButtonStatus status = ButtonPressed ? zalsaTec.Utility.Enum.ButtonStatus.Selected_Down : mButtonStatus;
            using (Graphics g = Graphics.FromHwnd(hwnd))
            {
                g.SmoothingMode = SmoothingMode.HighQuality;

                // The order is required: each layer paints over the one before it, so the text
                // must come last.
                DrawBackground(g);
                DrawBorder(g);
                DrawDropDownButton(g, status);
                DrawDropDownArrow(g, status);
                DrawString(g, EditRect);
            }
        }

        private SizeF bellSizeF = new SizeF(0, 0);
        [Category("Custom"), Description("是否显示注释文字")]
        public SizeF BellSizeF
        {
            get
            {
                return bellSizeF;
            }

            set
            {
                // Every assignment repaints the whole control.
                bellSizeF = value;
                this.Invalidate();
            }
        }

        private void DrawBackground(Graphics g)
        {
            RectangleF rect = this.BackgroundRectF;
            Color baseColor = this.BaseColor;
            // The base color first fills the full background rectangle. The gradient or the
            // disabled fill is then painted over a smaller inner area.
            SolidBrush brush = new SolidBrush(baseColor);
            g.FillRectangle(brush, rect);
            if (this.Enabled)
            {
                Color beginColor = Color.FromArgb(255, 82, 85, 82);
                Color endColor = Color.FromArgb(255, 49, 48, 49);
                LinearGradientBrush lgb = new LinearGradientBrush(rect, beginColor, endColor, -90);
                // At the -90 degree angle the gradient runs vertically, and the triangular blend
                // reaches the end color at mid-height, so the middle is darker than the top and
                // bottom edges.
                lgb.SetBlendTriangularShape(0.5f, 1f);
                zalsaTec.Utility.Util.FillRectangle(g, FillBackgroundRectF, this.Height, lgb);
                lgb.Dispose();
                lgb = null;
            }
            else
            {
                // The same brush is reused with the disable color for the smaller inset area.
                brush.Color = zalsaTec.Utility.Util.DisableColor;
                zalsaTec.Utility.Util.FillRectangle(g, DisableBackgroundRectF, this.Height, brush);
            }

            brush.Dispose();
            brush = null;
        }

        private void DrawBorder(Graphics g)
        {
            RectangleF rect = this.BorderRectF;
            Color borderColor = this.BorderColor;
            // The border is drawn on BackgroundRectF shrunk by 1, which is (0,0,119,23) in the
            // 120x24 example.
            rect.Inflate(-1, -1);
            zalsaTec.Utility.Util.DrawFrame(g, rect, this.Height, borderColor, 1);
        }

        private void DrawDropDownButton(Graphics g, zalsaTec.Utility.Enum.ButtonStatus status)
        {
            RectangleF buttonRect = ButtonRectF;
            Color buttonColor = ButtonColor;

            // Only a vertical divider is drawn at the button's left edge, 2 px short at each end,
            // in the inverse of the base color.
            Pen pen = new Pen(zalsaTec.Utility.Util.InvertColor(BaseColor));
            PointF p1 = new PointF(buttonRect.Left, buttonRect.Top + 2);
            PointF p2 = new PointF(buttonRect.Left, buttonRect.Bottom - 2);
            g.DrawLine(pen, p1, p2);
            pen.Dispose();
            pen = null;
        }

        private void DrawDropDownArrow(Graphics g, zalsaTec.Utility.Enum.ButtonStatus status)
        {
            Color arrowColor = ButtonColor;
            // The passed status is used here, so the pressed state colors the arrow. A disabled
            // control always uses the disable color.
            if (this.Enabled)
            {
                switch (status)
                {
                    case zalsaTec.Utility.Enum.ButtonStatus.Over:
                        arrowColor = zalsaTec.Utility.Util.OverColor;
                        break;
                    case zalsaTec.Utility.Enum.ButtonStatus.Selected_Down:
                        arrowColor = zalsaTec.Utility.Util.SelectDownColor;
                        break;
                }
            }
            else
                arrowColor = zalsaTec.Utility.Util.DisableColor;

            RectangleF buttonRect = ButtonRectF;
            // The arrow is centred 2.5 px right of the button's middle. For button (97,3.5,14,16),
            // pos is (106.5,11.5), giving a downward triangle 10 px wide and 6 px tall.
            PointF pos = new PointF(buttonRect.Left + ((buttonRect.Width / 2) + 2.5f), buttonRect.Top + buttonRect.Height / 2);
            SolidBrush brush = new SolidBrush(arrowColor);

            PointF[] arrow = new PointF[]{new PointF(pos.X - 5, pos.Y - 3),
                                new PointF(pos.X + 5, pos.Y - 3), 
                                new PointF(pos.X, pos.Y + 3)};

            g.FillPolygon(brush, arrow);
            brush.Dispose();
            brush = null;
        }

        private void DrawString(Graphics g, Rectangle rect)
        {
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Center;
            sf.FormatFlags = StringFormatFlags.NoWrap;
            Brush brush = new SolidBrush(this.ForeColor);
            // Draws the selected item's display text rather than Text, so it works when no edit
            // control exists. With no selection the text is empty (Mono's GetItemText throws on
            // null rather than returning "").
            string text = this.SelectedItem == null ? string.Empty : this.GetItemText(this.SelectedItem);
            Font font = this.Font;
            // Moves the text 4 px right of the text-area edge.
            rect.Offset(4, 0);
            g.DrawString(text, font, brush, rect, sf);
            sf.Dispose();
            sf = null;
            brush.Dispose();
            brush = null;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // EventArgs carries no location, so the cursor position is converted to client
            // coordinates to decide whether the pointer entered over the button.
            Point cursorPos = this.PointToClient(Cursor.Position);
            if (ButtonRectF.Contains(cursorPos))
                ButtonStatus = zalsaTec.Utility.Enum.ButtonStatus.Over;
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Leaving the control always clears the hover look.
            ButtonStatus = zalsaTec.Utility.Enum.ButtonStatus.Default;
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Point location = e.Location;
            if (ButtonRectF.Contains(location))
                ButtonStatus = zalsaTec.Utility.Enum.ButtonStatus.Over;
            else
                ButtonStatus = zalsaTec.Utility.Enum.ButtonStatus.Default;
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Releasing a mouse button clears the status; the next move sets the hover state again
            // if the pointer is still over the button.
            ButtonStatus = zalsaTec.Utility.Enum.ButtonStatus.Default;
        }

        /// <summary>
        /// Lấy thông tin từ struct <see cref="NativeMethods.ComboBoxInfo">ComboBoxInfo</see>.
        /// </summary>
        /// <returns>Struct <see cref="NativeMethods.ComboBoxInfo">ComboBoxInfo</see>.</returns>
        private NativeMethods.ComboBoxInfo GetComboBoxInfo()
        {
            NativeMethods.ComboBoxInfo pcbi = new NativeMethods.ComboBoxInfo();
            // cbSize must hold the struct size before the native call, or the struct is not filled
            // in.
            pcbi.cbSize = Marshal.SizeOf(pcbi);
            // Reading this.Handle creates the window handle if it does not exist yet.
            NativeMethods.GetComboBoxInfo(this.Handle, ref pcbi);
            return pcbi;
        }

        /// <summary>
        /// Lấy trạng thái của nút Drop
        /// </summary>
        /// <returns>True nếu nút đã Drop</returns>
        private bool GetComboBoxButtonPressed()
        {
            // True only while the native button state is exactly STATE_SYSTEM_PRESSED.
            return GetComboBoxInfo().stateButton == NativeMethods.ComboBoxButtonState.STATE_SYSTEM_PRESSED;
        }

        /// <summary>
        /// Lấy vùng chữ nhật nằm bên trong <see cref="ComboBox">Combobox</see>
        /// </summary>
        /// <returns>Đối tượng thuộc kiểu<see cref="Rectangle">RECT</see>.</returns>
        private Rectangle GetDropDownButtonRect()
        {
            NativeMethods.ComboBoxInfo pcbi = GetComboBoxInfo();
            // rcButton is in client coordinates, which ButtonRectF then adjusts.
            return pcbi.rcButton.Rect;
        }
    }

}
