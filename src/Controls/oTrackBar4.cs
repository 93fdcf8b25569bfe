/*
 * Draws and drives a horizontal slider control: an optional minus button at the left, a thin
 * gradient-filled bar, a draggable slider over the bar and an optional plus button at the right,
 * each painted with its own configurable linear gradient. All geometry is recomputed from Width
 * and Height on every access, so the hit tests in the mouse handlers and the drawing in OnPaint
 * work from the same rectangles without cached layout state. Mouse handlers set four per-part
 * ButtonStatus values through the write-only CurrentButtonStatus, and the color getters fold those
 * statuses into the gradient colors, so a status change followed by Invalidate restyles the part
 * under the cursor. The integer Value is clamped into Min..Max by its setter, which repaints and
 * raises TrackValueChaned on every change made through it. While the cursor hovers over the bar, a
 * tooltip shows the value under it together with the range.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using zalsaTec.Utility.Enum;
using System.Drawing.Design;
using zalsaTec.Utility;

namespace zalsaTec.Controls
{
    /// <summary>
    /// The toolbox icon is borrowed from the standard TrackBar, and the default event named here is
    /// TrackValueChaned, which the Value setter raises.
    /// </summary>
    [ToolboxBitmap(typeof(TrackBar))]
    [DefaultEvent("TrackValueChaned")]
    public class oTrackBar4 : ControlEx
    {
        /// <summary>
        /// Style state shared between the property setters and the paint and layout code; each
        /// public setter for these fields calls Invalidate so the next OnPaint picks up the change.
        /// </summary>
        bool mLockBarColor;
        bool mShowPlusMinusButton;
        /// <summary>
        /// Range and current value; the Value setter keeps mValue inside mMin..mMax when Min &lt;=
        /// Max, while the Min and Max setters pull mValue to the new bound directly, without
        /// raising TrackValueChaned.
        /// </summary>
        int mMin;
        int mMax;
        int mValue;
        /// <summary>
        /// One tooltip instance is reused for every hover; the ForeColor and Font setters copy
        /// their values to it.
        /// </summary>
        ToolTipEx mTip;
        bool mShowCircleFrame;

        /// <summary>
        /// Bar gradient settings: the two end colors, the LinearGradientBrush angle in degrees, and
        /// the focus and scale passed to SetBlendTriangularShape. With the defaults (-90, 0.5, 1)
        /// the gradient runs vertically, with the second color at full strength in the middle and
        /// the first color at both edges.
        /// </summary>
        Color mBarColorLinear1;
        Color mBarColorLinear2;
       float  mBarColorLinearAngle ;
         float  mBarColorLinearFocus;
         float mBarColorLinearScale;
       
        /// <summary>
        /// The same five gradient settings, here for the minus button.
        /// </summary>
        Color mMinColorLinear1;
        Color mMinColorLinear2;
        float mMinColorLinearAngle;
        float mMinColorLinearFocus;
        float mMinColorLinearScale;

        /// <summary>
        /// The same five gradient settings, here for the plus button.
        /// </summary>
        Color mPlusColorLinear1;
        Color mPlusColorLinear2;
         float  mPlusColorLinearAngle ;
         float  mPlusColorLinearFocus;
          float mPlusColorLinearScale;

        /// <summary>
        /// The same five gradient settings, here for the slider.
        /// </summary>
        Color mSliderButtonColorLinear1;
        Color mSliderButtonColorLinear2;
         float  mSliderButtonColorLinearAngle ;
         float  mSliderButtonColorLinearFocus;
         float mSliderButtonColorLinearScale;


        #region __________________________用户接口

        /// <summary>
        ///构造函数
        /// </summary>
        public oTrackBar4()
        {

            // UserPaint puts all drawing in OnPaint, and double buffering draws each repaint
            // triggered by Invalidate off screen before showing it; SupportsTransparentBackColor
            // lets BackColor take a transparent value.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            DoubleBuffered = true; //重绘
            SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // Defaults set here match the DefaultValue attributes on the gradient, range and
            // visibility properties.
            InitMembers();
        }

        //初始化各个成员
        void InitMembers()
        {
            mLockBarColor = false;
            mShowPlusMinusButton = true;
            mShowCircleFrame = true;
            mBarColorLinear1 = Color.White;
            mBarColorLinear2 = Color.Black;
            mBarColorLinearAngle = -90;
            mBarColorLinearFocus = 0.5f;
            mBarColorLinearScale = 1;
            mMinColorLinear1 = Color.White;
            mMinColorLinear2 = Color.Black;
            mMinColorLinearAngle = -90;
            mMinColorLinearFocus = 0.5f;
            mMinColorLinearScale = 1;

            mPlusColorLinear1 = Color.White;
            mPlusColorLinear2 = Color.Black;
            mPlusColorLinearAngle = -90;
            mPlusColorLinearFocus = 0.5f;
            mPlusColorLinearScale = 1;
            mSliderButtonColorLinear1 = Color.White;
            mSliderButtonColorLinear2 = Color.Black;
            mSliderButtonColorLinearAngle = -90;
            mSliderButtonColorLinearFocus = 0.5f;
           mSliderButtonColorLinearScale = 1;
            // Range 0..10 with Value 0, so Percent starts at 0 and the slider starts at the bar's
            // left end.
            mMin = 0;
            mMax = 10;
            mValue = 0;
            // The tooltip must exist before ForeColor or Font is assigned on this control, because
            // those setters write to it.
            mTip = new ToolTipEx();
            ShowToolTip = true;
        }

        //控件初始化大小
        protected override void OnHandleCreated(EventArgs e)
        {
            // Enforced once the handle exists; at the minimum Height of 20, each button is 19
            // pixels wide.
            MinimumSize = new Size(100, 20);//强制最小尺寸
            base.OnHandleCreated(e);
        }

        #region  属性
        [Category("Custom")]
        [Description("是否显示三角按钮外圆框")]
        [DefaultValue(true)]
        /// <summary>
        /// 是否显示三角按钮外圆框
        /// </summary>
        public bool ShowCircleFrame
        {
            get { return mShowCircleFrame; }
            set
            {
                mShowCircleFrame = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 是否锁定滚动条颜色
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

        [Category("Custom")]
        [Description("滚动条颜色")]
        [DefaultValue(typeof(Color), "White")]
        new public Color BackColor
        {
            // Shadows the base BackColor so that assigning it also triggers an immediate repaint.
            get { return base.BackColor; }
            set
            {
                base.BackColor = value;
                Invalidate();
            }
        }




        [Category("Custom")]
        [Description("滑动条渐变颜色1")]
        [DefaultValue(typeof(Color), "White")]
        public Color BarColorLinear1
        {
            // The getter passes the stored color through the bar's status, so while the bar is
            // disabled it returns Util.DisableColor instead of the stored color. The setter
            // compares against the stored field, not against the getter's result.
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

         [Category("Custom")]
        [Description("滑动条渐变颜色2")]
        [DefaultValue(typeof(Color), "Black")]
        public Color BarColorLinear2
        {
            // Unlike color 1, this color is also replaced while the bar is hovered (PaleVioletRed)
            // or pressed (Red), so hover and press styling show up in the second gradient color
            // only.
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
         /// Passed as the LinearGradientBrush angle in degrees; the default of -90 orients the
         /// gradient vertically across the bar.
         /// </summary>
         [Category("Custom")]
        [Description("滑动条渐变色角度")]
        [DefaultValue(-90f)]
        public float BarColorLinearAngle
        {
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
         /// Focus for SetBlendTriangularShape, expected in 0..1: the position along the gradient
         /// where the second color peaks.
         /// </summary>
         [Category("Custom")]
        [Description("滑动条渐变色焦点")]
        [DefaultValue(0.5f)]
        public float BarColorLinearFocus
        {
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
         /// Scale for SetBlendTriangularShape, expected in 0..1: how strongly the second color is
         /// reached at the focus, where 1 means fully.
         /// </summary>
         [Category("Custom")]
        [Description("滑动条渐变色比例")]
        [DefaultValue(1f)]
        public float BarColorLinearScale
        {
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


        //////////////////////////////////////////////////////
        [Category("Custom")]
        [Description("最小按钮渐变色1")]
        [DefaultValue(typeof(Color), "White")]
        public Color MinColorLinear1
        {
            // Like the bar colors, the getter substitutes Util.DisableColor while MinusStatus is
            // Dsiable.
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

         [Category("Custom")]
        [Description("最小按钮渐变色2")]
        [DefaultValue(typeof(Color), "Black")]
        public Color MinColorLinear2
        {
            // Also replaced by PaleVioletRed or Red while the minus button is hovered or pressed.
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

         [Category("Custom")]
        [Description("最小按钮渐变色角度")]
        [DefaultValue(-90f)]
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

         [Category("Custom")]
        [Description("最小按钮渐变色比例")]
        [DefaultValue(1f)]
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

        /////////////////////////////////////////////////////////

       
        [Category("Custom")]
        [Description("最大按钮渐变色1")]
        [DefaultValue(typeof(Color), "White")]
        public Color PlusColorLinear1
        {
            // The getter substitutes Util.DisableColor while PlusStatus is Dsiable.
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

         [Category("Custom")]
        [Description("最大按钮渐变色2")]
        [DefaultValue(typeof(Color), "Black")]
        public Color PlusColorLinear2
        {
            // Also replaced by PaleVioletRed or Red while the plus button is hovered or pressed.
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


         [Category("Custom")]
        [Description("最大按钮渐变色角度")]
        [DefaultValue(-90f)]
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

         [Category("Custom")]
        [Description("最大按钮渐变色比例")]
        [DefaultValue(1f)]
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

        /////////////////////////////////////////////////////
        
        [Category("Custom")]
        [Description("滑动器渐变颜色1")]
        [DefaultValue(typeof(Color), "White")]
        public Color SliderButtonColorLinear1
        {
            // The getter substitutes Util.DisableColor while SliderStatus is Dsiable; color 2 also
            // picks up the hover and press colors.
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


         [Category("Custom")]
        [Description("滑动器渐变色角度")]
        [DefaultValue(-90f)]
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

         [Category("Custom")]
        [Description("滑动器渐变色比例")]
        [DefaultValue(1f)]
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
        /// 前景色tool tip前景色
        /// </summary>
        [Category("Custom")]
        [Description(" 前景色tool tip前景色")]
        [DefaultValue(typeof(Color), "White")]
        override  public Color ForeColor
        {
            // The tooltip text color follows the control's ForeColor.
            get { return base.ForeColor; }
            set
            {
                base.ForeColor = value;
                mTip.ForeColor = value;
            }
        }

        /// <summary>
        /// 是否显示减小增加按钮
        /// </summary>
        [Category("Custom")]
        [Description("是否显示减小增加按钮")]
        [DefaultValue(true)]
        public bool ShowPlusMinusButton
        {
            // When false, MinusRectF and PlusRectF collapse to empty rectangles at the origin, so
            // their hit tests fail, the draw methods skip them, and the bar widens into the freed
            // space.
            get { return mShowPlusMinusButton; }
            set
            {
                mShowPlusMinusButton = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 是否显示提示信息
        /// </summary>
        [Category("Custom")]
        [Description("是否显示提示信息；如果为true，当鼠标停在滚动条时，将显示鼠标当前值，最大最小值")]
        [DefaultValue(true)]
        public bool ShowToolTip { get; set; }

        /// <summary>
        /// 获取或设置最小值
        /// </summary>
      
        [Category("Custom")]
        [Description("获取或设置最小值")]
        [DefaultValue(0)]
        public int Min
        {
            get { return mMin; }
            set
            {
                // Raising Min above the current value moves mValue up to it directly, so
                // TrackValueChaned is not raised for that change.
                if (mMin != value)
                {
                    mMin = value;
                    if (mValue < value) mValue = value;
                    Invalidate();
                }
            }
        }

        [Category("Custom")]
        [Description("获取或设置最大值")]
        [DefaultValue(10)]
        public int Max
        {
            get { return mMax; }
            set
            {
                // Lowering Max below the current value moves mValue down to it directly, again
                // without raising TrackValueChaned.
                if (mMax != value)
                {
                    mMax = value;
                    if (mValue > value) mValue = value;
                    Invalidate();
                }
            }
        }

        [Category("Custom")]
        [Description("获取或设置当前值:int类型")]
        [DefaultValue(0)]
        public int Value
        {
            get
            {
                return mValue;
            }
            set
            {
                // Clamping comes before the comparison, so assigning an out-of-range value while
                // already at the limit changes nothing and raises no event.
                value = Math.Max(mMin, Math.Min(mMax, value));
                if (mValue != value)
                {
                    mValue = value;
                    Invalidate();
                    // Raised with null event args after the repaint is queued; this covers the
                    // buttons, bar clicks, dragging, ValueText and Percent, because all of them
                    // assign Value.
                    if (TrackValueChaned != null)
                    {
                        TrackValueChaned(this, null);
                    }
                }

            }
        }

        [Category("Custom")]
        [Description("获取或设置当前值:string类型")]
        [DefaultValue("1")]
        public string ValueText
        {
            get { return mValue.ToString(); }
            set
            {
                // Compares against the current value text; unparsable strings are ignored and
                // leave Value unchanged.
                if (ValueText != value)
                {
                    int v = 0;
                    bool b = int.TryParse(value, out v);
                    if (b)
                    {
                        // Goes through Value, so a parsed number is clamped into range; for
                        // example, "25" with Max 10 sets 10.
                        Value = v;
                    }
                }
            }
        }

        [Category("Custom")]
        [Description(" 获取或设置当前值占总值的比例")]
        [DefaultValue(0)]
        public float Percent
        {
            get
            {
                // When Min equals Max, Value is also Min, and the fraction is 0.
                if (mMax == mMin) return 0;
                // Example: Min 0, Max 10 and Value 3 give 0.3.
                float ret = (float)(Value - mMin) / (mMax - mMin);
                return ret;
            }
            set
            {
                if (Percent != value)
                {
                    // The product is truncated toward zero before Value clamps it. With Min 0 and
                    // Max 10, 0.35 gives (int)3.5 = 3 and 0.99 gives 9, so reaching Max takes 1.0.
                    Value = (int)((mMax - mMin) * value) + mMin;
                }
            }
        }

        //部分与tool tip相关
        public override Font Font
        {
            get { return base.Font; }
            set
            {
                base.Font = value;
                // The tooltip uses the same font as the control.
                mTip.Font = value;
            }
        }


        #endregion

        #region __________事件定义
        /// <summary>
        ///  滑动值改变后发生
        /// </summary>
        [Category("Custom")]
        [Description("滑动值改变后发生")]
        public event EventHandler TrackValueChaned;

        #endregion

        #endregion

        #region __________________________内部实现
        //变量_变量
        #region 属性_属性

        /// <summary>
        ///递增递减按钮上的线宽
        /// </summary>
        float SliderWidth
        {
            // Base length for the slider and the gaps: a third of MinusRectF's width, or a third
            // of Height - 1 when the buttons are hidden. Example: Height 30 gives 29 / 3, about
            // 9.67.
            get
            {
                RectangleF tr = new RectangleF(0, 0, 0, 0);
                if(ShowPlusMinusButton)
                {
                    tr =MinusRectF;
                }else
                {
                    tr.Width = tr.Height = Height - 1;
                }
                return tr.Width / 3;
            }
        }

        /// <summary>
        /// Space between each button and the bar: half of SliderWidth plus 2, about 6.83 for Height
        /// 30. The slider's half width is a third of SliderWidth, so the slider can reach either
        /// end of the bar without covering a button.
        /// </summary>
        float ButtonGap
        {
            get { return SliderWidth / 2 + 2; }
        }

        /// <summary>
        /// Extra inset in pixels for the ends of the minus and plus glyph strokes.
        /// </summary>
        float ButtonLineGap
        {
            get { return 2; }
        }

        /// <summary>
        /// Left button: Height - 1 wide and two thirds of that tall, centered vertically on its own
        /// width rather than on Height. Example: Height 30 gives width 29 and height about 19.33 at
        /// Y about 4.83.
        /// </summary>
        RectangleF MinusRectF
        {
            get
            {
                RectangleF r = new RectangleF(0, 0, 0, 0);
                if(mShowPlusMinusButton)
                {
                r.Width = Height - 1;
                    r.Height = r.Width * 2 / 3;
                    r.Location = new PointF(0, r.Width / 2 - r.Height / 2);
                }
                
                return r;
            }
        }


        /// <summary>
        /// Per-part statuses set by CurrentButtonStatus and OnMouseMove, and read at paint time by
        /// the gradient getters and the solid-color properties.
        /// </summary>
        ButtonStatus MinusStatus { get; set; }
        /// <summary>
        /// Solid glyph color: White by default, PaleVioletRed on hover, Red when pressed and
        /// Util.DisableColor when disabled.
        /// </summary>
        Color MinusColor
        {
            get { return GetColorFromStatus(MinusStatus); }

        }
        /// <summary>
        /// The bar sits between the buttons with a ButtonGap on each side, plus one extra pixel on
        /// the left, and is 20% of Height tall, centered vertically. Example: Width 200 and Height
        /// 30 give X about 36.83, Y 12, width 200 - 58 - 13.67 - 1, about 127.33, and height 6.
        /// </summary>
        RectangleF BarRectF
        {
            get
            {
                float width = Width;
                float height = Height;
                float hHeight = height * 0.2f;

                RectangleF ret = new RectangleF(MinusRectF.Width + ButtonGap + 1, height / 2 - hHeight / 2,
                    width - MinusRectF.Width * 2 - ButtonGap * 2 - 1, hHeight);

                return ret;
            }
        }
        ButtonStatus BarStatus { get; set; }
        Color BarColor
        {
            get { return GetColorFromStatus(BarStatus); }
        }



        /// <summary>
        /// A copy of MinusRectF moved flush to the right edge, so both buttons always share their
        /// size and Y.
        /// </summary>
        RectangleF PlusRectF
        {
            get
            {
                RectangleF r = MinusRectF;
                if (mShowPlusMinusButton)
                {
                     r.X = Width - r.Width;
                }
                return r;
            }
        }
        ButtonStatus PlusStatus { get; set; }
        Color PlusColor
        {
            get { return GetColorFromStatus(PlusStatus); }

        }


        /// <summary>
        /// The slider's travel: its center moves from BarRectF.X at Percent 0 to the bar's right
        /// end at Percent 1.
        /// </summary>
        float EffectiveSliderWidth
        {
            get { return BarRectF.Width; }
        }

        /// <summary>
        /// Takes X and Y from the button rectangle, or from a square of Height - 1 when the buttons
        /// are hidden. The width narrows to two thirds of SliderWidth, the slider centers on the
        /// bar's left end and shifts right by Percent of the bar width, and Inflate makes it Height
        /// - 2 tall. Example: Width 200, Height 30 and Percent 0.5 give width about 6.44, X about
        /// 97.28, Y 0.5 and height 28.
        /// </summary>
        RectangleF SliderRectF
        {
            get
            {
                RectangleF mr1= new RectangleF(0, 0, 0, 0);
                if (ShowPlusMinusButton)
                {
                    mr1 = MinusRectF;
                   
                }
                else
                {
                    mr1.Width = mr1.Height = Height - 1;
                }

                RectangleF mr = mr1;
                mr.Width = SliderWidth * 2 / 3;
                mr.X = BarRectF.X - mr.Width / 2;
                float offSetX = EffectiveSliderWidth * Percent;
                // Keeps the slider within the bar even when Percent is outside 0..1.
                offSetX = Math.Max(0, Math.Min(BarRectF.Width, offSetX));
                mr.Offset(offSetX, 0);
                mr.Inflate(0, (Height - mr.Height) / 2 - 1);
                return mr;

            }
        }

        /// <summary>
        /// Pixels per unit of value. Example: a bar 127.33 wide with range 0..10 gives about 12.73.
        /// </summary>
        float StepWidth
        {
            get { return EffectiveSliderWidth / (mMax - mMin); }
        }

        /// <summary>
        /// 滑动器的色
        /// </summary>
        ButtonStatus SliderStatus { get; set; }
        Color SliderColor
        {
            get { return GetColorFromStatus(SliderStatus); }
        }



        /// <summary>
        /// 当前按钮状态
        /// </summary>
        ButtonStatus CurrentButtonStatus
        {
            // Write-only. Hit-tests the live cursor position and gives the assigned status to the
            // first part that contains it, resetting the other three parts to Default. The slider
            // is tested before the bar because it overlaps the bar; a point outside every part
            // resets all four.
            set
            {

                // While disabled, the assigned value is ignored and every part is marked Dsiable.
                if (!Enabled)
                {
                    MinusStatus = BarStatus = SliderStatus = PlusStatus = ButtonStatus.Dsiable;
                    Invalidate();
                    return;
                }

                // Cursor.Position is in screen coordinates, so it is converted to client
                // coordinates before the Contains tests.
                Point mp = PointToClient(Cursor.Position);

                if (MinusRectF.Contains(mp))
                {
                    MinusStatus = value;
                    BarStatus = SliderStatus = PlusStatus = ButtonStatus.Default;
                }
                else if (PlusRectF.Contains(mp))
                {
                    PlusStatus = value;
                    BarStatus = SliderStatus = MinusStatus = ButtonStatus.Default;
                }
                else if (SliderRectF.Contains(mp))
                {
                    SliderStatus = value;
                    BarStatus = PlusStatus = MinusStatus = ButtonStatus.Default;
                }
                else if (BarRectF.Contains(mp))
                {
                    BarStatus = value;
                    SliderStatus = PlusStatus = MinusStatus = ButtonStatus.Default;
                }
                else
                {
                    BarStatus = SliderStatus = PlusStatus = MinusStatus = ButtonStatus.Default;
                }
            }
        }


        //滚动条外框颜色
        Color DefaultColor
        {
            get
            {
                // Color returned by GetColorFromStatus for the Default status and for any status
                // it does not list.
                return Color.White;
            }
        }




      

        /// <summary>
        /// 鼠标的x值
        /// </summary>
        int MouseX { get; set; }

        /// <summary>
        /// Maps the cursor's X to a value by its offset from the bar's left end, truncated toward
        /// zero and then clamped into Min..Max. Example: a bar at X 36.83 (truncated to 36) and
        /// 127.33 wide, range 0..10, cursor at X 100: 64 × 10 / 127.33 is about 5.03, which gives
        /// 5. Points beyond either end of the bar clamp to Min or Max.
        /// </summary>
        int MouseValue
        {
            get
            {
                Point pt = PointToClient(Cursor.Position);
                int x = pt.X - (int)BarRectF.X;
                int tick = mMax - mMin;
                int rlt = (int)((((float)x) * tick) / (EffectiveSliderWidth) + mMin);
                rlt = Math.Min(mMax, Math.Max(mMin, rlt));
                return rlt;
            }
        }


        /// <summary>
        ///  鼠标时候按下滑动条
        /// </summary>
        bool Dragging { get; set; }


        /// <summary>
        /// Last point where the tooltip was shown (cursor Y + 30), used to avoid reshowing it at
        /// the same point.
        /// </summary>
        Point ToolTipPoint { get; set; }
        #endregion

        #region  函数_函数
        /// <summary>
        /// 绘制控件
        /// </summary>
        /// <param name="e"></param>
        override protected void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            // The slider is painted last so that it lies on top of the bar.
            DrawBar(e.Graphics, BarColor);
            DrawMinusButton(e.Graphics, MinusColor);
            DrawPlusButton(e.Graphics, PlusColor);
            DrawSliderButton(e.Graphics, SliderColor);
        }


        /// <summary>
        /// 绘制滑动条 
        /// </summary>
        /// <param name="g"></param>
        /// <param name="c"></param>

        private void DrawBar(Graphics g, Color c)
        {
            // Skips the bar entirely when it is narrower than the slider.
            if (BarRectF.Width < SliderRectF.Width) return;
            //画边框
            RectangleF rf = BarRectF;
            // The brush spans exactly the bar rectangle, so the angle, focus and scale apply
            // across the bar; the color getters have already applied BarStatus.
            LinearGradientBrush linear = 
                new  LinearGradientBrush(rf
                , BarColorLinear1, BarColorLinear2, BarColorLinearAngle);
            linear.SetBlendTriangularShape(BarColorLinearFocus, BarColorLinearScale);
            
            Util.FillRectangle(g, BarRectF, rf.Height, linear);
            // A new brush is created on every paint and disposed right after use.
            linear.Dispose();
            linear = null;

        }

        /// <summary>
        /// Fills a triangle pointing up (positive) or down inside rect. With mShowCircleFrame the
        /// points are derived from wid, a third of half the width: for a rect 12 wide at the
        /// origin, wid = 2 and the up triangle is (6,0), (2,10), (10,10). Without the frame, the
        /// triangle spans the full rect.
        /// </summary>
        void FillTriangle(Graphics g,Brush sb, RectangleF rect, bool positive)
        {
            PointF[] pts = null;
            if (positive)
            {
                if (mShowCircleFrame)
                {
                    PointF tp = new PointF((rect.Left + rect.Right) / 2, rect.Top);
                    float wid = (tp.X - rect.X) / 3;
                    PointF lp = new PointF(rect.Left + wid, rect.Top + 5 * wid);
                    PointF rp = new PointF(rect.Left + 5 * wid, rect.Top + 5 * wid);

                    pts = new PointF[] { tp, lp, rp };
                }
                else
                {
                    pts = new PointF[]{
                        new PointF((rect.Left + rect.Right) / 2,rect.Top),
                        new PointF(rect.Left,rect.Bottom),
                        new PointF(rect.Right,rect.Bottom)
                    };
                }


            }
            else
            {
                // Mirror of the up case: the tip sits on the bottom edge and the base is 5 × wid
                // above it.
                if (mShowCircleFrame)
                {

                    PointF bp = new PointF((rect.Left + rect.Right) / 2, rect.Bottom);
                    float wid = (bp.X - rect.X) / 3;
                    PointF lp = new PointF(rect.Left + wid, rect.Bottom - 5 * wid);
                    PointF rp = new PointF(rect.Left + 5 * wid, rect.Bottom - 5 * wid);

                    pts = new PointF[] { bp, lp, rp };




                }
                else
                {
                    pts = new PointF[]{
                        new PointF(rect.Left,rect.Top),
                        new PointF(rect.Right,rect.Top),
                        new PointF((rect.Left+rect.Right)/2,rect.Bottom)
                    };
                }
            }

            g.FillPolygon(sb, pts);
        }

        /// <summary>
        /// 绘制最小值按钮
        /// </summary>
        /// <param name="g"></param>
        /// <param name="c"></param>
        private void DrawMinusButton(Graphics g, Color c)
        {

            // Nothing is drawn when the buttons are hidden, which matches the empty MinusRectF.
            if(!mShowPlusMinusButton) return;

            RectangleF rect = MinusRectF;
            LinearGradientBrush linear =
                new LinearGradientBrush(rect
                , MinColorLinear1, MinColorLinear2, MinColorLinearAngle);
            linear.SetBlendTriangularShape(MinColorLinearFocus, MinColorLinearScale);

            Util.FillRectangle(g, rect, rect.Height*2/3, linear);
            Pen pen = new Pen(c);
            // Stroke thickness follows the bar: half of its height, so 3 for Height 30.
            pen.Width = BarRectF.Height / 2;
            // Horizontal stroke across the button's vertical middle, inset 3 + ButtonLineGap on
            // the left and 2 + ButtonLineGap on the right. The right end uses rect.Width as an X
            // coordinate, which lines up with the button because it starts at X 0.
            g.DrawLine(pen, new PointF(rect.X + 3 + ButtonLineGap, rect.Height / 2 + rect.Top)
                , new PointF(rect.Width - 2 - ButtonLineGap, rect.Height / 2 + rect.Top));
            pen.Dispose();
            pen = null;
            linear.Dispose();
            linear = null;
            
        }

        void DrawPlusButton(Graphics g, Color c)
        {
            if (!mShowPlusMinusButton) return;
            RectangleF rect = PlusRectF;

            LinearGradientBrush linear =
                new LinearGradientBrush(rect
                , PlusColorLinear1, PlusColorLinear2, PlusColorLinearAngle);
            linear.SetBlendTriangularShape(PlusColorLinearFocus, PlusColorLinearScale);
            
            Util.FillRectangle(g, rect, rect.Height*2/3, linear);
            Pen pen = new Pen(c);
            pen.Width = BarRectF.Height / 2;
            // Horizontal stroke, with its right end measured from the control's Width because the
            // button is flush with the right edge.
            g.DrawLine(pen, new PointF(rect.X + 3  + ButtonLineGap ,  rect.Height / 2 + rect.Top),
                new PointF(Width - 2 - ButtonLineGap , rect.Height / 2 + rect.Top));

            // Vertical stroke at the button's center X (Width - rect.Width / 2), inset from the
            // top and bottom in the same way as the horizontal stroke.
            g.DrawLine(pen, new PointF(Width - rect.Width / 2, rect.Y + 3  +ButtonLineGap), 
                new PointF(Width - rect.Width / 2, rect.Bottom - 2 - ButtonLineGap));

            pen.Dispose();
            pen = null;
            linear.Dispose();
            linear = null;
           
        }


        void DrawSliderButton(Graphics g, Color c)
        {
            // The fill uses the slider gradient properties, whose getters already fold in
            // SliderStatus.
            RectangleF rf = SliderRectF;

            LinearGradientBrush linear =
                new LinearGradientBrush(rf
                , SliderButtonColorLinear1, SliderButtonColorLinear2, SliderButtonColorLinearAngle);
            linear.SetBlendTriangularShape(SliderButtonColorLinearFocus, SliderButtonColorLinearScale);
            Util.FillRectangle(g, rf, rf.Height, linear);
            linear.Dispose();
            linear = null;
        }

        //由状态值获取颜色
        Color GetColorFromStatus(zalsaTec.Utility.Enum.ButtonStatus status)
        {
            // Maps each status to a solid glyph color; a status not listed keeps DefaultColor.
            Color rlt = DefaultColor;
            switch (status)
            {
                case ButtonStatus.Default:
                    rlt = DefaultColor;
                    break;
                case ButtonStatus.Dsiable:
                    rlt = Util.DisableColor;
                    break;
                case ButtonStatus.Over:
                    rlt = Color.PaleVioletRed;
                    break;
                case ButtonStatus.Selected_Down:
                    rlt = Color.Red;
                    break;
            }
            return rlt;
        }

        Color GetLinearColor1FromStatus(Color defaultColor,ButtonStatus status)
        {
             // Only the disabled status overrides the configured color; hover and press leave it
             // unchanged.
             Color rlt = defaultColor;
             switch (status)
             {
                 case ButtonStatus.Default:
                     break;
                 case ButtonStatus.Dsiable:
                     rlt =Util.DisableColor;
                     break;
                 case ButtonStatus.Over:
                     break;
                 case ButtonStatus.Selected_Down:
                     break;
             }
             return rlt;
        }



          Color GetLinearColor2FromStatus(Color defaultColor,ButtonStatus status)
        {
             // Overrides the configured color for disabled, hover and press, so hover and press
             // tint only the second gradient color.
             Color rlt = defaultColor;
             switch (status)
             {
                 case ButtonStatus.Default:
                     break;
                 case ButtonStatus.Dsiable:
                     rlt =Util.DisableColor;
                     break;
                 case ButtonStatus.Over:
                     rlt = Color.PaleVioletRed;
                     break;
                 case ButtonStatus.Selected_Down:
                     rlt = Color.Red;
                     break;
             }
             return rlt;
        }
      

        //鼠标进入，移出，移动，按下，抬起处理
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // Marks the part under the cursor as hovered.
            CurrentButtonStatus = ButtonStatus.Over;
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // MouseX holds the last X seen while dragging; an unchanged X skips the work so
            // vertical-only movement does not recompute the value, nor counts as a hover.
            if (Dragging && MouseX != e.X)
            {
                // The slider keeps its pressed look for the whole drag, even when the cursor runs
                // ahead of it.
                SliderStatus = ButtonStatus.Selected_Down;
                // Signed distance from the slider's center to the cursor.
                float localDistance = e.X - SliderRectF.X - SliderRectF.Width / 2;
                float fStep = StepWidth;
                // Value changes only once the cursor is more than half a step from the slider's
                // center. Example: with a 12.73-pixel step, a 6-pixel offset is ignored, while a
                // 7-pixel offset reassigns Value from MouseValue, which reads the live cursor
                // position.
                if (Math.Abs(localDistance) > fStep / 2)
                {
                    Value = MouseValue;
                }
                
                MouseX = e.X;
            }

            else if (!Dragging)
            {
                CurrentButtonStatus = ButtonStatus.Over;
                if (BarRectF.Contains(e.Location))
                {
                    int x = e.X;
                    // The tooltip is placed 30 pixels below the cursor.
                    int y = e.Y + 30;
                    // Reshown only when the point changes and ShowToolTip is set.
                    if ((ToolTipPoint.X != x || ToolTipPoint.Y != y) && ShowToolTip)
                    {
                        int v = MouseValue;
                        ShowToolTipText(v.ToString(), x, y);
                        ToolTipPoint = new Point(x, y);

                    }
                    
                }
                else
                {
                    // Moving off the bar while not dragging deactivates the tooltip.
                    mTip.Active = false;
                }

                // Repaints on every non-drag move because the hover statuses may have changed.
                Invalidate();
            }


        }

        void ShowToolTipText(string val, int x, int y)
        {
            // Reactivates the shared tooltip, which the mouse handlers deactivate, and shows the
            // value between the range ends at the given client point; Min 0, value 5 and Max 10
            // give "0 ← 5 → 10".
            mTip.Active = true;
            StringBuilder strBuilder = new StringBuilder(100);
            strBuilder.AppendFormat("{0} ← {1} → {2}", mMin, val, mMax);
            mTip.Text = strBuilder.ToString();
            mTip.Show(strBuilder.ToString(), this, x, y);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only the left button acts; the base handler still runs first for every button.
            if (e.Button != MouseButtons.Left) return;
            Focus();

            mTip.Active = false;
            // The status is set before the value changes, so the pressed part repaints as
            // Selected_Down.
            CurrentButtonStatus = ButtonStatus.Selected_Down;
            // Seeds MouseX, so the first drag move does nothing until X differs from the press
            // point.
            MouseX = e.X;
            // Uses the same hit-test order as CurrentButtonStatus. The buttons step by one through
            // the clamping Value setter, a press on the slider starts a drag, and a press
            // elsewhere on the bar jumps straight to the value under the cursor.
            if (MinusRectF.Contains(e.Location))
            {
                Value = Value - 1;
            }
            else if (PlusRectF.Contains(e.Location))
            {
                Value = Value + 1;
            }
            else if (SliderRectF.Contains(e.Location))
            {
                Dragging = true;

            }
            else if (BarRectF.Contains(e.Location))
            {
                Value = MouseValue;
            }
            else
            {
                // A press outside every part only repaints, showing the statuses that were just
                // reset.
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left) return;
            // Ends any drag and returns the part under the cursor to Over.
            Dragging = false;
            CurrentButtonStatus = ButtonStatus.Over;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Hides the tooltip and returns every part to Default.
            mTip.Active = false;
            CurrentButtonStatus = ButtonStatus.Default;
            Invalidate();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);

            // When disabled, the setter ignores the assigned value and marks all parts Dsiable.
            // When enabled, the part under the cursor is reset to Default like the rest.
            CurrentButtonStatus = Enabled ? ButtonStatus.Default : ButtonStatus.Dsiable;
            Invalidate();
        }


        #endregion
        #endregion

    }
}
