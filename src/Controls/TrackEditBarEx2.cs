/*
 * Combines the oTrackBar2 slider, the NumTextBox and a "%" label into one control and keeps the
 * slider's value and the box's text in step. Most appearance properties pass straight through to
 * the slider. Min, Max, Value, ValueText and Percent write the slider first and then refresh the
 * box text from it. A change from either child raises TrackValueChaned at most once per handler
 * call. PercentMode moves the three children and forces the range to 0-100, and Font re-applies it
 * after a font change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace zalsaTec.Controls
{
    /// <summary>
    /// 带滑动条的可编辑文本框,TrackValueChaned在滑动条或文本框值改变时发生
    /// </summary>
    [DefaultEvent("TrackValueChaned")]
    public partial class TrackEditBarEx2 : UserControlEx
    {
        /// <summary>
        /// Backing value for ShowTextBox. InitMembers sets it to true to match the property's
        /// DefaultValue and the box being visible after InitializeComponent.
        /// </summary>
        private bool mShowTextBox = false;
        /// <summary>
        /// Records the mode currently laid out. PercentMode compares against it to move the label
        /// vertically only when the mode actually changes.
        /// </summary>
        private bool mPercentMode = false;

        #region 构造函数和控件加载函数
        public TrackEditBarEx2()
        {
            // Must run before the rest of the constructor, because InitMembers reads track and
            // numBox, which are created here.
            InitializeComponent();

            // In WinForms, a transparent BackColor is accepted only when this style is set.
            this.SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
            this.DoubleBuffered = true;
            #region buffer
            // UserPaint together with OptimizedDoubleBuffer makes the control paint into an
            // off-screen buffer, which reduces flicker while dragging.
            this.SetStyle(ControlStyles.UserPaint |
                 ControlStyles.OptimizedDoubleBuffer,
                 true);
            #endregion

            InitMembers();
        }

        /// <summary>
        /// Copies the slider's range and current text into the box so both start out equal, then
        /// subscribes to both children. The constructor is the only caller, so each handler is
        /// attached once.
        /// </summary>
        private void InitMembers()
        {
            this.mShowTextBox = true;
            this.numBox.Min = this.track.Min;
            this.numBox.Max = this.track.Max;
            this.numBox.Text = this.track.ValueText;
            this.mPercentMode = false;
            // From here on, slider moves reach track_TrackValueChaned and box edits reach
            // numBox_TextValueChaned. Both handlers raise this control's own TrackValueChaned.
            this.track.TrackValueChaned += track_TrackValueChaned;
            this.numBox.TextValueChaned += numBox_TextValueChaned;
        }

        /// <summary>
        /// Sets the minimum size once the handle exists, to the same 100x20 that the designer gives
        /// the slider. Any value set earlier is overwritten.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            this.MinimumSize = new Size(100, 20);
            base.OnHandleCreated(e);
        }
        #endregion

        #region 属性

        /// <summary>
        /// 获取或设置控件背景色
        /// </summary>
        [Category("Custom"), Description("背景"), DefaultValue(typeof(Color), "Black")]
        public override Color BackColor
        {
            get { return base.BackColor; }
            // Pushes the colour to the slider and the box. The label is left out and keeps its
            // Transparent background from the designer.
            set { base.BackColor = value; this.track.BackColor = value; this.numBox.BackColor = value; }
        }
        /// <summary>
        /// 获取或设置控件前景色
        /// </summary>
        [Category("Custom"), Description("前景色"), DefaultValue(typeof(Color), "White")]
        public override Color ForeColor
        {
            get { return base.ForeColor; }
            // The label is included, so it follows the new colour too.
            set { base.ForeColor = value; this.track.ForeColor = value; this.numBox.ForeColor = value; this.label.ForeColor = value; }
        }
        /// <summary>
        /// 获取或设置是否显示数值文本框
        /// </summary>
        [Category("Custom"), Description("是否显示文本框"), DefaultValue(true)]
        public bool ShowTextBox
        {
            get
            {
                return this.mShowTextBox;
            }
            // The field is written only on a real change. Visibility and the slider width are
            // reapplied on every set, so assigning the current value also redoes the layout.
            set
            {
                if (this.mShowTextBox != value)
                {
                    this.mShowTextBox = value;
                }
                this.numBox.Visible = value;
                if (!value)
                {
                    // Without the box, the slider takes the full control width, for example all
                    // 228 pixels.
                    this.track.Width = this.Width;
                }
                else
                {
                    // The track leaves the box width plus a 5-pixel gap of the control's width. For
                    // example, a 228-pixel control gives 182 with a 41-pixel box.
                    this.track.Width = this.Width - (this.numBox.Width + 5);
                }
            }
        }
        /// <summary>
        /// 获取或设置是否显示三角按钮外圆框
        /// </summary>
        [Category("Custom"), Description("是否显示三角按钮外圆框"), DefaultValue(true)]
        public bool ShowCircleFrame
        {
            // ShowCircleFrame and the properties that follow hold no state here. They read and
            // write the slider's property of the same name.
            get { return this.track.ShowCircleFrame; }
            set { this.track.ShowCircleFrame = value; }
        }
        /// <summary>
        /// 获取或设置是否锁定滚动条颜色；如果锁定，则使用BackColor属性指定的颜色;否则滚动条颜色BackColor的反色。
        /// </summary>
        [Category("Custom"), Description("是否锁定滚动条颜色；如果锁定，则使用BackColor属性指定的颜色;否则滚动条颜色BackColor的反色。"), DefaultValue(false)]
        public bool LockBarColor
        {
            get { return this.track.LockBarColor; }
            set { this.track.LockBarColor = value; }
        }
        /// <summary>
        /// 获取或设置是否显示+ - 按钮
        /// </summary>
        [Category("Custom"), Description("是否显示+ - 按钮"), DefaultValue(true)]
        public bool ShowPlusMinusButton
        {
            get { return this.track.ShowPlusMinusButton; }
            set { this.track.ShowPlusMinusButton = value; }
        }
        /// <summary>
        /// 获取或设置是否显示提示信息；如果为true，当鼠标停在滚动条时，将显示鼠标当前值，最大最小值
        /// </summary>
        [Category("Custom"), Description("是否显示提示信息；如果为true，当鼠标停在滚动条时，将显示鼠标当前值，最大最小值"), DefaultValue(true)]
        public bool ShowToolTip
        {
            get { return this.track.ShowToolTip; }
            set { this.track.ShowToolTip = value; }
        }
        /// <summary>
        /// 获取或设置滑动条渐变颜色1
        /// </summary>
        [Category("Custom"), Description("滑动条渐变颜色1"), DefaultValue(typeof(Color), "White")]
        public Color BarColorLinear1
        {
            // The gradient settings come in four groups of five (Color1, Color2, Angle, Focus,
            // Scale): bar, min button, plus button and slider button. All of them are passed to
            // the slider unchanged.
            get { return this.track.BarColorLinear1; }
            set { this.track.BarColorLinear1 = value; }
        }
        /// <summary>
        /// 获取或设置滑动条渐变颜色2
        /// </summary>
        [Category("Custom"), Description("滑动条渐变颜色2"), DefaultValue(typeof(Color), "Black")]
        public Color BarColorLinear2
        {
            get { return this.track.BarColorLinear2; }
            set { this.track.BarColorLinear2 = value; }
        }
        /// <summary>
        /// 获取或设置滑动条渐变色角度
        /// </summary>
        [Category("Custom"), Description("滑动条渐变色角度"), DefaultValue(-90f)]
        public float BarColorLinearAngle
        {
            get { return this.track.BarColorLinearAngle; }
            set { this.track.BarColorLinearAngle = value; }
        }
        /// <summary>
        /// 获取或设置滑动条渐变色焦点
        /// </summary>
        [Category("Custom"), Description("滑动条渐变色焦点"), DefaultValue(.5f)]
        public float BarColorLinearFocus
        {
            get { return this.track.BarColorLinearFocus; }
            set { this.track.BarColorLinearFocus = value; }
        }
        /// <summary>
        /// 获取或设置滑动条渐变色比例
        /// </summary>
        [Category("Custom"), Description("滑动条渐变色比例"), DefaultValue(1f)]
        public float BarColorLinearScale
        {
            get { return this.track.BarColorLinearScale; }
            set { this.track.BarColorLinearScale = value; }
        }
        /// <summary>
        /// 获取或设置最小按钮渐变色1
        /// </summary>
        [Category("Custom"), Description("最小按钮渐变色1"), DefaultValue(typeof(Color), "White")]
        public Color MinColorLinear1
        {
            get { return this.track.MinColorLinear1; }
            set { this.track.MinColorLinear1 = value; }
        }
        /// <summary>
        /// 获取或设置最小按钮渐变色2
        /// </summary>
        [Category("Custom"), Description("最小按钮渐变色2"), DefaultValue(typeof(Color), "Black")]
        public Color MinColorLinear2
        {
            get { return this.track.MinColorLinear2; }
            set { this.track.MinColorLinear2 = value; }
        }
        /// <summary>
        /// 获取或设置最小按钮渐变色角度
        /// </summary>
        [Category("Custom"), Description("最小按钮渐变色角度"), DefaultValue(-90f)]
        public float MinColorLinearAngle
        {
            get { return this.track.MinColorLinearAngle; }
            set { this.track.MinColorLinearAngle = value; }
        }
        /// <summary>
        /// 获取或设置最小按钮渐变色焦点
        /// </summary>
        [Category("Custom"), Description("最小按钮渐变色焦点"), DefaultValue(0.5f)]
        public float MinColorLinearFocus
        {
            get { return this.track.MinColorLinearFocus; }
            set { this.track.MinColorLinearFocus = value; }
        }
        /// <summary>
        /// 获取或设置最小按钮渐变色比例
        /// </summary>
        [Category("Custom"), Description("最小按钮渐变色比例"), DefaultValue(1f)]
        public float MinColorLinearScale
        {
            get { return this.track.MinColorLinearScale; }
            set { this.track.MinColorLinearScale = value; }
        }
        /// <summary>
        /// 获取或设置最大按钮渐变色1
        /// </summary>
        [Category("Custom"), Description("最大按钮渐变色1"), DefaultValue(typeof(Color), "White")]
        public Color PlusColorLinear1
        {
            get { return this.track.PlusColorLinear1; }
            set { this.track.PlusColorLinear1 = value; }
        }
        /// <summary>
        /// 获取或设置最大按钮渐变色2
        /// </summary>
        [Category("Custom"), Description("最大按钮渐变色2"), DefaultValue(typeof(Color), "Black")]
        public Color PlusColorLinear2
        {
            get { return this.track.PlusColorLinear2; }
            set { this.track.PlusColorLinear2 = value; }
        }
        /// <summary>
        /// 获取或设置最大按钮渐变色角度
        /// </summary>
        [Category("Custom"), Description("最大按钮渐变色角度"), DefaultValue(-90f)]
        public float PlusColorLinearAngle
        {
            get { return this.track.PlusColorLinearAngle; }
            set { this.track.PlusColorLinearAngle = value; }
        }
        /// <summary>
        /// 获取或设置最大按钮渐变色焦点
        /// </summary>
        [Category("Custom"), Description("最大按钮渐变色焦点"), DefaultValue(0.5f)]
        public float PlusColorLinearFocus
        {
            get { return this.track.PlusColorLinearFocus; }
            set { this.track.PlusColorLinearFocus = value; }
        }
        /// <summary>
        /// 获取或设置最大按钮渐变色比例
        /// </summary>
        [Category("Custom"), Description("最大按钮渐变色比例"), DefaultValue(1f)]
        public float PlusColorLinearScale
        {
            get { return this.track.PlusColorLinearScale; }
            set { this.track.PlusColorLinearScale = value; }
        }
        /// <summary>
        /// 获取或设置滑动器渐变颜色1
        /// </summary>
        [Category("Custom"), Description("滑动器渐变颜色1"), DefaultValue(typeof(Color), "White")]
        public Color SliderButtonColorLinear1
        {
            get { return this.track.SliderButtonColorLinear1; }
            set { this.track.SliderButtonColorLinear1 = value; }
        }
        /// <summary>
        /// 获取或设置滑动器渐变颜色2
        /// </summary>
        [Category("Custom"), Description("滑动器渐变颜色2"), DefaultValue(typeof(Color), "Black")]
        public Color SliderButtonColorLinear2
        {
            get { return this.track.SliderButtonColorLinear2; }
            set { this.track.SliderButtonColorLinear2 = value; }
        }
        /// <summary>
        /// 获取或设置滑动器渐变色角度
        /// </summary>
        [Category("Custom"), Description("滑动器渐变色角度"), DefaultValue(-90f)]
        public float SliderButtonColorLinearAngle
        {
            get { return this.track.SliderButtonColorLinearAngle; }
            set { this.track.SliderButtonColorLinearAngle = value; }
        }
        /// <summary>
        /// 获取或设置滑动器渐变色焦点
        /// </summary>
        [Category("Custom"), Description("滑动器渐变色焦点"), DefaultValue(0.5f)]
        public float SliderButtonColorLinearFocus
        {
            get { return this.track.SliderButtonColorLinearFocus; }
            set { this.track.SliderButtonColorLinearFocus = value; }
        }
        /// <summary>
        /// 获取或设置滑动器渐变色比例
        /// </summary>
        [Category("Custom"), Description("滑动器渐变色比例"), DefaultValue(1f)]
        public float SliderButtonColorLinearScale
        {
            get { return this.track.SliderButtonColorLinearScale; }
            set { this.track.SliderButtonColorLinearScale = value; }
        }
        /// <summary>
        /// 获取或设置最小值
        /// </summary>
        [Category("Custom"), Description("获取或设置最小值"), DefaultValue(0)]
        public int Min
        {
            get { return this.track.Min; }
            // Sets the slider first and the box range second. The box text is then taken from the
            // slider's ValueText, so the box shows whatever value the slider holds after the new
            // limit.
            set { this.track.Min = value; this.numBox.Min = value; this.numBox.Text = this.track.ValueText; }
        }
        /// <summary>
        /// 获取或设置最大值
        /// </summary>
        [Category("Custom"), Description("获取或设置最大值"), DefaultValue(10)]
        public int Max
        {
            get { return this.track.Max; }
            // Same order as Min. PercentMode relies on this setter to give both children the 0-100
            // range.
            set { this.track.Max = value; this.numBox.Max = value; this.numBox.Text = this.track.ValueText; }
        }
        /// <summary>
        /// 获取或设置当前值:int类型
        /// </summary>
        [Category("Custom"), Description("获取或设置当前值:int类型"), DefaultValue(0)]
        public int Value
        {
            get { return this.track.Value; }
            // The box text is taken from the slider's ValueText, not from the assigned number, so
            // it matches what the slider stored.
            set { this.track.Value = value; this.numBox.Text = this.track.ValueText; }
        }
        /// <summary>
        /// 获取或设置当前值:string类型
        /// </summary>
        [Category("Custom"), Description("获取或设置当前值:string类型"), DefaultValue("1")]
        public string ValueText
        {
            get { return this.track.ValueText; }
            // Unlike Value, this copies the given string into the box directly, not the slider's
            // resulting text.
            set { this.track.ValueText = value; this.numBox.Text = value; }
        }
        /// <summary>
        /// 获取或设置当前值占总值的比例
        /// </summary>
        [Category("Custom"), Description(" 获取或设置当前值占总值的比例"), DefaultValue(0)]
        public float Percent
        {
            get { return this.track.Percent; }
            // The box text is built from Value, which reads the slider's value after the slider
            // has converted the ratio.
            set { this.track.Percent = value; this.numBox.Text = this.Value.ToString(); }
        }

        /// <summary>
        /// 获取或设置字体
        /// </summary>
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                // The slider and the box get the new font along with the control.
                base.Font = value;
                this.track.Font = value;
                this.numBox.Font = value;

                // Reruns the current mode's layout so that positions follow the new sizes. The
                // mode is unchanged, so the label's Top is not shifted again. In percent mode this
                // also resets Min to 0 and Max to 100 again.
                PercentMode = mPercentMode;

            }
        }
        [Category("Custom"), Description(" 百分比显示还是普通模式显示；如果是百分比，则显示为x%，但Text属性获取的还是x值，此时Min，Max强制为0-100"), DefaultValue(false)]
        public bool PercentMode
        {
            // Worked numbers for the designer sizes (control 228 wide, label 11): entering the
            // mode puts the label at 217, the box at 217-35=182, and makes the slider
            // 228-35-11-3=179 wide. Leaving it puts the box at 228-41=187.
            get { return mPercentMode; }
            set
            {
                if (value)
                {
                    // The box is narrowed from 41 to 35 pixels to make room for the label.
                    numBox.Width = 35;
                    // The label is raised 1 px on entering the mode only, and lowered on leaving it.
                    if (!mPercentMode) label.Top -= 1;
                    // The label sits flush with the right edge, and the box sits directly to its
                    // left.
                    label.Left = this.Width - label.Width;
                    numBox.Left = label.Left - numBox.Width;
                    track.Width = this.Width - numBox.Width - label.Width - 3;
                    label.Visible = true;
                    // These go through the Min and Max setters, so both children get the range and
                    // the box text is refreshed. Leaving the mode does not restore the earlier
                    // range.
                    Min = 0;
                    Max = 100;
                }
                else
                {
                    // Restores the designer width and aligns the box with the right edge. The
                    // slider width is not changed in this branch.
                    numBox.Width = 41;
                    if (mPercentMode) label.Top += 1;
                    numBox.Left = this.Width - numBox.Width;
                    label.Visible = false;
                }
                // Written last, because the Top checks above need the previous mode.
                mPercentMode = value;
            }
        }

        #endregion
        #region Event
        /// <summary>
        /// 滑动值改变后发生
        /// </summary>
        [Category("Custom"), Description("滑动值改变后发生")]
        public event EventHandler TrackValueChaned;
        /// <summary>
        /// Slider changed: the box text is updated from the slider's value, then listeners are
        /// told. Handlers receive this control as sender and null as EventArgs, so they must not
        /// use e.
        /// </summary>
        private void track_TrackValueChaned(object sender, EventArgs e)
        {
            this.numBox.Text = this.Value.ToString();
            if (this.TrackValueChaned != null)
            {
                this.TrackValueChaned(this, null);
            }
        }

        /// <summary>
        /// Box changed: the slider is updated and the event is raised only when the parsed number
        /// differs from the slider's value. When the box's text was just copied from the slider,
        /// the values are equal and nothing is raised a second time.
        /// </summary>
        private void numBox_TextValueChaned(object sender, EventArgs e)
        {
            // Convert.ToInt32 gives 0 for null text and throws for text that is not a whole number
            // within int range.
            int iValue= Convert.ToInt32(this.numBox.Text);
            if (this.track.Value != iValue)
            {
                this.track.Value = iValue;
                if (this.TrackValueChaned != null)
                {
                    this.TrackValueChaned(this, null);
                }
            }
        }


        /// <summary>
        /// 启用状态改变时处理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnabledChanged(EventArgs e)
        {
            // Only the label is recoloured here: greyed when disabled, and given the box's colour
            // (which ForeColor keeps in step) back when enabled; the track and box handle their
            // own disabled look.
            label.ForeColor = this.Enabled ? this.numBox.ForeColor : DisableColor;
            // The base call comes after the recolouring, so EnabledChanged subscribers already see
            // the label in its new colour.
            base.OnEnabledChanged(e);
        }

        /// <summary>
        /// 控件被禁用后显示的颜色
        /// </summary>
        private Color DisableColor
        {
            // Read on each call, so it always follows the current system ControlDark colour.
            get
            {
                return SystemColors.ControlDark;
            }
        }
        #endregion
    }
}
