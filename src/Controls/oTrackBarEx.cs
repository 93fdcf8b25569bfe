/*
 * Implements a horizontal track bar with a round minus button at the left, a plus button at the
 * right, a bar between them and an elliptical slider whose position follows Value within [Min,
 * Max]. All geometry is computed on demand from Width and Height through chained rectangle
 * properties, so hit-testing and painting use the same current layout. Mouse handlers hit-test
 * those rectangles to step, jump or drag the value. They also record a per-part ButtonStatus,
 * which GetColorFromStatus turns into paint colours, and show a tooltip with the value under the
 * cursor. Changes made through Value are clamped, repainted and raise TrackValueChaned.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using zalsaTec.Utility;
using zalsaTec.Utility.Enum;
using System.ComponentModel;

namespace zalsaTec.Controls
{
    [ToolboxBitmap(typeof(TrackBar))]
    [DefaultEvent("TrackValueChaned")]
    class oTrackBarEx : ControlEx
    {

        public oTrackBarEx()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);

            InitMembers();
        }

        private ToolTipEx mTip;

        /// <summary>
        /// The Font override writes to mTip, so mTip must exist before Font is assigned through
        /// this class.
        /// </summary>
        private void InitMembers()
        {
            mLockBarColor = false;
            mShowPlusMinusButton = true;
            mMin = 0;
            mMax = 10;
            mValue = 0;

            mTip = new ToolTipEx();
            ShowToolTip = true;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            // A 100x20 minimum size is enforced each time a window handle is created.
            MinimumSize = new Size(100, 20);
            base.OnHandleCreated(e);
        }

        private bool mLockBarColor;
        [Category("Custom"), Description("是否锁定滚动条颜色；如果锁定，则使用BackColor属性指定的颜色;否则滚动条颜色BackColor的反色。"), DefaultValue(false)]
        public bool LockBarColor { get { return mLockBarColor; } set { mLockBarColor = value; this.Invalidate(); } }

        [Category("Custom"), Description("滚动条颜色"), DefaultValue(typeof(Color), "White")]
        public new Color BackColor { get { return base.BackColor; } set { base.BackColor = value; this.Invalidate(); } }

        private bool mShowPlusMinusButton;
        [Category("Custom"), Description("是否显示+ - 按钮"), DefaultValue(true)]
        public bool ShowPlusMinusButton { get { return mShowPlusMinusButton; } set { mShowPlusMinusButton = value; this.Invalidate(); } }


        [Category("Custom"), Description("是否显示提示信息；如果为true，当鼠标停在滚动条时，将显示鼠标当前值，最大最小值"), DefaultValue(true)]
        public bool ShowToolTip { get; set; }

        private int mMin;
        [Category("Custom"), Description("获取或设置最小值"), DefaultValue(0)]
        public int Min { get { return mMin; } set { if (this.mMin != value) { this.mMin = value; if (mValue < value) mValue = value; this.Invalidate(); } } }

        private int mMax;
        [Category("Custom"), Description("获取或设置最大值"), DefaultValue(10)]
        public int Max { get { return mMax; } set { if (this.mMax != value) { this.mMax = value; if (mValue > value) mValue = value; this.Invalidate(); } } }

        private int mValue;
        [Category("Custom"), Description("获取或设置当前值:int类型"), DefaultValue(0)]
        public int Value { get { return mValue; } set { value = Math.Max(this.mMin, Math.Min(this.mMax, value)); if (mValue != value) { mValue = value; Invalidate(); if (TrackValueChaned != null) { TrackValueChaned(this, null); } } } }

        [Category("Custom"), Description("获取或设置当前值:string类型"), DefaultValue("1")]
        public string ValueText { get { return this.mValue.ToString(); } set { if (ValueText != value) { int result = 0; bool ret = int.TryParse(value, out result); if (ret) { this.Value = result; } } } }

        [Category("Custom"), Description(" 获取或设置当前值占总值的比例"), DefaultValue(0)]
        public float Percent { get { if (mMax == mMin) return 0; float result = (float)(Value - mMin) / (mMax - mMin); return result; } set { if (this.Percent != value) { this.Value = (int)((mMax - mMin) * value) + mMin; } } }

        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                // The tooltip is kept on the same font as the control.
                mTip.Font = value;
            }
        }


        [Category("Custom"), Description("滑动值改变后发生")]
        public event EventHandler TrackValueChaned;

        #region 绘画部分

        private float SliderWidth
        {
            get
            {
                // The slider is two thirds of the end button's diameter. With the buttons hidden,
                // MinusRectF is empty and this is 0.
                return this.MinusRectF.Width * 2 / 3;
            }
        }

        private float ButtonGap
        {
            get
            {
                return SliderWidth / 2 + 2;
            }
        }

        private float ButtonLineGap { get { return 2f; } }

        private RectangleF MinusRectF
        {
            get
            {
                RectangleF result = new RectangleF(0, 0, 0, 0);
                if (mShowPlusMinusButton)
                {
                    // The end buttons are circles of diameter Height-1 at y 0. With the buttons
                    // hidden, the rectangle stays empty and the layout collapses to zero-width
                    // ends.
                    result.Width = result.Height = this.Height - 1;
                }
                return result;
            }
        }

        private ButtonStatus MinusStatus
        {
            get;
            set;
        }

        private Color MinusColor
        {
            get
            {
                return GetColorFromStatus(MinusStatus);
            }
        }

        private RectangleF BarRectF
        {
            get
            {
                float height = this.Height;
                float barHeight = height * 0.2f;
                float width = this.Width;
                // Example: Width 200 and Height 20 give a button of 19, a slider of 12.67 and a
                // gap of 8.33. The bar is then at x=28.33 with width 144.33 and height 4, its top
                // at y=8.
                RectangleF result = new RectangleF(this.MinusRectF.Width + ButtonGap + 1, (height / 2) - (barHeight / 2), width - MinusRectF.Width * 2 - ButtonGap * 2 - 1, barHeight);
                return result;
            }
        }

        private ButtonStatus BarStatus
        {
            get;
            set;
        }

        private Color BarColor
        {
            get
            {
                return GetColorFromStatus(BarStatus);
            }
        }

        private RectangleF PlusRectF
        {
            get
            {
                RectangleF result = this.MinusRectF;
                if (mShowPlusMinusButton)
                {
                    // The plus button mirrors the minus button against the right edge.
                    result.X = this.Width - result.Width;
                }
                return result;
            }
        }

        private ButtonStatus PlusStatus
        {
            get;
            set;
        }

        private Color PlusColor
        {
            get
            {
                return GetColorFromStatus(PlusStatus);
            }
        }

        private float EffectiveSliderWidth
        {
            get
            {
                return BarRectF.Width;
            }
        }

        private RectangleF SliderRectF
        {
            get
            {
                float top = 1;
                RectangleF result = this.MinusRectF;
                result.Width = this.SliderWidth;
                // The slider's centre starts on the bar's left end and moves right by Percent of
                // the bar width, clamped to the bar. In the example layout, Value 5 of 0..10
                // shifts it by 72.17, putting X at 94.17.
                result.X = BarRectF.X - result.Width / 2;
                float tmpW = EffectiveSliderWidth * Percent;
                tmpW = Math.Max(0, Math.Min(BarRectF.Width, tmpW));
                // The vertical offset is Top+1, which is 1 because MinusRectF starts at y 0. The
                // height then shrinks by 2, leaving a one-pixel margin above and below.
                result.Offset(tmpW, result.Top + top);
                result.Height = result.Height - top * 2;
                return result;
            }
        }

        private float StepWidth
        {
            get
            {
                // Pixels per unit of value: in the example layout 144.33/10 gives about 14.4.
                return EffectiveSliderWidth / (mMax - mMin);
            }
        }

        private ButtonStatus SliderStatus
        {
            get;
            set;
        }

        private Color SliderColor
        {
            get
            {
                return GetColorFromStatus(SliderStatus);
            }
        }

        private ButtonStatus CurrentButtonStatus
        {
            set
            {
                // Disabling overrides any hit-test and marks every part disabled.
                if (!Enabled)
                {
                    this.BarStatus = this.SliderStatus = this.PlusStatus = this.MinusStatus = ButtonStatus.Dsiable;
                    this.Invalidate();
                    return;
                }
                // The live cursor position is used rather than event coordinates. The slider is
                // tested before the bar because it overlaps the bar. Exactly one part under the
                // cursor gets the new status, and the rest reset to Default.
                Point mouseLocation = this.PointToClient(Cursor.Position);
                if (this.MinusRectF.Contains(mouseLocation))
                {
                    this.MinusStatus = value;
                    this.BarStatus = this.SliderStatus = this.PlusStatus = ButtonStatus.Default;
                }
                else if (this.PlusRectF.Contains(mouseLocation))
                {
                    this.PlusStatus = value;
                    this.BarStatus = this.SliderStatus = this.MinusStatus = ButtonStatus.Default;
                }
                else if (this.SliderRectF.Contains(mouseLocation))
                {
                    this.SliderStatus = value;
                    this.BarStatus = this.PlusStatus = this.MinusStatus = ButtonStatus.Default;
                }
                else if (this.BarRectF.Contains(mouseLocation))
                {
                    this.BarStatus = value;
                    this.SliderStatus = this.PlusStatus = this.MinusStatus = ButtonStatus.Default;

                }
                else
                {
                    this.BarStatus = this.SliderStatus = this.PlusStatus = this.MinusStatus = ButtonStatus.Default;
                }
            }
        }

        private Color DefaultColor
        {
            get
            {
                // Unless LockBarColor is set, parts in the Default state paint in the inverse of
                // BackColor.
                Color result = BackColor;
                if (!mLockBarColor)
                {
                    result = Util.InvertColor(BackColor);
                }
                return result;
            }
        }

        private int MouseX
        {
            get;
            set;
        }

        private int MouseValue
        {
            get
            {
                // Maps the cursor's X along the bar to a value: integer x times the range, divided
                // by the bar width, plus Min, then truncated and clamped. At cursor X 100 in the
                // example layout, x is 72, and 72*10/144.33 = 4.99 gives 4. Positions left of the
                // bar clamp to Min.
                int x = this.PointToClient(Cursor.Position).X - (int)BarRectF.X;
                int d = (mMax - mMin);
                int result = (int)(x * d / EffectiveSliderWidth + mMin);
                result = Math.Min(mMax, Math.Max(mMin, result));
                return result;
            }
        }

        private bool Dragging
        {
            get;
            set;
        }

        private Point ToolTipPoint
        {
            get;
            set;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            // The bar is drawn first and the slider last, so the slider sits on top of the bar.
            // Each Draw method returns at once when ShowPlusMinusButton is false.
            DrawBar(e.Graphics, BarColor);
            DrawMinusButton(e.Graphics, MinusColor);
            DrawPlusButton(e.Graphics, PlusColor);
            DrawSliderButton(e.Graphics, SliderColor);
        }

        private void DrawBar(Graphics g, Color c)
        {
            if (!mShowPlusMinusButton) return;
            // The bar is skipped when it is narrower than the slider.
            if (this.BarRectF.Width < this.SliderRectF.Width) return;
            SolidBrush b = new SolidBrush(c);
            Util.FillRectangle(g, this.BarRectF, 4, b);
            b.Dispose(); b = null;
        }

        private void DrawMinusButton(Graphics g, Color c)
        {
            if (!mShowPlusMinusButton) return;
            SolidBrush b = new SolidBrush(c);
            Pen p = new Pen(Util.InvertColor(c));
            // The stroke is half the bar height thick, in the inverse of the fill colour. It runs
            // at the circle's vertical middle, inset 3 plus ButtonLineGap on the left and 2 plus
            // ButtonLineGap on the right.
            p.Width = this.BarRectF.Height / 2;
            g.FillEllipse(b, this.MinusRectF);
            g.DrawLine(p, new PointF(this.MinusRectF.X + 3 + ButtonLineGap, this.MinusRectF.Height / 2), new PointF(this.MinusRectF.Width - 2 - ButtonLineGap, this.MinusRectF.Height / 2));
            p.Dispose(); p = null;
            b.Dispose(); b = null;
        }

        private void DrawPlusButton(Graphics g, Color c)
        {
            if (!mShowPlusMinusButton) return;
            SolidBrush b = new SolidBrush(c);
            Pen p = new Pen(Util.InvertColor(c));
            p.Width = this.BarRectF.Height / 2;
            g.FillEllipse(b, this.PlusRectF);
            g.DrawLine(p, new PointF(this.PlusRectF.X + 3 + ButtonLineGap, this.PlusRectF.Height / 2), new PointF(this.Width - 2 - ButtonLineGap, this.PlusRectF.Height / 2));
            // The vertical stroke runs at the plus circle's horizontal centre, Width minus half
            // its diameter, with the same insets as the horizontal stroke.
            g.DrawLine(p, new PointF(this.Width - this.PlusRectF.Width / 2, this.PlusRectF.Y + 3 + ButtonLineGap), new PointF(this.Width - this.PlusRectF.Width / 2, this.PlusRectF.Height - 2 - ButtonLineGap));
            p.Dispose(); p = null;
            b.Dispose(); b = null;
        }

        private void DrawSliderButton(Graphics g, Color c)
        {
            if (!mShowPlusMinusButton) return;
            LinearGradientBrush b = new LinearGradientBrush(SliderRectF, c, Util.InvertColor(c), LinearGradientMode.Horizontal);
            // The triangular blend peaks near the slider's left edge. When disabled, both gradient
            // colours are replaced by DisableColor.
            b.SetBlendTriangularShape(0.1f);

            if (!Enabled)
            {
                b.LinearColors = new Color[] { Util.DisableColor, Util.DisableColor };
            }
            g.FillEllipse(b, this.SliderRectF);
            b.Dispose(); b = null;
        }

        private Color GetColorFromStatus(ButtonStatus status)
        {
            // Over and Selected_Down use fixed colours, while Default follows DefaultColor and so
            // BackColor and LockBarColor.
            Color result = DefaultColor;
            switch (status)
            {
                case ButtonStatus.Default:
                    result = DefaultColor;
                    break;
                case ButtonStatus.Dsiable:
                    result = Util.DisableColor;
                    break;
                case ButtonStatus.Over:
                    result = Color.PaleVioletRed;
                    break;
                case ButtonStatus.Selected_Down:
                    result = Color.Red;
                    break;
                default:
                    break;
            }
            return result;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            CurrentButtonStatus = ButtonStatus.Over;
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // While dragging, a move changes Value only once the cursor is more than half a step
            // from the slider centre (about 7.2 pixels in the example layout), so the slider snaps
            // between whole values. Repeated events at the same X while dragging fall through to
            // the hover branch below.
            if (this.Dragging && this.MouseX != e.X)
            {
                this.SliderStatus = ButtonStatus.Selected_Down;
                float distance = e.X - this.SliderRectF.X - this.SliderWidth / 2;
                float stepWidth = this.StepWidth;
                if (Math.Abs(distance) > stepWidth / 2)
                {
                    this.Value = this.MouseValue;
                }
                this.MouseX = e.X;
            }
            else
            {
                this.CurrentButtonStatus = ButtonStatus.Over;
                // The tooltip appears 30 pixels below the cursor, only over the bar, and only when
                // that point has changed, so repeated events at one spot do not show it again.
                // Moving off the bar deactivates it.
                if (this.BarRectF.Contains(e.Location))
                {
                    int toolTipX = e.X;
                    int toolTipY = e.Y + 30;
                    if ((this.ToolTipPoint.X != toolTipX || this.ToolTipPoint.Y != toolTipY) && this.ShowToolTip)
                    {
                        int mouseValue = this.MouseValue;
                        this.ShowToolTipText(mouseValue.ToString(), toolTipX, toolTipY);
                        this.ToolTipPoint = new Point(toolTipX, toolTipY);
                    }
                }
                else
                {
                    mTip.Active = false;
                }
                this.Invalidate();
            }
        }

        private void ShowToolTipText(string val, int x, int y)
        {
            this.mTip.Active = true;
            StringBuilder builder = new StringBuilder(100);
            // The tooltip text puts the hovered value between Min and Max, for example "0 ← 4 →
            // 10".
            builder.AppendFormat("{0} ← {1} → {2}", this.mMin, val, mMax);
            this.mTip.Text = builder.ToString();
            this.mTip.Show(builder.ToString(), this, x, y);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only the left button acts. Hit-tests follow the same order as CurrentButtonStatus.
            // Stepping and jumping go through Value, which repaints itself, while the last branch
            // repaints for the status change only.
            if (e.Button != MouseButtons.Left) return;
            this.Focus();
            this.mTip.Active = false;
            this.CurrentButtonStatus = ButtonStatus.Selected_Down;
            // MouseX holds the press position, so the first drag move compares against it.
            this.MouseX = e.X;
            if (this.MinusRectF.Contains(e.Location))
            {
                this.Value--;
            }
            else if (this.PlusRectF.Contains(e.Location))
            {
                this.Value++;
            }
            else if (this.SliderRectF.Contains(e.Location))
            {
                this.Dragging = true;
            }
            else if (this.BarRectF.Contains(e.Location))
            {
                this.Value = this.MouseValue;
            }
            else
            {
                this.Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left) return;
            // Clearing Dragging stops OnMouseMove from moving the slider. The status returns to
            // Over for whatever part is under the cursor.
            this.Dragging = false;
            this.CurrentButtonStatus = ButtonStatus.Over;
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.mTip.Active = false;
            // Leaving resets every part to Default, or to disabled if the control is disabled, and
            // hides the tooltip.
            this.CurrentButtonStatus = ButtonStatus.Default;
            this.Invalidate();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // When disabled, the CurrentButtonStatus setter skips hit-testing and marks every part
            // disabled. When enabled, Default is applied to the part under the cursor, and the
            // rest are reset to Default by the setter.
            CurrentButtonStatus = Enabled ? ButtonStatus.Default : ButtonStatus.Dsiable;
            Invalidate();
        }
        #endregion
    }
}
