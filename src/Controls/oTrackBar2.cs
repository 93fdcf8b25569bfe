/*
 * Implements a horizontal WinForms track-bar control. It keeps an integer Value within Min..Max
 * and draws a thin gradient bar, optional minus and plus triangle buttons at the two ends, and a
 * slider placed at Percent of the bar's width. The private rectangle properties recompute all
 * geometry from Width and Height on each read, and both OnPaint and the mouse handlers use them,
 * so painting and hit-testing share one layout. The mouse handlers set a ButtonStatus for each
 * part through CurrentButtonStatus, and the gradient colour getters read those statuses, so a
 * state change shows on the next repaint. Setting Value clamps it, requests a repaint and raises
 * TrackValueChaned, and hovering over the bar shows a tooltip with the value under the pointer.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using zalsaTec.Utility;
using System.Drawing.Drawing2D;
using zalsaTec.Utility.Enum;

namespace zalsaTec.Controls
{
    /// <summary>
    /// Track bar with its own painting. The designer icon is borrowed from TrackBar, and
    /// TrackValueChaned is the default event that a designer double-click wires up.
    /// </summary>
    [ToolboxBitmap(typeof(TrackBar))]
    [DefaultEvent("TrackValueChaned")]
    public class oTrackBar2 : ControlEx
    {
        public oTrackBar2() : base()
        {
            // Transparent back colours are allowed, and drawing is double-buffered so the repeated
            // Invalidate calls during hover and drag repaint without flicker.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // The defaults must be in place before first paint, and the tooltip object must exist
            // before the ForeColor or Font setters run, because those setters forward to it.
            InitMembers();
        }

        private bool mLockBarColor;
        private bool mShowPlusMinusButton;
        private int mMin;
        private int mMax;
        private int mValue;

        private ToolTipEx mTip;
        private bool mShowCircleFrame;
        private Color mBarColorLinear1;
        private Color mBarColorLinear2;
        private float mBarColorLinearAngle;
        private float mBarColorLinearFocus;
        private float mBarColorLinearScale;
        private Color mMinColorLinear1;
        private Color mMinColorLinear2;
        private float mMinColorLinearAngle;
        private float mMinColorLinearFocus;
        private float mMinColorLinearScale;
        private Color mPlusColorLinear1;
        private Color mPlusColorLinear2;
        private float mPlusColorLinearAngle;
        private float mPlusColorLinearFocus;
        private float mPlusColorLinearScale;
        private Color mSliderButtonColorLinear1;
        private Color mSliderButtonColorLinear2;
        private float mSliderButtonColorLinearAngle;
        private float mSliderButtonColorLinearFocus;
        private float mSliderButtonColorLinearScale;

        /// <summary>
        /// 初始化成员变量
        /// </summary>
        private void InitMembers()
        {
            // The values set here match the DefaultValue attributes on the matching properties
            // (false/true/true, White and Black gradients at angle -90 with focus 0.5 and scale 1,
            // range 0..10 with Value 0). This lets the designer treat them as defaults and skip
            // serialising them.
            mLockBarColor = false;
            mShowPlusMinusButton = true;
            mShowCircleFrame = true;

            mBarColorLinear1 = Color.White;
            mBarColorLinear2 = Color.Black;
            mBarColorLinearAngle = -90;
            mBarColorLinearFocus = 0.5f;
            mBarColorLinearScale = 1.0f;

            mMinColorLinear1 = Color.White;
            mMinColorLinear2 = Color.Black;
            mMinColorLinearAngle = -90;
            mMinColorLinearFocus = 0.5f;
            mMinColorLinearScale = 1.0f;

            mPlusColorLinear1 = Color.White;
            mPlusColorLinear2 = Color.Black;
            mPlusColorLinearAngle = -90;
            mPlusColorLinearFocus = 0.5f;
            mPlusColorLinearScale = 1.0f;

            mSliderButtonColorLinear1 = Color.White;
            mSliderButtonColorLinear2 = Color.Black;
            mSliderButtonColorLinearAngle = -90;
            mSliderButtonColorLinearFocus = 0.5f;
            mSliderButtonColorLinearScale = 1.0f;

            // The range starts as 0..10 with Value at Min, which keeps the invariant Min <= Value
            // <= Max that the Value setter and Percent rely on.
            mMin = 0;
            mMax = 10;
            mValue = 0;
            mTip = new ToolTipEx();

            ShowToolTip = true;
        }

        /// <summary>
        /// 控件加载后，设置控件初始属性信息
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHandleCreated(EventArgs e)
        {
            // The minimum size is applied once the window handle exists, before the base handler
            // runs. This keeps the control from shrinking below 100x20, which would leave too
            // little room for the buttons, bar and slider.
            MinimumSize = new Size(100, 20);
            base.OnHandleCreated(e);
        }

        #region 属性

        /// <summary>
        /// 获取或设置是否显示增减值按钮的外圈轮廓;
        /// true：显示，false：不显示；
        /// includeProperty:true;
        /// </summary>
        [Category("Custom")]
        [Description("是否显示三角按钮外圆框")]
        [DefaultValue(true)]
        public bool ShowCircleFrame
        {
            get { return mShowCircleFrame; }
            set
            {
                mShowCircleFrame = value;
                // Only a repaint is needed, because FillTriangle and the two button drawers read
                // mShowCircleFrame on every paint.
                this.Invalidate();
            }
        }

        /// <summary>
        /// 获取或设置是否锁定滚动条颜色
        /// includeProperty:true;
        /// </summary>
        [Category("Custom")]
        [Description("是否锁定滚动条颜色；如果锁定，则使用BackColor属性指定的颜色;否则滚动条颜色BackColor的反色。")]
        [DefaultValue(false)]
        public bool LockBarColor
        {
            get { return mLockBarColor; }
            set
            {
                mLockBarColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 获取或设置滚动条颜色
        /// includeProperty = true
        /// </summary>
        [Category("Custom")]
        [Description("滚动条颜色")]
        [DefaultValue(typeof(Color), "White")]
        public new Color BackColor
        {
            // Hides the base BackColor with "new", so a set through this type also requests a
            // repaint; a set through a Control reference goes straight to the base property
            // without that Invalidate.
            get { return base.BackColor; }
            set { base.BackColor = value; Invalidate(); }
        }

        /// <summary>
        /// 滑动条渐变颜色1
        /// </summary>
        [Category("Custom")]
        [Description("滑动条渐变颜色1")]
        [DefaultValue(typeof(Color), "White")]
        public Color BarColorLinear1
        {
            // The getter returns the stored colour adjusted for BarStatus (DisableColor while the
            // control is disabled), while the setter compares against and stores the raw field;
            // the value read back can differ from the value written.
            get { return GetLinearColor1FromStatus(mBarColorLinear1, BarStatus); }
            set
            {
                if (mBarColorLinear1 != value)
                {
                    mBarColorLinear1 = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 滑动条渐变颜色2
        /// </summary>
        [Category("Custom")]
        [Description("滑动条渐变颜色2")]
        [DefaultValue(typeof(Color), "Black")]
        public Color BarColorLinear2
        {
            // Unlike colour 1, the second gradient stop also changes on hover (PaleVioletRed) and
            // press (Red), so the bar's highlight shows through this getter.
            get { return GetLinearColor2FromStatus(mBarColorLinear2, BarStatus); }
            set
            {
                if (mBarColorLinear2 != value)
                {
                    mBarColorLinear2 = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 滑动条渐变色
        /// </summary>
        [Category("Custom")]
        [Description("滑动条渐变色角度")]
        [DefaultValue(-90.0f)]
        public float BarColorLinearAngle
        {
            // Angle in degrees handed to the LinearGradientBrush constructor in DrawBar; the
            // default -90 runs the gradient vertically across the thin bar.
            get { return mBarColorLinearAngle; }
            set
            {
                if (mBarColorLinearAngle != value)
                {
                    mBarColorLinearAngle = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 滑动条渐变色焦点
        /// </summary>
        [Category("Custom")]
        [Description("滑动条渐变色焦点")]
        [DefaultValue(0.5f)]
        public float BarColorLinearFocus
        {
            // Passed as the focus argument of SetBlendTriangularShape in DrawBar: the position,
            // from 0 to 1 along the gradient, where the blend peaks at the end colour.
            get { return mBarColorLinearFocus; }
            set
            {
                if (mBarColorLinearFocus != value)
                {
                    mBarColorLinearFocus = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 滑动条渐变色比例
        /// </summary>
        [Category("Custom")]
        [Description("滑动条渐变色比例")]
        [DefaultValue(1.0f)]
        public float BarColorLinearScale
        {
            // Passed as the scale argument of SetBlendTriangularShape in DrawBar: how much of the
            // end colour is reached at the focus point, from 0 to 1.
            get { return mBarColorLinearScale; }
            set
            {
                if (mBarColorLinearScale != value)
                {
                    mBarColorLinearScale = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 获取或设置最小按钮渐变色1
        /// </summary>
        [Category("Custom")]
        [Description("最小按钮渐变色1")]
        [DefaultValue(typeof(Color), "White")]
        public Color MinColorLinear1
        {
            // Reads through MinusStatus, so the minus button's first stop changes only when the
            // control is disabled.
            get { return GetLinearColor1FromStatus(mMinColorLinear1, MinusStatus); }
            set
            {
                if (mMinColorLinear1 != value)
                {
                    mMinColorLinear1 = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 获取或设置最小按钮渐变色2
        /// </summary>
        [Category("Custom")]
        [Description("最小按钮渐变色2")]
        [DefaultValue(typeof(Color), "Black")]
        public Color MinColorLinear2
        {
            get { return GetLinearColor2FromStatus(mMinColorLinear2, MinusStatus); }
            set
            {
                if (mMinColorLinear2 != value)
                {
                    mMinColorLinear2 = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 获取或设置渐变色角度
        /// </summary>
        [Category("Custom")]
        [Description("最小按钮渐变色角度")]
        [DefaultValue(-90.0f)]
        public float MinColorLinearAngle
        {
            get { return mMinColorLinearAngle; }
            set
            {
                if (mMinColorLinearAngle != value)
                {
                    mMinColorLinearAngle = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 获取或设置渐变色焦点
        /// </summary>
        [Category("Custom")]
        [Description("最小按钮渐变色焦点")]
        [DefaultValue(0.5f)]
        public float MinColorLinearFocus
        {
            get { return mMinColorLinearFocus; }
            set
            {
                if (mMinColorLinearFocus != value)
                {
                    mMinColorLinearFocus = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 获取或设置渐变色比例
        /// </summary>
        [Category("Custom")]
        [Description("最小按钮渐变色比例")]
        [DefaultValue(1.0f)]
        public float MinColorLinearScale
        {
            get { return mMinColorLinearScale; }
            set
            {
                if (mMinColorLinearScale != value)
                {
                    mMinColorLinearScale = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 获取或设置最大按钮渐变色1
        /// </summary>
        [Category("Custom")]
        [Description("最大按钮渐变色1")]
        [DefaultValue(typeof(Color), "White")]
        public Color PlusColorLinear1
        {
            // Reads through PlusStatus; its second stop (PlusColorLinear2) is the one that shows
            // hover and press colours.
            get { return GetLinearColor1FromStatus(mPlusColorLinear1, PlusStatus); }
            set
            {
                if (mPlusColorLinear1 != value)
                {
                    mPlusColorLinear1 = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 获取或设置最大按钮渐变色2
        /// </summary>
        [Category("Custom")]
        [Description("最大按钮渐变色2")]
        [DefaultValue(typeof(Color), "Black")]
        public Color PlusColorLinear2
        {
            get { return GetLinearColor2FromStatus(mPlusColorLinear2, PlusStatus); }
            set
            {
                if (mPlusColorLinear2 != value)
                {
                    mPlusColorLinear2 = value;
                    Invalidate();
                }
            }
        }


        /// <summary>
        /// 获取或设置渐变色角度
        /// </summary>
        [Category("Custom")]
        [Description("最大按钮渐变色角度")]
        [DefaultValue(-90.0f)]
        public float PlusColorLinearAngle
        {
            get { return mPlusColorLinearAngle; }
            set
            {
                if (mPlusColorLinearAngle != value)
                {
                    mPlusColorLinearAngle = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 获取或设置渐变色焦点
        /// </summary>
        [Category("Custom")]
        [Description("最大按钮渐变色焦点")]
        [DefaultValue(0.5f)]
        public float PlusColorLinearFocus
        {
            get { return mPlusColorLinearFocus; }
            set
            {
                if (mPlusColorLinearFocus != value)
                {
                    mPlusColorLinearFocus = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 获取或设置渐变色比例
        /// </summary>
        [Category("Custom")]
        [Description("最大按钮渐变色比例")]
        [DefaultValue(1.0f)]
        public float PlusColorLinearScale
        {
            get { return mPlusColorLinearScale; }
            set
            {
                if (mPlusColorLinearScale != value)
                {
                    mPlusColorLinearScale = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 滑动按钮渐变颜色1
        /// </summary>
        [Category("Custom")]
        [Description("滑动器渐变颜色1")]
        [DefaultValue(typeof(Color), "White")]
        public Color SliderButtonColorLinear1
        {
            // The slider's colours follow SliderStatus, which OnMouseMove sets to Selected_Down
            // directly while dragging.
            get { return GetLinearColor1FromStatus(mSliderButtonColorLinear1, SliderStatus); }
            set
            {
                if (mSliderButtonColorLinear1 != value)
                {
                    mSliderButtonColorLinear1 = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 滑动按钮渐变颜色2
        /// </summary>
        [Category("Custom")]
        [Description("滑动器渐变颜色2")]
        [DefaultValue(typeof(Color), "Black")]
        public Color SliderButtonColorLinear2
        {
            get { return GetLinearColor2FromStatus(mSliderButtonColorLinear2, SliderStatus); }
            set
            {
                if (mSliderButtonColorLinear2 != value)
                {
                    mSliderButtonColorLinear2 = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 滑动器颜色渐变色
        /// </summary>
        [Category("Custom")]
        [Description("滑动器渐变色角度")]
        [DefaultValue(-90.0f)]
        public float SliderButtonColorLinearAngle
        {
            get { return mSliderButtonColorLinearAngle; }
            set
            {
                if (mSliderButtonColorLinearAngle != value)
                {
                    mSliderButtonColorLinearAngle = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 滑动器颜色渐变色焦点
        /// </summary>
        [Category("Custom")]
        [Description("滑动器渐变色焦点")]
        [DefaultValue(0.5f)]
        public float SliderButtonColorLinearFocus
        {
            get { return mSliderButtonColorLinearFocus; }
            set
            {
                if (mSliderButtonColorLinearFocus != value)
                {
                    mSliderButtonColorLinearFocus = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 滑动器颜色渐变色比例
        /// </summary>
        [Category("Custom")]
        [Description("滑动器渐变色比例")]
        [DefaultValue(1.0f)]
        public float SliderButtonColorLinearScale
        {
            get { return mSliderButtonColorLinearScale; }
            set
            {
                if (mSliderButtonColorLinearScale != value)
                {
                    mSliderButtonColorLinearScale = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 前景色 tool tip前景色 includeProperty = true
        /// </summary>
        [Category("Custom")]
        [Description(" 前景色tool tip前景色")]
        [DefaultValue(typeof(Color), "White")]
        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set
            {
                // The tooltip receives the same colour so its text matches the control; mTip is
                // dereferenced here and must already exist.
                base.ForeColor = value;
                mTip.ForeColor = value;
            }
        }

        /// <summary>
        /// 是否显示增减值按钮;
        /// 显示 =  true
        /// 不显示 = false;
        /// </summary>
        [Category("Custom")]
        [Description("是否显示减小增加按钮")]
        [DefaultValue(true)]
        public bool ShowPlusMinusButton
        {
            get { return mShowPlusMinusButton; }
            set
            {
                // Toggling the buttons changes MinusRectF, PlusRectF and therefore BarRectF and
                // SliderRectF, so the whole layout moves on the next paint.
                mShowPlusMinusButton = value;
                Invalidate();
            }
        }
        /// <summary>
        /// 是否显示滚动条当前值提示
        /// </summary>
        [Category("Custom")]
        [Description("是否显示提示信息；如果为true，当鼠标停在滚动条时，将显示鼠标当前值，最大最小值")]
        [DefaultValue(true)]
        public bool ShowToolTip { get; set; }

        /// <summary>
        /// 获取或设置滚动条最小值 includeProperty = true
        /// </summary>
        [Category("Custom")]
        [Description("获取或设置最小值")]
        [DefaultValue(0)]
        public int Min
        {
            get { return mMin; }
            set
            {
                if (mMin != value)
                {
                    mMin = value;
                    // Raising Min above the current Value pulls the field up directly, bypassing
                    // the Value setter, so TrackValueChaned is not raised for this change.
                    if (mValue < value) mValue = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 获取或设置滚动条最大值 includeProperty = true
        /// </summary>
        [Category("Custom")]
        [Description("获取或设置最大值")]
        [DefaultValue(10)]
        public int Max
        {
            get { return mMax; }
            set
            {
                if (mMax != value)
                {
                    mMax = value;
                    // Lowering Max below the current Value pulls the field down directly, also
                    // without raising TrackValueChaned.
                    if (mValue > value) mValue = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 获取或设置滚动条当前值 int是类型 includeProperty = true
        /// </summary>
        [Category("Custom")]
        [Description("获取或设置当前值:int类型")]
        [DefaultValue(0)]
        public int Value
        {
            get { return mValue; }
            set
            {
                // The value is clamped to Min..Max before it is compared and stored, and listeners
                // are told after the repaint request.
                value = Math.Max(mMin, Math.Min(mMax, value));
                if (mValue != value)
                {
                    // The event fires only when the clamped value differs from the old one, so
                    // setting Value beyond Max while it already equals Max raises nothing.
                    mValue = value;
                    Invalidate();

                    if (TrackValueChaned != null)
                    {
                        // Handlers receive a null EventArgs, not EventArgs.Empty.
                        TrackValueChaned(this, null);
                    }
                }
            }
        }

        /// <summary>
        /// 获取或设置滚动条当前值 string是类型 includeProperty = false 不能包含在属性表中
        /// </summary>
        [Category("Custom")]
        [Description("获取或设置当前值:string类型")]
        [DefaultValue("1")]
        public string ValueText
        {
            get { return mValue.ToString(); }
            set
            {
                // Text that does not parse as an int is ignored silently. A parsed number goes
                // through Value, so it is clamped and may raise TrackValueChaned; for example,
                // "25" with Max 10 yields Value 10.
                if (ValueText != value)
                {
                    int newValue = 0;
                    Boolean flag = int.TryParse(value, out newValue);
                    if (flag)
                    {
                        Value = newValue;
                    }
                }
            }
        }

        /// <summary>
        /// 获取或设置滚动条当前值占总值的比例（浮点数）
        /// includeProperty = true
        /// </summary>
        [Category("Custom")]
        [Description(" 获取或设置当前值占总值的比例")]
        [DefaultValue(0)]
        public float Percent
        {
            get
            {
                // When Min equals Max, Value is also Min, and the fraction is 0.
                if (mMax == mMin) return 0;
                // Worked example: Min 0, Max 10, Value 5 gives 5 / 10 = 0.5; Min 2, Max 12, Value
                // 7 gives the same 0.5.
                float per = (float)(Value - mMin) / (mMax - mMin);
                return per;
            }
            set
            {
                if (this.Percent != value)
                {
                    // The fraction maps back to the range and is truncated toward zero before Min
                    // is added: with Min 0 and Max 10, 0.55 gives (int)5.5 = 5. Value then clamps
                    // anything outside 0..1.
                    Value = (int)((mMax - (float)mMin) * value) + mMin;
                }
            }
        }

        /// <summary>
        /// 获取或设置字体 includeProperty = true
        /// </summary>
        public override Font Font
        {
            get { return base.Font; }
            set
            {
                // The tooltip font follows the control font so the hover text matches; like
                // ForeColor, this needs mTip to exist.
                base.Font = value;
                mTip.Font = value;
            }
        }

        #endregion

        #region 事件定义

        /// <summary>
        /// 滑动值改变后发生
        /// </summary>
        [Category("Custom")]
        [Description("滑动值改变后发生")]
        public event EventHandler TrackValueChaned;

        #endregion

        #region 私有属性计算

        private float SliderWidth
        {
            get
            {
                // The slider's size unit is one third of the square button side (Height - 1). The
                // side is the same whether or not the buttons are shown: with Height 21, the side
                // is 20 and this returns about 6.667.
                RectangleF r = new RectangleF(0, 0, 0, 0);
                if (ShowPlusMinusButton) { r = MinusRectF; }
                else { r.Width = r.Height = Height - 1; }
                return r.Width / 3.0f;
            }
        }

        private float ButtonGap
        {
            // Adds half a slider width plus 2 pixels between each button and the bar. With Height
            // 21 the gap is about 5.333, more than the slider's half width of about 2.222, so a
            // slider at either end stays off the buttons.
            get { return SliderWidth / 2.0f + 2; }
        }

        private float ButtonLineGap
        {
            get { return 2.0f; }
        }

        #region 最小值按钮

        private RectangleF MinusRectF
        {
            get
            {
                // The square side is Height - 1 at the control's top-left. When the buttons are
                // hidden the rectangle stays empty, and RectangleF.Contains is false for every
                // point in an empty rectangle, so hit tests pass it by.
                RectangleF r = new RectangleF(0, 0, 0, 0);
                if (mShowPlusMinusButton) { r.Width = r.Height = Height - 1; }
                return r;
            }
        }

        private ButtonStatus MinusStatus { get; set; }

        private Color MinusColor
        {
            get
            {
                return GetColorFromStatus(MinusStatus);
            }
        }
        #endregion
        private RectangleF BarRectF
        {
            get
            {
                float w = Width;
                float h = Height;
                // The bar is 20% of the control height and centred vertically; it starts after the
                // minus button and gap and leaves equal room for the plus side. Worked example:
                // Width 200, Height 21 gives X = 20 + 5.333 + 1 = 26.333, Y = 10.5 - 2.1 = 8.4,
                // width = 200 - 40 - 10.667 - 1 = 148.333, height 4.2.
                float hbar = h * 0.2f;

                RectangleF rbar = new RectangleF(MinusRectF.Width + ButtonGap + 1.0f, (h / 2.0f) - (hbar / 2.0f),
                    (w - MinusRectF.Width * 2 - (ButtonGap) * 2 - 1), hbar);
                return rbar;
            }
        }

        #region 滚动条所有值占一格的的宽度

        private ButtonStatus BarStatus { get; set; }

        private Color BarColor
        {
            get
            {
                return GetColorFromStatus(BarStatus);
            }
        }
        #endregion

        #region 最大值按钮
        private RectangleF PlusRectF
        {
            get
            {
                RectangleF r;
                // Mirrors the minus square to the right edge, e.g. X = 200 - 20 = 180. With the
                // buttons hidden, X is not moved and the empty rectangle stays at the origin.
                r = MinusRectF;
                if (mShowPlusMinusButton)
                    r.X = Width - r.Width;
                return r;
            }
        }

        private ButtonStatus PlusStatus { get; set; }

        private Color PlusColor
        {
            get
            {
                return GetColorFromStatus(PlusStatus);
            }
        }
        #endregion

        private float EffectiveSliderWidth
        {
            // The bar width is the travel length over which Percent 0..1 is mapped.
            get { return BarRectF.Width; }
        }

        #region 滑动器
        private RectangleF SliderRectF
        {
            get
            {
                // The slider keeps the full button height but is two thirds of SliderWidth wide
                // (about 4.444 for Height 21). It is centred on the bar's left end at Percent 0
                // and shifted right by Percent of the bar width.
                float sl = 1f;
                RectangleF r = new RectangleF(0, 0, 0, 0);
                if (ShowPlusMinusButton) //如果显示增减按钮
                {
                    r = MinusRectF;
                }
                else //如果不显示增减按钮
                {
                    r.Width = r.Height = Height - 1;
                }
                RectangleF rslider = r;
                rslider.Width = SliderWidth * 2 / 3.0f;
                rslider.X = BarRectF.X - rslider.Width / 2;
                float d = EffectiveSliderWidth * this.Percent;
                // The offset is clamped to 0..bar width so the slider never leaves the bar's span.
                // With width 148.333 and Percent 0.5, d = 74.17 and the slider's X becomes 24.111
                // + 74.17 = 98.28.
                d = Math.Max(0, Math.Min(BarRectF.Width, d));
                // The base rectangle's Top is always 0 here, so the vertical offset is 1 and the
                // slider spans Y 1 to Height.
                rslider.Offset(d, rslider.Top + sl);
                return rslider;
            }
        }

        #endregion

        private float StepWidth
        {
            // Pixels of bar per unit of value, e.g. 148.333 / 10 = 14.83; OnMouseMove uses half of
            // this as the threshold for updating Value while dragging.
            get { return EffectiveSliderWidth / (mMax - mMin); }
        }

        private ButtonStatus SliderStatus { get; set; }

        private Color SliderColor
        {
            get
            {
                return GetColorFromStatus(SliderStatus);
            }
        }

        #region 按钮状态属性

        private ButtonStatus CurrentButtonStatus
        {
            set
            {
                // When disabled, every part is forced to Dsiable regardless of the requested
                // status, which makes the colour getters return Util.DisableColor.
                if (!Enabled)
                {
                    SliderStatus = BarStatus = MinusStatus = PlusStatus = ButtonStatus.Dsiable;
                    this.Invalidate();
                }
                else
                {
                    // Uses the live cursor position rather than event coordinates. The parts are
                    // tested in order: minus, plus, slider, then bar. The slider overlaps the bar
                    // and is taller, so testing it first sends a press on the slider to drag
                    // rather than jump. Only the part under the cursor takes the requested status,
                    // and every other part is reset to Default.
                    Point pt = PointToClient(Cursor.Position);
                    if (MinusRectF.Contains(pt))
                    {
                        MinusStatus = value;
                        SliderStatus = BarStatus = ButtonStatus.Default;
                        PlusStatus = ButtonStatus.Default;
                    }
                    else if (PlusRectF.Contains(pt))
                    {
                        PlusStatus = value;
                        SliderStatus = BarStatus = ButtonStatus.Default;
                        MinusStatus = ButtonStatus.Default;
                    }
                    else if (SliderRectF.Contains(pt))
                    {
                        SliderStatus = value;
                        BarStatus = ButtonStatus.Default;
                        PlusStatus = MinusStatus = ButtonStatus.Default;
                    }
                    else if (BarRectF.Contains(pt))
                    {
                        BarStatus = value;
                        SliderStatus = ButtonStatus.Default;
                        PlusStatus = MinusStatus = ButtonStatus.Default;
                    }
                    else
                    {
                        // The pointer is outside every part (for example after leaving the
                        // control), so all statuses fall back to Default.
                        SliderStatus = BarStatus = ButtonStatus.Default;
                        PlusStatus = MinusStatus = ButtonStatus.Default;
                    }
                }
            }
        }
        #endregion

        #endregion

        #region 颜色设置

        /// <summary>
        /// 获取默认颜色
        /// </summary>
        private Color DefaultColor
        {
            get
            {
                // Fallback for any status GetColorFromStatus does not list.
                return Color.White;
            }
        }

        #endregion

        /// <summary>
        /// X of the last pointer position handled while dragging; OnMouseDown seeds it so the first
        /// move can be compared.
        /// </summary>
        private int MouseX { get; set; }

        /// <summary>
        /// 鼠标位置代表的Value；不改变mValue的值
        /// </summary>
        private int MouseValue
        {
            get
            {
                // Reads Cursor.Position, not event coordinates, and does not change Value. Worked
                // example: pointer at X 100, bar X 26.333 truncated to 26, so x = 74; 74 * 10 /
                // 148.333 = 4.99, plus Min 0, truncated to 4. The result is then clamped to
                // Min..Max, so points left of or right of the bar give Min or Max.
                Point pt = this.PointToClient(Cursor.Position);
                int x = pt.X - (int)BarRectF.X;
                int total = mMax - mMin;
                int val = (int)(x * total / (EffectiveSliderWidth) + mMin);
                val = Math.Min(mMax, Math.Max(mMin, val));
                return val;
            }
        }

        /// <summary>
        /// 当鼠标左键点击并且移动时，标志可以滑动
        /// </summary>
        private Boolean Dragging { get; set; }

        /// <summary>
        /// Last position at which the tooltip was shown, so the tooltip is re-shown only when the
        /// pointer actually moves.
        /// </summary>
        private Point ToolTipPoint { get; set; }

        /// <summary>
        /// 绘制滚动条和按钮
        /// includeProperty = false
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Draw order matters: the bar goes first, so the buttons and the slider paint over it,
            // and the slider is drawn last, on top of the bar.
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

            DrawBar(e.Graphics, BarColor);
            DrawMinusButton(e.Graphics, MinusColor);
            DrawPlusButton(e.Graphics, PlusColor);
            DrawSliderButton(e.Graphics, SliderColor);
        }

        /// <summary>
        /// 绘制滚动条
        /// </summary>
        /// <param name="g"></param>
        /// <param name="c"></param>
        private void DrawBar(Graphics g, Color c)
        {
            // Nothing is drawn when the control is so narrow that the bar would be shorter than
            // the slider's width.
            if (BarRectF.Width < SliderRectF.Width) return;
            RectangleF r = BarRectF;
            // The brush is sized to the bar rectangle, so the gradient spans the bar's own bounds.
            // The bar rectangle, its height and the brush are handed to Util.FillRectangle, and
            // the brush is disposed afterwards because each paint creates a new one.
            LinearGradientBrush lb = new LinearGradientBrush(r, BarColorLinear1, BarColorLinear2, BarColorLinearAngle);
            lb.SetBlendTriangularShape(BarColorLinearFocus, BarColorLinearScale);
            Util.FillRectangle(g, BarRectF, r.Height, lb);

            lb.Dispose();
            lb = null;
        }

        /// <summary>
        /// 填充三角形
        /// </summary>
        /// <param name="g"></param>
        /// <param name="sb"></param>
        /// <param name="rect"></param>
        /// <param name="positive"></param>
        private void FillTriangle(Graphics g, Brush sb, RectangleF rect, bool positive)
        {
            // Positive means the plus button (apex up); otherwise the minus button (apex down).
            PointF[] parr = null;
            if (positive)
            {
                if (mShowCircleFrame)
                {
                    // With the circle frame shown, the triangle is inset to fit inside the ring,
                    // using a third of the half-width as the unit. For a 20x20 square, gap = 10 /
                    // 3 = 3.333, so the points are (10, 0), (3.333, 16.667) and (16.667, 16.667).
                    PointF p1 = new PointF((rect.Left + rect.Right) / 2, rect.Top);
                    float gap = (p1.X - rect.X) / 3;
                    PointF p2 = new PointF(rect.Left + gap, rect.Top + 5 * gap);
                    PointF p3 = new PointF(rect.Left + 5 * gap, rect.Top + 5 * gap);
                    parr = new PointF[] { p1, p2, p3 };
                }
                else
                {
                    // Without the frame, the triangle fills the whole square: apex at top centre,
                    // base along the bottom edge.
                    parr = new[]
                {
                    new PointF((rect.Left + rect.Right) / 2, rect.Top),
                    new PointF(rect.Left,rect.Bottom ),
                    new PointF(rect.Right, rect.Bottom),
                };
                }
            }
            else
            {
                if (mShowCircleFrame)
                {
                    // Mirror of the framed case with the apex at the bottom centre. For a 20x20
                    // square, the base sits at Bottom - 16.667 = 3.333.
                    PointF p1 = new PointF((rect.Left + rect.Right) / 2, rect.Bottom);
                    float gap = (p1.X - rect.X) / 3;
                    PointF p2 = new PointF(rect.Left + gap, rect.Bottom - 5 * gap);
                    PointF p3 = new PointF(rect.Left + 5 * gap, rect.Bottom - 5 * gap);
                    parr = new PointF[] { p1, p2, p3 };
                }
                else
                {
                    parr = new[]
                    {
                    new PointF(rect.Left,rect.Top ),
                    new PointF(rect.Right, rect.Top),
                    new PointF((rect.Left + rect.Right) / 2, rect.Bottom)
                };
                }
            }
            g.FillPolygon(sb, parr, FillMode.Winding);
        }

        private void DrawMinusButton(Graphics g, Color c)
        {
            // With the buttons hidden, nothing is drawn and MinusRectF is empty anyway.
            if (!mShowPlusMinusButton) return;
            RectangleF r = MinusRectF;


            // One gradient brush serves both the ring outline and the triangle fill, so both share
            // the status-dependent colours.
            LinearGradientBrush lb = new LinearGradientBrush(r, MinColorLinear1, MinColorLinear2,
                MinColorLinearAngle);
            lb.SetBlendTriangularShape(MinColorLinearFocus, MinColorLinearScale);

            if (mShowCircleFrame)
            {
                Pen p = new Pen(lb);
                RectangleF myr = r;
                // The ring is shrunk by one pixel on each side so the pen stroke stays inside the
                // button square instead of being clipped at the control edge.
                myr.Inflate(-1f, -1f);

                // This changes the smoothing mode on the shared Graphics, and the change remains
                // for the drawing that follows in the same paint.
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.DrawEllipse(p, myr);
                p.Dispose();
                p = null;
            }

            FillTriangle(g, lb, r, false);

            lb.Dispose();
            lb = null;
        }

        private void DrawPlusButton(Graphics g, Color c)
        {
            if (!mShowPlusMinusButton) return;
            RectangleF r = PlusRectF;

            // Same steps as DrawMinusButton but on the right-hand square, with the triangle
            // pointing up.
            LinearGradientBrush lb = new LinearGradientBrush(r, PlusColorLinear1, PlusColorLinear2, PlusColorLinearAngle);
            lb.SetBlendTriangularShape(PlusColorLinearFocus, PlusColorLinearScale);


            if (mShowCircleFrame)
            {
                Pen p = new Pen(lb);
                RectangleF myr = r;
                myr.Inflate(-1f, -1f);

                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.DrawEllipse(p, myr);
                p.Dispose();
                p = null;
            }

            FillTriangle(g, lb, r, true);

            lb.Dispose();
            lb = null;
        }

        private void DrawSliderButton(Graphics g, Color c)
        {
            RectangleF r = SliderRectF;

            // The slider uses its own gradient settings, and its rectangle, height and brush go to
            // Util.FillRectangle as the bar's do.
            LinearGradientBrush lb = new LinearGradientBrush(r, SliderButtonColorLinear1, SliderButtonColorLinear2, SliderButtonColorLinearAngle);
            lb.SetBlendTriangularShape(SliderButtonColorLinearFocus, SliderButtonColorLinearScale);
            Util.FillRectangle(g, r, r.Height, lb);

            lb.Dispose();
            lb = null;
        }

        /// <summary>
        /// 根据状态获取颜色
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        private Color GetColorFromStatus(ButtonStatus status)
        {
            // Maps a status to a single colour: white by default, DisableColor when disabled,
            // PaleVioletRed on hover and Red when pressed.
            Color c = DefaultColor;
            switch (status)
            {
                case ButtonStatus.Default:
                    c = DefaultColor;
                    break;
                case ButtonStatus.Dsiable:
                    c = Util.DisableColor;
                    break;
                case ButtonStatus.Over:
                    c = Color.PaleVioletRed;
                    break;
                case ButtonStatus.Selected_Down:
                    c = Color.Red;
                    break;
            }
            return c;
        }

        /// <summary>
        /// 根据状态获取渐变色1
        /// </summary>
        /// <param name="defaultColor"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        private Color GetLinearColor1FromStatus(Color defaultColor, ButtonStatus status)
        {
            // Only the disabled state overrides the first gradient stop; hover and press keep the
            // configured colour, so highlights appear only through the second stop.
            Color c = defaultColor;
            switch (status)
            {
                case ButtonStatus.Default:
                    break;
                case ButtonStatus.Dsiable:
                    c = Util.DisableColor;
                    break;
                case ButtonStatus.Over:
                    break;
                case ButtonStatus.Selected_Down:
                    break;
            }
            return c;
        }

        /// <summary>
        /// 根据状态获取渐变色2
        /// </summary>
        /// <param name="defaultColor"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        private Color GetLinearColor2FromStatus(Color defaultColor, ButtonStatus status)
        {
            // The second stop carries every state: DisableColor when disabled, PaleVioletRed on
            // hover and Red when pressed. Default keeps the configured colour.
            Color c = defaultColor;
            switch (status)
            {
                case ButtonStatus.Default:
                    break;
                case ButtonStatus.Dsiable:
                    c = Util.DisableColor;
                    break;
                case ButtonStatus.Over:
                    c = Color.PaleVioletRed;
                    break;
                case ButtonStatus.Selected_Down:
                    c = Color.Red;
                    break;
            }
            return c;
        }

        #region 鼠标键盘事件处理方法

        /// <summary>
        /// 鼠标进入后处理函数
        /// includeProperty = false
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // Marks whichever part is under the cursor as hovered, then repaints so the colour
            // change shows.
            CurrentButtonStatus = ButtonStatus.Over;
            Invalidate();
        }

        /// <summary>
        /// 鼠标移动中处理函数
        /// includeProperty = false
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // A drag move with an unchanged X is ignored, not taken for a hover.
            if (Dragging && MouseX != e.X)
            {
                // While dragging, the slider stays in its pressed state even if the pointer leaves
                // its rectangle.
                SliderStatus = ButtonStatus.Selected_Down;
                // Distance from the pointer to a point SliderWidth / 2 right of the slider's left
                // edge. Value changes only when this exceeds half a step. Worked example: slider X
                // 98.28, reference point 101.6, half step 7.42; a pointer at 108 leaves Value
                // alone, while one at 110 sets it from MouseValue.
                float dis = e.X - SliderRectF.X - SliderWidth / 2;
                float w = this.StepWidth;
                if (Math.Abs(dis) > w / 2)
                {
                    Value = MouseValue;
                }
                MouseX = e.X;
            }
            else if (!Dragging)
            {
                // Not dragging, so this is plain hover: statuses are recomputed for the part under
                // the pointer.
                CurrentButtonStatus = ButtonStatus.Over;
                if (BarRectF.Contains(e.Location))
                {
                    int x = e.X;
                    // The tooltip is placed 30 pixels below the pointer.
                    int y = e.Y + 30;
                    if ((ToolTipPoint.X != x || ToolTipPoint.Y != y) && ShowToolTip)
                    {
                        int testValue = MouseValue;
                        ShowToolTipText(testValue.ToString(), x, y);
                        ToolTipPoint = new Point(x, y);
                    }
                }
                else
                {
                    // Leaving the bar hides the tooltip, but ToolTipPoint is kept, so returning to
                    // the same spot does not show it again until the pointer moves.
                    mTip.Active = false;
                }
                Invalidate();
            }
        }

        /// <summary>
        /// 获取和设置当前值提示消息
        /// </summary>
        /// <param name="val"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        private void ShowToolTipText(string val, int x, int y)
        {
            mTip.Active = true;
            StringBuilder sb = new StringBuilder(100);
            // Shows the range with the pointed-at value between arrows, e.g. "0 ← 4 → 10" for Min
            // 0, Max 10 and a pointer at value 4.
            sb.AppendFormat("{0} ← {1} → {2}", mMin, val, mMax);
            mTip.Text = sb.ToString();
            mTip.Show(sb.ToString(), this, x, y);
        }

        /// <summary>
        /// 鼠标按下后 处理函数
        /// includeProperty = false
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only the left button acts; other buttons stop here after the base handler has run.
            if (e.Button != MouseButtons.Left) return;
            // The control takes focus, and any hover tooltip is hidden before the press is
            // handled.
            Focus();
            mTip.Active = false;
            // The part under the cursor is marked pressed before the hit tests below decide what
            // the click does.
            CurrentButtonStatus = ButtonStatus.Selected_Down;
            MouseX = e.X;
            if (MinusRectF.Contains(e.Location))
            {
                // Steps down by one through the Value setter, so at Min nothing changes and no
                // event is raised.
                Value--;
            }
            else if (PlusRectF.Contains(e.Location))
            {
                Value++;
            }
            else if (SliderRectF.Contains(e.Location))
            {
                // A press on the slider starts dragging; the value changes only as OnMouseMove
                // follows the pointer.
                Dragging = true;
            }
            else if (BarRectF.Contains(e.Location))
            {
                // A press on the bar outside the slider jumps Value straight to the position under
                // the cursor.
                Value = MouseValue;
            }
            else
                Invalidate();
        }

        /// <summary>
        /// 鼠标抬起仅处理函数
        /// includeProperty = false
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left) return;
            // Releasing the left button ends any drag, and the part under the cursor returns to
            // the hover state.
            Dragging = false;
            CurrentButtonStatus = ButtonStatus.Over;
            Invalidate();
        }

        /// <summary>
        /// 鼠标离开后处理函数
        /// includeProperty = false
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            mTip.Active = false;
            // The cursor is now outside, so the hit test in CurrentButtonStatus resets every part
            // to Default and the tooltip is turned off.
            CurrentButtonStatus = ButtonStatus.Default;
            Invalidate();
        }

        /// <summary>
        /// 控制能用状态变化后处理函数
        /// includeProperty = false
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Disabling forces every part to Dsiable. Re-enabling passes Default, and the hit test
            // sets Default on whichever part is under the cursor as well.
            CurrentButtonStatus = Enabled ? ButtonStatus.Default : ButtonStatus.Dsiable;
            Invalidate();
        }

        #endregion
    }
}
