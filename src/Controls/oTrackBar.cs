/*
 * Draws and runs a horizontal integer slider: a round minus button at the left, a round plus
 * button at the right, a thin bar between them and an oval knob on the bar, with the value kept
 * between Min and Max. No geometry is stored. MinusRectF, PlusRectF, BarRectF and SliderRectF are
 * recomputed from Width, Height and Percent on every read, so painting and hit tests always match
 * the current size and value. The mouse handlers turn clicks, drags and hovers into Value changes
 * and per-part ButtonStatus values, which GetColorFromStatus maps to colors at paint time.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using zalsaTec.Utility;
using zalsaTec.Utility.Enum;

#endregion

namespace zalsaTec.Controls {
    /// <summary>
    ///     可调整滚动条，根据鼠标位置决定显示的值
    /// </summary>
    [ToolboxBitmap(typeof (TrackBar))]
    [DefaultEvent("TrackValueChaned")]
    public class oTrackBar : ControlEx {
        #region Custom Variables

        //是否锁定滚动条颜色
        private bool mLockBarColor;
        //显示加减按钮
        private bool mShowPlusMinusButton;
        //最小值
        private int mMin;
        //最大值
        private int mMax;
        //当前值
        private int mValue;

        //提示
        private ToolTipEx mTip;

        #endregion

        /// <summary>
        /// The style bits make the control paint itself through a buffer and allow a transparent
        /// BackColor; InitMembers then sets the starting range.
        /// </summary>
        public oTrackBar() {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);

            InitMembers();
        }

        /// <summary>
        /// Fields are set directly, so constructing raises no TrackValueChaned. The starting state
        /// is range 0 to 10 with value 0. mTip is created here because the ForeColor and Font
        /// setters pass their values to it.
        /// </summary>
        private void InitMembers() {
            mLockBarColor = false;
            mShowPlusMinusButton = true;
            mMin = 0;
            mMax = 10;
            mValue = 0;
            mTip = new ToolTipEx();
            ShowToolTip = true;
        }

        #region 重写窗口
        /// <summary>
        /// MinimumSize is applied when the window handle is created, not in the constructor, so a
        /// smaller size set before that point is enlarged then to at least 100 × 20.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e) {
            MinimumSize = new Size(100, 20);
            base.OnHandleCreated(e);
        }

        #endregion

        #region 用户属性

        /// <summary>
        ///     是否锁定滚动条颜色
        /// </summary>
        [Category("Custom")]
        [Description("是否锁定滚动条颜色；如果锁定，则使用BackColor属性指定的颜色;否则滚动条颜色BackColor的反色。")]
        [DefaultValue(false)]
        public bool LockBarColor {
            get { return mLockBarColor; }
            set {
                // DefaultColor reads this flag to choose between BackColor and its inverse; the
                // repaint picks up the change.
                mLockBarColor = value;
                Invalidate();
            }
        }

        /// <summary>
        ///     加减条；背景色，用户不可使用
        /// </summary>
        [Category("Custom")]
        [Description("滚动条颜色")]
        [DefaultValue(typeof (Color), "White")]
        public new Color BackColor {
            get { return base.BackColor; }
            // Declared with new rather than override, so an assignment made through a Control
            // reference sets the base property and skips this Invalidate. DefaultColor is derived
            // from this value.
            set { base.BackColor = value; Invalidate(); }
        }

        /// <summary>
        ///     字符颜色，在Tip中显示
        /// </summary>
        [Category("Custom")]
        [Description(" 前景色tool tip前景色")]
        [DefaultValue(typeof (Color), "White")]
        public override Color ForeColor {
            get { return base.ForeColor; }
            set {
                base.ForeColor = value;
                // Only the tooltip uses this color; the shown drawing code never reads ForeColor.
                mTip.ForeColor = value;
            }
        }


        /// <summary>
        ///     获取或设置显示加减按钮
        /// </summary>
        [Category("Custom")]
        [Description("是否显示+ - 按钮")]
        [DefaultValue(true)]
        public bool ShowPlusMinusButton {
            get { return mShowPlusMinusButton; }
            set {
                mShowPlusMinusButton = value;
                // Hiding the buttons makes MinusRectF empty, which widens BarRectF to nearly the
                // full width and makes the button hit tests fail.
                Invalidate();
            }
        }

        /// <summary>
        ///     是否显示提示信息；如果为true，当鼠标停在滚动条时，将显示鼠标当前值，最大最小值
        /// </summary>
        [Category("Custom")]
        [Description("是否显示提示信息；如果为true，当鼠标停在滚动条时，将显示鼠标当前值，最大最小值")]
        [DefaultValue(true)]
        public bool ShowToolTip { get; set; }

        /// <summary>
        ///     最小值
        /// </summary>
        [Category("Custom")]
        [Description("获取或设置最小值")]
        [DefaultValue(0)]
        public int Min {
            get { return mMin; }
            set {
                if (mMin == value) {
                    return;
                }
                mMin = value;
                // Value is pulled up through the field, not the Value setter, so this shift raises
                // no TrackValueChaned. Example: Value 2 and a new Min of 5 leave Value 5 without
                // an event.
                if (mValue < value) mValue = value;
                Invalidate();
            }
        }

        /// <summary>
        ///     最大值
        /// </summary>
        [Category("Custom")]
        [Description("获取或设置最大值")]
        [DefaultValue(10)]
        public int Max {
            get { return mMax; }
            set {
                if (mMax == value) {
                    return;
                }
                mMax = value;
                // Likewise, Value 8 with a new Max of 6 becomes 6 without an event.
                if (mValue > value) mValue = value;
                Invalidate();
            }
        }

        /// <summary>
        ///     当前值
        /// </summary>
        [Category("Custom")]
        [Description("获取或设置当前值:int类型")]
        [DefaultValue(0)]
        public int Value {
            get { return mValue; }
            set {
                // Out-of-range input is clamped to [Min, Max] first, so the event always reports a
                // value inside the range, and only a change raises it.
                value = Math.Max(mMin, Math.Min(mMax, value));
                if (mValue == value) {
                    return;
                }
                mValue = value;
                // The repaint comes before the event, which has null args; mValue is already
                // updated, so handlers that read Value or Percent see the new state.
                Invalidate();
                if (TrackValueChaned != null) {
                    TrackValueChaned(this, null);
                }
            }
        }

        /// <summary>
        ///     当前值
        /// </summary>
        [Category("Custom")]
        [Description("获取或设置当前值:string类型")]
        [DefaultValue("1")]
        public string ValueText {
            get { return mValue.ToString(); }
            set {
                if (ValueText != value) {
                    int result = 0;
                    // Text that does not parse as an Int32 is ignored, and parsed numbers go
                    // through Value, which clamps them. Example: with Max 10, "15" sets 10 and
                    // "abc" changes nothing.
                    bool canParse = Int32.TryParse(value, out result);
                    if (canParse) {
                        Value = result;
                    }
                }
            }
        }

        /// <summary>
        ///     百分比的值
        /// </summary>
        [Category("Custom")]
        [Description(" 获取或设置当前值占总值的比例")]
        [DefaultValue(0)]
        public float Percent {
            get {
                // Example: Min 0, Max 10, Value 3 gives 0.3. When Min equals Max, Value is also
                // Min, and the fraction is 0.
                if (mMax == mMin) return 0;
                float val = (float)(Value - mMin) / (mMax - mMin);
                return val;
            }
            set {
                if (Percent != value) {
                    // The product is truncated toward zero: Min 0, Max 10 and 0.35 give Value 3.
                    // Fractions above 1 or below 0 are then clamped by Value.
                    Value = (int)((mMax - (float)mMin) * value) + mMin;
                }
            }
        }
        
        
        /// <summary>  
        /// 字体，同时用于提示信息
        /// </summary>  
        public override Font Font {
            get {
                return base.Font;
            }
            set {
                base.Font = value;
                // The tooltip uses the same font as the control.
                mTip.Font = value;
            }
        }

        #endregion

        #region 事件

        /// <summary>
        ///     滑动值改变后发生
        /// </summary>
        [Category("Custom")]
        [Description("滑动值改变后发生")]
        public event EventHandler TrackValueChaned;

        #endregion

        #region 属性

        /// <summary>
        ///     显示背景的颜色
        /// </summary>
        private Color ColorLinear1 {
            // ColorLinear1 and ColorLinear2 are the fixed end colors of every gradient in the bar,
            // the buttons and the knob; they ignore BackColor and the part status.
            get { return Color.FromArgb(255, 200, 200, 200); }
        }

        /// <summary>
        ///     显示背景的颜色
        /// </summary>
        private Color ColorLinear2 {
            get { return Color.FromArgb(255, 47, 39, 37); }
        }

        private float SliderWidth {
            // The knob is two thirds of a button's width. Example: Height 23 gives a 22 px button
            // and a 14.67 px knob. When the buttons are hidden, a button's square still sizes it.
            get { return (mShowPlusMinusButton ? MinusRectF.Width : Height - 1)*2/3; }
        }

        private float ButtonGap {
            // Half the knob plus 2 px keeps the knob clear of the buttons at both ends. Example: a
            // 14.67 px knob gives 9.33, so at Value Min the knob starts at X 25, 3 px right of a
            // 22 px minus button.
            get { return SliderWidth/2 + 2; }
        }

        private float ButtonLineGap {
            // The inset, in pixels, of the minus and plus strokes from the button edges, added to
            // fixed margins of 3 and 2 px.
            get { return 2; }
        }

        /// <summary>
        ///     最小值按钮区域
        /// </summary>
        private RectangleF MinusRectF {
            get {
                var rectF = new RectangleF(0, 0, 0, 0);
                // Square of Height - 1 at the top-left. When the buttons are hidden, this is a
                // zero-size rectangle, and the bar reaches the control's sides.
                if (mShowPlusMinusButton) {
                    rectF.Width = rectF.Height = Height - 1;
                }
                return rectF;
            }
        }

        /// <summary>
        ///     最小值按钮状态
        /// </summary>
        private ButtonStatus MinusStatus { get; set; }

        /// <summary>
        ///     最小值按钮背景色
        /// </summary>
        private Color MinusColor {
            get { return GetColorFromStatus(MinusStatus); }
        }

        /// <summary>
        ///     滑动条区域
        /// </summary>
        private RectangleF BarRectF {
            get {
                var width = Width;
                var height = Height;
                var barHeight = height*0.2f;
                // The bar is 20% of Height tall and centered vertically. Example: Width 219 and
                // Height 23 give X 32.33, Y 9.2, height 4.6 and width 219 − 44 − 18.67 − 1 =
                // 155.33, so the bar ends at 187.67, one ButtonGap before the plus button at 197.
                var rectF = new RectangleF(MinusRectF.Width + ButtonGap + 1,
                                           height/2f - barHeight/2,
                                           width - MinusRectF.Width*2 - ButtonGap*2 - 1,
                                           barHeight);
                return rectF;
            }
        }

        /// <summary>
        ///     滑动条状态
        /// </summary>
        private ButtonStatus BarStatus { get; set; }

        /// <summary>
        ///     滑动条颜色
        /// </summary>
        private Color BarColor {
            get { return GetColorFromStatus(BarStatus); }
        }

        /// <summary>
        ///     最大值按钮区域
        /// </summary>
        private RectangleF PlusRectF {
            get {
                var rectF = MinusRectF;
                if (mShowPlusMinusButton) {
                    // The same square moved to the right edge, at X = Width − (Height − 1); for
                    // example, 197 for 219 × 23. With the buttons hidden it stays the empty
                    // rectangle at the origin.
                    rectF.X = Width - rectF.Width;
                }
                return rectF;
            }
        }

        /// <summary>
        ///     最大值按钮状态
        /// </summary>
        private ButtonStatus PlusStatus { get; set; }

        /// <summary>
        ///     最大值按钮颜色
        /// </summary>
        private Color PlusColor {
            get { return GetColorFromStatus(PlusStatus); }
        }

        /// <summary>
        ///     有效移动宽度
        /// </summary>
        private float EffectiveSliderWidth {
            // The bar width is the whole path of the knob center, from Value Min at the bar's left
            // end to Max at its right end.
            get { return BarRectF.Width; }
        }

        /// <summary>
        ///     滑块区域
        /// </summary>
        private RectangleF SliderRectF {
            get {
                float gap = 1; //滑动条垂直方向偏移量
                var rectF = MinusRectF;
                rectF.Width = SliderWidth;
                rectF.Height = Height - 1;
                // Puts the knob's center on the bar's left end; the offset below then moves it
                // along the bar by the Percent share.
                rectF.X = BarRectF.X - rectF.Width/2;

                //滑动距离偏移量 = 有效移动宽度 * 比例
                var offset = EffectiveSliderWidth*Percent;
                //限定偏移量不要超出边界
                offset = Math.Max(0, Math.Min(BarRectF.Width, offset));

                // The Y shift is rectF.Top + gap, and Top is 0 from MinusRectF, so the knob drops
                // 1 px and loses 2 px of height. Example: Height 23, Value 3 of 0–10 and a 155.33
                // px bar give offset 46.6, X 71.6, Y 1 and size 14.67 × 20.
                rectF.Offset(offset, rectF.Top + gap);
                rectF.Height -= gap*2;
                return rectF;
            }
        }

        /// <summary>
        ///     每个单位值对应的宽度
        /// </summary>
        private float StepWidth {
            // Pixels per unit of value; for example, 155.33 px over a range of 10 gives 15.53.
            // With Min equal to Max, the float division by zero gives infinity, so the drag
            // threshold in OnMouseMove is never passed.
            get { return (EffectiveSliderWidth/(mMax - mMin)); }
        }

        /// <summary>
        ///     滑块状态
        /// </summary>
        private ButtonStatus SliderStatus { get; set; }

        /// <summary>
        ///     滑动块颜色
        /// </summary>
        private Color SliderColor {
            get { return GetColorFromStatus(SliderStatus); }
        }

        /// <summary>
        ///     设置控件各个部分的状态
        /// </summary>
        private ButtonStatus CurrentButtonStatus {
            set {
                // This setter can only be written. The given status goes to the one part under the
                // cursor and every other part is reset to Default. Disabled overrides this and
                // marks all four parts Dsiable.
                if (!Enabled) {
                    BarStatus = SliderStatus = PlusStatus = MinusStatus = ButtonStatus.Dsiable;
                    Invalidate();
                    return;
                }
                // The cursor comes from Cursor.Position rather than event coordinates, so callers
                // with no location, such as OnMouseEnter, work too. The order decides overlaps:
                // the knob is tested before the bar it sits on. These branches only store statuses
                // and leave the repaint to the caller.
                if (MinusRectF.Contains(PointToClient(Cursor.Position))) {
                    MinusStatus = value;
                    BarStatus = SliderStatus = PlusStatus = ButtonStatus.Default;
                } else if (PlusRectF.Contains(PointToClient(Cursor.Position))) {
                    PlusStatus = value;
                    BarStatus = SliderStatus = MinusStatus = ButtonStatus.Default;
                } else if (SliderRectF.Contains(PointToClient(Cursor.Position))) {
                    SliderStatus = value;
                    BarStatus = PlusStatus = MinusStatus = ButtonStatus.Default;
                } else if (BarRectF.Contains(PointToClient(Cursor.Position))) {
                    BarStatus = value;
                    SliderStatus = PlusStatus = MinusStatus = ButtonStatus.Default;
                } else {
                    BarStatus = SliderStatus = PlusStatus = MinusStatus = ButtonStatus.Default;
                }
            }
        }

        /// <summary>
        ///     默认的背景色
        /// </summary>
        private Color DefaultColor {
            get {
                var c = BackColor;
                //如果没有锁定颜色，则使用背景色的反色
                if (!mLockBarColor) {
                    // Recomputed on each read, so a change of BackColor or LockBarColor shows at
                    // the next paint.
                    c = Utility.Util.InvertColor(BackColor);
                }
                return c;
            }
        }

        /// <summary>
        ///     鼠标X位置
        /// </summary>
        private int MouseX { get; set; }

        /// <summary>
        ///     当前光标表示的值
        /// </summary>
        private int MouseValue {
            get {
                //鼠标相对于起点的尝试占有效宽度的比例 ×（最大值－最小值） ＋最小值 == 鼠标表示的值
                //当前坐标
                var endX = PointToClient(Cursor.Position).X;

                //相对于起点的位移
                var offset = endX - (int)BarRectF.X;
                //总长度
                var total = mMax - mMin;
                
                // The int product is divided by a float and truncated toward zero before the
                // clamp. Example: bar X 32.33 cut to 32 and the cursor at 110 give offset 78, and
                // 78 × 10 / 155.33 + 0 = 5.02, so the result is 5.
                var val = (int)((offset*total)/EffectiveSliderWidth + mMin);
                //限定范围
                val = Math.Min(mMax, Math.Max(mMin, val));

                return val;
            }
        }

        /// <summary>
        ///     是否正按下滑动块
        /// </summary>
        private bool Dragging { get; set; }

        /// <summary>
        ///     toolTip显示的位置
        /// </summary>
        private Point ToolTipPoint { get; set; }

        #endregion

        #region 绘制

        /// <summary>
        /// The drawing order sets the stacking: the bar first, then both buttons, and the knob last
        /// so it covers the bar.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

            DrawBar(e.Graphics, BarColor);
            DrawMinusButton(e.Graphics, MinusColor);
            DrawPlusButton(e.Graphics, PlusColor);
            DrawSliderButton(e.Graphics, SliderColor);
        }

        /// <summary>
        ///     底部滚动条
        /// </summary>
        /// <param name="g"></param>
        /// <param name="c"></param>
        private void DrawBar(Graphics g, Color c) {
            // Skipped when the bar is narrower than the knob, which happens at very small widths.
            if (BarRectF.Width < SliderRectF.Width) return;
            var rectF = BarRectF;
            // An angle of −90° runs the gradient vertically, and the triangular blend with focus
            // 0.5 puts ColorLinear2 across the middle and ColorLinear1 at the top and bottom
            // edges.
            var brush = new LinearGradientBrush(rectF, ColorLinear1, ColorLinear2, -90);
            brush.SetBlendTriangularShape(0.5f, 1.0f);
            Util.FillRectangle(g, BarRectF, rectF.Height, brush);
            brush.Dispose();
            brush = null;
        }

        /// <summary>
        ///     最小值
        /// </summary>
        /// <param name="g"></param>
        /// <param name="c"></param>
        private void DrawMinusButton(Graphics g, Color c) {
            if (!mShowPlusMinusButton) return;
            var brushRect = MinusRectF;
            // A circle filled with the same vertical gradient as the bar; only the stroke uses the
            // status color, inverted.
            var brush = new LinearGradientBrush(brushRect, ColorLinear1, ColorLinear2, -90);
            brush.SetBlendTriangularShape(0.5f, 1.0f);
            g.FillEllipse(brush, brushRect);
            brush.Dispose();
            brush = null;

            var pen = new Pen(Util.InvertColor(c));
            // The stroke is half the bar height, 2.3 px at Height 23. The minus line runs at half
            // height from the square's X + 5 to Width − 4, so 5 to 18 for a 22 px button.
            pen.Width = BarRectF.Height/2;
            g.DrawLine(pen, new PointF(brushRect.X + 3 + ButtonLineGap, brushRect.Height/2),
                       new PointF(brushRect.Width - 2 - ButtonLineGap, brushRect.Height/2));
            pen.Dispose();
            pen = null;
        }

        /// <summary>
        ///     最大值
        /// </summary>
        /// <param name="g"></param>
        /// <param name="c"></param>
        private void DrawPlusButton(Graphics g, Color c) {
            if (!mShowPlusMinusButton) return;

            var brushRect = PlusRectF;
            var brush = new LinearGradientBrush(brushRect, ColorLinear1, ColorLinear2, -90);
            brush.SetBlendTriangularShape(0.5f, 1.0f);
            g.FillEllipse(brush, brushRect);
            brush.Dispose();
            brush = null;

            var pen = new Pen(Util.InvertColor(c));
            pen.Width = BarRectF.Height/2;
            // The horizontal stroke runs from the square's X + 5 to Width − 4, and the vertical
            // stroke sits at the square's center X from Y 5 to Height − 4. Example for 219 × 23:
            // 202 to 215 across, and at X 208 from 5 to 18 down.
            g.DrawLine(pen, new PointF(brushRect.X + 3 + ButtonLineGap, brushRect.Height/2),
                       new PointF(Width - 2 - ButtonLineGap, brushRect.Height/2));
            g.DrawLine(pen, new PointF(Width - brushRect.Width/2, brushRect.Y + 3 + ButtonLineGap),
                       new PointF(Width - brushRect.Width/2, brushRect.Height - 2 - ButtonLineGap));
            pen.Dispose();
            pen = null;
        }

        /// <summary>
        ///     滑动条
        /// </summary>
        /// <param name="g"></param>
        /// <param name="c"></param>
        private void DrawSliderButton(Graphics g, Color c) {
            // The gradient runs left to right, and SetBlendTriangularShape(0.5) puts ColorLinear2
            // at the knob's center. When the control is disabled, both colors become
            // Util.DisableColor, so the knob is flat.
            var brush = new LinearGradientBrush(SliderRectF, ColorLinear1, ColorLinear2, LinearGradientMode.Horizontal);
            brush.SetBlendTriangularShape(0.5f);
            if (!Enabled) {
                brush.LinearColors = new Color[] { Util.DisableColor, Util.DisableColor };
            }
            g.FillEllipse(brush, SliderRectF);
            brush.Dispose();
            brush = null;
        }

        /// <summary>
        ///     根据状态获取颜色
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        private Color GetColorFromStatus(ButtonStatus status) {
            // Over and Selected_Down use fixed hover and press colors, and Default uses
            // DefaultColor. Any status without a case also falls back to DefaultColor through the
            // starting value.
            var result = DefaultColor;
            switch (status) {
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
            }
            return result;
        }


        #region OnMouse* Event

        /// <summary>
        ///     鼠标进入，状态设置为Over
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseEnter(EventArgs e) {
            base.OnMouseEnter(e);
            // The cursor is already inside, so the setter marks whichever part lies under it as
            // Over.
            CurrentButtonStatus = ButtonStatus.Over;
            Invalidate();
        }

        /// <summary>
        ///     鼠标移动
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);
            // Only a horizontal move during a drag can change the value. A move with the same X is
            // ignored, and only a move without a drag is a hover.
            if (Dragging && MouseX != e.X) {
                // offset is the cursor's distance from the knob center, SliderRectF.X plus half
                // the knob width. Example: with a 15.53 px step, moving 8 px from the center
                // passes the half-step threshold of 7.77 and sets Value from the cursor; 7 px does
                // not.
                SliderStatus = ButtonStatus.Selected_Down;
                //距离起点位置
                var offset = e.X - SliderRectF.X - SliderWidth/2;
                //多少长度代表当前值
                var stepWidth = StepWidth;
                //移动距离需要达到步长的一半 才更改值，否则不更改值
                if (Math.Abs(offset) > stepWidth/2) {
                    Value = MouseValue;
                }
                // Records this X so a following event with the same X is skipped.
                MouseX = e.X;
            } else if (!Dragging) {
                CurrentButtonStatus = ButtonStatus.Over;
                if (BarRectF.Contains(e.Location)) {
                    var x = e.X;
                    // The tooltip goes 30 px below the cursor. ToolTipPoint holds the last
                    // position, so the tip is shown again only when the pointer moves within the
                    // bar.
                    var y = e.Y + 30;

                    if ((ToolTipPoint.X != x || ToolTipPoint.Y != y) && ShowToolTip) {
                        var mouseValue = MouseValue;
                        ShowToolTipText(mouseValue.ToString(), x, y);
                        ToolTipPoint = new Point(x, y);
                    }
                } else {
                    // Outside the bar the tip is switched off. ToolTipPoint keeps its value, so
                    // coming back to that exact point shows nothing until the pointer moves.
                    mTip.Active = false;
                }
                Invalidate();
            }
        }

        /// <summary>
        ///     显示提示信息
        /// </summary>
        /// <param name="val"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        private void ShowToolTipText(string val, int x, int y) {
            mTip.Active = true;
            var sb = new System.Text.StringBuilder(100);
            sb.AppendFormat("{0} ← {1} → {2}", mMin, val, mMax);
            // Example text with Min 0, Max 10 and the cursor over 5: "0 ← 5 → 10".
            mTip.Text = sb.ToString();
            mTip.Show(sb.ToString(), this, x, y);
        }

        /// <summary>
        ///     鼠标按下
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e) {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            // Taking focus and hiding the tip happen before the hit test; the status set next
            // marks the pressed part Selected_Down.
            Focus();
            mTip.Active = false;
            CurrentButtonStatus = ButtonStatus.Selected_Down;
            // MouseX starts at the press X, so a drag acts only after the pointer moves
            // horizontally.
            MouseX = e.X;
            if (MinusRectF.Contains(e.Location)) {
                // The buttons step by one. At either end the clamp in Value leaves the value
                // unchanged and raises no event.
                Value -= 1;
            } else if (PlusRectF.Contains(e.Location)) {
                Value += 1;
            } else if (SliderRectF.Contains(e.Location)) {
                // Pressing the knob only starts a drag, and the value stays until the pointer
                // moves. Because the knob is tested first, pressing it does not jump the value as
                // a bar click would.
                Dragging = true;
            } else if (BarRectF.Contains(e.Location)) {
                /*
                (当前位置－滑动后的起点)／总宽度 * 总长度 ＋最小值 == 当前位置表示的值
                比例 = 鼠标相对于起点的位置  /  有效宽度
                比例 *（最大值－最小值） ＋最小值
                */
                Value = MouseValue;
            } else {
                // A press outside every part still repaints, so the new status shows.
                Invalidate();
            }
        }

        /// <summary>
        ///     鼠标释放
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e) {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left) return;
            // Ends any drag, and the part under the cursor returns to Over.
            Dragging = false;
            CurrentButtonStatus = ButtonStatus.Over;
            Invalidate();
        }

        /// <summary>
        ///     鼠标离开状态还原
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e) {
            base.OnMouseLeave(e);
            // Hides the tip and sets every part to Default.
            mTip.Active = false;
            CurrentButtonStatus = ButtonStatus.Default;
            Invalidate();
        }

        /// <summary>
        ///     不可用状态改变颜色 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnabledChanged(EventArgs e) {
            base.OnEnabledChanged(e);
            // When disabled, the setter ignores the value and marks all parts Dsiable; when
            // enabled again, Default clears them.
            CurrentButtonStatus = Enabled ? ButtonStatus.Default : ButtonStatus.Dsiable;
            Invalidate();
        }

        #endregion

        #endregion
    }
}
