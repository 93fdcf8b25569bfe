/*
 * Draws a header row across the top of the control, made of an optional round check box with a
 * tick and a caption, and hosts one TrackEditBarEx3 bar beneath it. The bar's bounds come from
 * TrackBarRect, which measures the caption with the control's Font and places the bar 5 pixels
 * under it; OnSizeChanged and the ShowText setter apply that rectangle. Most appearance and value
 * properties read and write the child directly, while BackColor, ForeColor and Font are set on
 * both controls. A left click inside the circle flips Checked, which sets the children's Enabled
 * and raises CheckedChanged. The child's value event is re-raised as TrackValueChanged, with this
 * control as sender.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace zalsaTec.Controls
{
    /// <summary>
    /// Composite control: this control paints a caption and an optional round check box in its top
    /// row, and hosts a TrackEditBarEx3 child below it. Most bar-related properties pass straight
    /// through to that child.
    /// </summary>
    [ToolboxBitmap(typeof(TrackBar))]
    [DefaultEvent("TrackValueChanged")]
    public class TrackCheckBar4 : UserControlEx
    {
        #region Member
        /// <summary>
        /// Caption shared by the private Text property and the public Title, so writing either one
        /// changes both; it is null until InitMembers runs.
        /// </summary>
        private String mText;

        private Boolean mShowText;
        /// <summary>
        /// Decides whether CheckBoxF has a size; when false that rectangle is empty, so nothing is
        /// ticked or clickable.
        /// </summary>
        private Boolean mShowCheckBox;
        /// <summary>
        /// Starts true, but the children's Enabled is only touched when Checked changes afterwards,
        /// not at construction.
        /// </summary>
        private Boolean mIsChecked;
        /// <summary>
        /// Chooses how Checked maps onto the children's Enabled: true copies Checked, false inverts
        /// it.
        /// </summary>
        private Boolean mEnabledChildWhenChecked;

        /// <summary>
        /// 滚动条
        /// </summary>
        private TrackEditBarEx3 track;

        /// <summary>
        /// Needs track to exist, so the constructor calls it after InitializeComponent; it writes
        /// the fields directly and skips the setters, so nothing is laid out, invalidated or raised
        /// here.
        /// </summary>
        private void InitMembers()
        {
            mEnabledChildWhenChecked = false;
            mShowText = true;
            mShowCheckBox = false;
            mIsChecked = true;
            // Set after InitializeComponent has already laid out the bar with an empty caption, so
            // the bar stays at Y 5 until the next resize or ShowText assignment.
            mText = "trackCheckBar";           
            // This subscription is the only route by which TrackValueChanged fires; without it the
            // outer event is never raised.
            track.TrackValueChaned += new EventHandler(track_TrackValueChaned);
        }

        #endregion

        #region Property

        [Category("Custom")]
        [Description("背景")]
        [DefaultValue(false)]
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;  
                // Both controls get the colour so the header and bar match; the getter returns
                // only this control's value.
                track.BackColor = value;
            }
        }

        [Category("Custom")]
        [Description("前景色")]
        [DefaultValue(false)]
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
                // ForeColor also paints the circle, tick and caption in OnPaint, so the child is
                // kept in step with it.
                track.ForeColor = value;
            }
        }

        /// <summary>
        /// Hides the inherited Text inside this class, so OnPaint and the measuring properties read
        /// mText; the setter repaints, but the bar is not moved until the next resize or ShowText
        /// assignment.
        /// </summary>
        [Category("Custom")]
        [Browsable(false)]
        [Description("显示的文字，用于设计器操作")]
        [DefaultValue("trackCheckBar")]
        private string Text
        {
            get { return mText; }
            set
            {
                mText = value;
                Invalidate();
            }
        }

        [Category("Custom")]
        [Browsable(true)]
        [Description("显示的文字，用于代码操作")]
        [DefaultValue("trackCheckBar")]
        public string Title
        {
            get { return mText; }
            set
            {
                // Same effect as Text. A caption of a different height leaves the bar where it was
                // until a resize or a ShowText assignment recomputes TrackBarRect.
                mText = value;
                Invalidate();
            }
        }

        [Category("Custom")]
        [Browsable(true)]
        [Description("是否显示文字")]
        [DefaultValue(true)]
        public Boolean ShowText
        {
            get
            {
                return mShowText;
            }
            set
            {
                mShowText = value;

                // With neither caption nor check box, the bar takes the whole height. Otherwise it
                // sits below the caption row, as a resize lays it out.
                if ((!value)&&(!mShowCheckBox))
                {
                    // OnSizeChanged always applies TrackBarRect, which ignores ShowText, so the
                    // next resize moves the bar back under the caption row even when caption and
                    // box are both hidden.
                    track.Top = 0;
                    track.Height = Height;
                }
                else
                {
                    // TrackBarRect does not check ShowText, so setting true, or false with the box
                    // shown, reserves the caption row again.
                    track.Bounds = TrackBarRect;
                }
                Invalidate();
            }
        }

        [Category("Custom")]
        [Browsable(true)]
        [Description("字体")]
        [DefaultValue("trackCheckBar")]
        public override Font Font
        {
            get { return base.Font; }
            set
            {
                // A new font changes the measured caption height, but TrackBarRect is only
                // reapplied on resize or ShowText, so the bar keeps its old position until then.
                base.Font = value;
                track.Font = value;
            }
        }

        [Category("Custom")]
        [Description("是否显示复选框，当有复选框时，选中则控件及子控件使能；否则禁止")]
        [DefaultValue(false)]
        public Boolean ShowCheckBox
        {
            get
            {
                return mShowCheckBox;
            }
            set
            {
                // Only repaints. CheckBoxF is read again on each paint and click, and the box only
                // shifts the caption sideways, so the bar's bounds need no update.
                mShowCheckBox = value;
                Invalidate();
            }
        }

        [Category("Custom")]
        [Description("勾选时子控件是否使能；true，子控件使能；false-子控件禁止")]
        [DefaultValue(false)]
        public Boolean EnabledChildWhenChecked
        {
            get
            {
                return mEnabledChildWhenChecked;
            }
            set
            {
                // Not applied to the children now; the new mapping takes effect on the next change
                // of Checked.
                mEnabledChildWhenChecked = value;
                Invalidate();
            }
        }

        [Category("Custom")]
        [Description("复选框是否选中")]
        [DefaultValue(true)]
        public Boolean Checked
        {
            get
            {
                return mIsChecked;
            }
            set
            {
                // Changes are kept whether or not ShowCheckBox is true, so the two can be set in
                // any order. Assigning the current value does nothing and raises no event.
                if (mIsChecked != value)
                {
                    mIsChecked = value;
                    // Example: with EnabledChildWhenChecked false, unticking (value false) sets
                    // each child, here the bar, to Enabled true; with it true, the same untick
                    // disables them.
                    foreach (Control c in Controls)
                    {
                        if (mEnabledChildWhenChecked)
                        {
                            c.Enabled = value;
                        }
                        else
                        {
                            c.Enabled = !value;
                        }
                    }
                    Invalidate();
                    // The event passes null instead of EventArgs.Empty, so handlers must not read
                    // e.
                    if (CheckedChanged != null) CheckedChanged(this, null);
                }
            }
        }

        [Category("Custom")]
        [Description("是否显示三角按钮外圆框")]
        [DefaultValue(true)]
        public Boolean ShowCircleFrame
        {
            get
            {
                return track.ShowCircleFrame;
            }
            set
            {
                // From here down to PercentMode the properties keep no state of their own; each
                // value lives in the child and is read back as the child stores it.
                track.ShowCircleFrame = value;
            }
        }

        [Category("Custom")]
        [Description("是否锁定滚动条颜色；如果锁定，则使用BackColor属性指定的颜色;否则滚动条颜色BackColor的反色。")]
        [DefaultValue(false)]
        public Boolean LockBarColor
        {
            get
            {
                return track.LockBarColor;
            }
            set
            {
                track.LockBarColor = value;
            }
        }

        [Category("Custom")]
        [Description("是否显示文本框")]
        [DefaultValue(true)]
        public Boolean ShowTextBox
        {
            get
            {
                return track.ShowTextBox;
            }
            set
            {
                track.ShowTextBox = value;
            }
        }

        [Category("Custom")]
        [Description("是否显示+ - 按钮")]
        [DefaultValue(true)]
        public Boolean ShowPlusMinusButton
        {
            get
            {
                return track.ShowPlusMinusButton;
            }
            set
            {
                track.ShowPlusMinusButton = value;
            }
        }

        [Category("Custom")]
        [Description("是否显示提示信息；如果为true，当鼠标停在滚动条时，将显示鼠标当前值，最大最小值")]
        [DefaultValue(true)]
        public bool ShowToolTip
        {
            get
            {
                return track.ShowToolTip;
            }
            set
            {
                track.ShowToolTip = value;
            }
        }

        [Category("Custom")]
        [Description("滑动条渐变颜色1")]
        [DefaultValue(typeof(Color), "White")]
        public Color BarColorLinear1
        {
            get
            {
                return track.BarColorLinear1;
            }
            set
            {
                track.BarColorLinear1 = value;
            }
        }

        [Category("Custom")]
        [Description("滑动条渐变颜色2")]
        [DefaultValue(typeof(Color), "Black")]
        public Color BarColorLinear2
        {
            get
            {
                return track.BarColorLinear2;
            }
            set
            {
                track.BarColorLinear2 = value;
            }
        }

        [Category("Custom")]
        [Description("滑动条渐变色角度")]
        [DefaultValue(-90.0f)]
        public float BarColorLinearAngle
        {
            get
            {
                return track.BarColorLinearAngle;
            }
            set
            {
                track.BarColorLinearAngle = value;
            }
        }

        [Category("Custom")]
        [Description("滑动条渐变色焦点")]
        [DefaultValue(0.5f)]
        public float BarColorLinearFocus
        {
            get
            {
                return track.BarColorLinearFocus;
            }
            set
            {
                track.BarColorLinearFocus = value;
            }
        }

        [Category("Custom")]
        [Description("滑动条渐变色比例")]
        [DefaultValue(1.0f)]
        public float BarColorLinearScale
        {
            get
            {
                return track.BarColorLinearScale;
            }
            set
            {
                track.BarColorLinearScale = value;
            }
        }

        [Category("Custom")]
        [Description("最小按钮渐变色1")]
        [DefaultValue(typeof(Color), "White")]
        public Color MinColorLinear1
        {
            get
            {
                return track.MinColorLinear1;
            }
            set
            {
                track.MinColorLinear1 = value;
            }
        }

        [Category("Custom")]
        [Description("最小按钮渐变色2")]
        [DefaultValue(typeof(Color), "Black")]
        public Color MinColorLinear2
        {
            get
            {
                return track.MinColorLinear2;
            }
            set
            {
                track.MinColorLinear2 = value;
            }
        }

        [Category("Custom")]
        [Description("最小按钮渐变色角度")]
        [DefaultValue(-90.0f)]
        public float MinColorLinearAngle
        {
            get
            {
                return track.MinColorLinearAngle;
            }
            set
            {
                track.MinColorLinearAngle = value;
            }
        }

        [Category("Custom")]
        [Description("最小按钮渐变色焦点")]
        [DefaultValue(0.5f)]
        public float MinColorLinearFocus
        {
            get
            {
                return track.MinColorLinearFocus;
            }
            set
            {
                track.MinColorLinearFocus = value;
            }
        }

        [Category("Custom")]
        [Description("最小按钮渐变色比例")]
        [DefaultValue(1.0f)]
        public float MinColorLinearScale
        {
            get
            {
                return track.MinColorLinearScale;
            }
            set
            {
                track.MinColorLinearScale = value;
            }
        }

        [Category("Custom")]
        [Description("最大按钮渐变色1")]
        [DefaultValue(typeof(Color), "White")]
        public Color PlusColorLinear1
        {
            get
            {
                return track.PlusColorLinear1;
            }
            set
            {
                track.PlusColorLinear1 = value;
            }
        }

        [Category("Custom")]
        [Description("最大按钮渐变色2")]
        [DefaultValue(typeof(Color), "Black")]
        public Color PlusColorLinear2
        {
            get
            {
                return track.PlusColorLinear2;
            }
            set
            {
                track.PlusColorLinear2 = value;
            }
        }

        [Category("Custom")]
        [Description("最大按钮渐变色角度")]
        [DefaultValue(-90.0f)]
        public float PlusColorLinearAngle
        {
            get
            {
                return track.PlusColorLinearAngle;
            }
            set
            {
                track.PlusColorLinearAngle = value;
            }
        }

        [Category("Custom")]
        [Description("最大按钮渐变色焦点")]
        [DefaultValue(0.5f)]
        public float PlusColorLinearFocus
        {
            get
            {
                return track.PlusColorLinearFocus;
            }
            set
            {
                track.PlusColorLinearFocus = value;
            }
        }

        [Category("Custom")]
        [Description("最大按钮渐变色比例")]
        [DefaultValue(1.0f)]
        public float PlusColorLinearScale
        {
            get
            {
                return track.PlusColorLinearScale;
            }
            set
            {
                track.PlusColorLinearScale = value;
            }
        }

        [Category("Custom")]
        [Description("滑动器渐变颜色1")]
        [DefaultValue(typeof(Color), "White")]
        public Color SliderButtonColorLinear1
        {
            get
            {
                return track.SliderButtonColorLinear1;
            }
            set
            {
                track.SliderButtonColorLinear1 = value;
            }
        }

        [Category("Custom")]
        [Description("滑动器渐变颜色2")]
        [DefaultValue(typeof(Color), "Black")]
        public Color SliderButtonColorLinear2
        {
            get
            {
                return track.SliderButtonColorLinear2;
            }
            set
            {
                track.SliderButtonColorLinear2 = value;
            }
        }

        [Category("Custom")]
        [Description("滑动器渐变色角度")]
        [DefaultValue(-90.0f)]
        public float SliderButtonColorLinearAngle
        {
            get
            {
                return track.SliderButtonColorLinearAngle;
            }
            set
            {
                track.SliderButtonColorLinearAngle = value;
            }
        }

        [Category("Custom")]
        [Description("滑动器渐变色焦点")]
        [DefaultValue(0.5f)]
        public float SliderButtonColorLinearFocus
        {
            get
            {
                return track.SliderButtonColorLinearFocus;
            }
            set
            {
                track.SliderButtonColorLinearFocus = value;
            }
        }

        [Category("Custom")]
        [Description("滑动器渐变色比例")]
        [DefaultValue(1.0f)]
        public float SliderButtonColorLinearScale
        {
            get
            {
                return track.SliderButtonColorLinearScale;
            }
            set
            {
                track.SliderButtonColorLinearScale = value;
            }
        }

        [Category("Custom")]
        [Description("获取或设置最小值")]
        [DefaultValue(0)]
        public int Min
        {
            get
            {
                return track.Min;
            }
            set
            {
                track.Min = value;
            }
        }

        [Category("Custom")]
        [Description("获取或设置最大值")]
        [DefaultValue(10)]
        public int Max
        {
            get
            {
                return track.Max;
            }
            set
            {
                track.Max = value;
            }
        }

        [Category("Custom")]
        [Description("获取或设置当前值:int类型")]
        [DefaultValue(0)]
        public int Value
        {
            get
            {
                return track.Value;
            }
            set
            {
                track.Value = value;
            }
        }

        [Category("Custom")]
        [Description("获取或设置当前值:string类型")]
        [DefaultValue("1")]
        public string ValueText
        {
            get
            {
                return track.ValueText;
            }
            set
            {
                track.ValueText = value;
            }
        }

        [Category("Custom")]
        [Description(" 获取或设置当前值占总值的比例")]
        [DefaultValue(0)]
        public float Percent
        {
            get
            {
                return track.Percent;
            }
            set
            {
                track.Percent = value;
            }
        }

        [Category("Custom")]
        [Description(" 百分比显示还是普通模式显示；如果是百分比，则显示为x%，但Text属性获取的还是x值，此时Min，Max强制为0-100")]
        [DefaultValue(false)]
        public bool PercentMode
        {
            get
            {
                return track.PercentMode;
            }
            set
            {
                track.PercentMode = value;
            }
        }

        [Category("Custom")]
        [Description("当显示复选框，且复选框选中状态改变 后发生")]
        public event System.EventHandler CheckedChanged;

        [Category("Custom")]
        [Description("滑动值改变后发生")]
        public event System.EventHandler TrackValueChanged;

        /// <summary>
        /// Re-raises with this control as sender and null args, so subscribers see the composite
        /// rather than the inner bar.
        /// </summary>
        private void track_TrackValueChaned(object sender, EventArgs e)
        {
            if (TrackValueChanged != null)
            {
                TrackValueChanged(this, null);
            }
        }

        #endregion

        #region Public
        /// <summary>
        /// Order matters: InitializeComponent creates track, and InitMembers then subscribes to it;
        /// the style flags are set before the first paint.
        /// </summary>
        public TrackCheckBar4()
        {
            InitializeComponent();
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            DoubleBuffered = true;
            // 设置绘制控件样式
            // 双缓存区绘图
            // 重新定义控件绘制样式
            SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
            InitMembers();
        }

        #endregion

        #region 绘制
        /// <summary>
        /// Draws the circle, then the tick, then the caption; the bar paints itself as a child
        /// control.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Color c = ForeColor;

            // 图像质量优先(消除锯齿)
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            // DrawBox runs even when ShowCheckBox is false; CheckBoxF is then a zero-size
            // rectangle at X 3.
            DrawBox(e.Graphics,CheckBoxF,c);
            DrawCheckedFlag(e.Graphics, StringAlignment.Near, StringAlignment.Center, CheckedFlag, CheckBoxF, c);
            if (ShowText)
            {
                // The tick and caption stay in ForeColor even when the control is disabled; only
                // the circle outline changes colour.
                DrawText(e.Graphics, StringAlignment.Near, StringAlignment.Center, Text , TextRectF , c);
            }
        }

        /// <summary>
        /// Creates and disposes its own pen on each paint; the ellipse fills the square CheckBoxF,
        /// which gives a circle.
        /// </summary>
        private void DrawBox(Graphics g, RectangleF rectF , Color c)
        {
            Pen p = new Pen(c);
            if (!Enabled)
            {
                p.Color = DisableColor;
            }
            g.DrawEllipse(p, rectF.X, rectF.Y, rectF.Width, rectF.Height);
            p.Dispose();
            p = null;
        }

        /// <summary>
        /// Draws the √ string in the circle's rectangle only when the box is shown and ticked.
        /// </summary>
        private void DrawCheckedFlag(Graphics g, StringAlignment h, StringAlignment v, String text, RectangleF rectF, Color c)
        {
            if (Checked && ShowCheckBox)
            {
                DrawText(g, StringAlignment.Near, StringAlignment.Center, text, rectF, c);
            }
        }

        /// <summary>
        /// NoWrap keeps the text on one line, and text past the layout rectangle is cut at its
        /// edge. The brush and format are disposed after drawing.
        /// </summary>
        private void DrawText(Graphics g, StringAlignment h, StringAlignment v, String text, RectangleF rectF, Color c)
        {
            //  该类主要用于封装GDI+文本布局信息(如布局,显示操作等)
            //  GDI+为所有工作和图形对象提供很多类
            StringFormat sf = new StringFormat();
            //  设置文本对齐方式
            sf.Alignment = h;
            sf.LineAlignment = v;
            sf.FormatFlags = StringFormatFlags.NoWrap;
            SolidBrush b = new SolidBrush(c);

            g.DrawString(text, Font, b, rectF, sf);

            b.Dispose();
            b = null;
            sf.Dispose();
            sf = null;
        }

        /// <summary>
        /// Only a left click inside the circle toggles the tick. When the box is hidden, CheckBoxF
        /// is empty, so no click toggles it.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            // Toggling through the Checked setter means a click also updates the children's
            // Enabled and raises CheckedChanged.
            if (CheckBoxF.Contains(e.Location)) Checked = !Checked;
        }
              
        /// <summary>
        /// Lays out the bar before calling base, so SizeChanged handlers raised by the base already
        /// see it in place.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            #region 子控件处理
            // TrackBarRect is evaluated twice, measuring the caption each time; both calls give
            // the same rectangle. Example: Height 40 and a 15-pixel caption put the bar at Y 20
            // with height 20.
            track.Location = TrackBarRect.Location;
            track.Size = TrackBarRect.Size;
            #endregion

            base.OnSizeChanged(e);
        }

        #endregion

        #region 对象属性
        /// <summary>
        /// Used only for the circle outline while the control is disabled.
        /// </summary>
        private Color DisableColor
        {
            get
            {
                return SystemColors.ControlDark;
            }
        }

        /// <summary>
        /// A square whose side equals the caption's measured line height, at X 3, Y 0. When the box
        /// is hidden, width and height stay 0, so Contains never matches and the caption starts at
        /// X 4.
        /// </summary>
        private RectangleF CheckBoxF
        {
            get
            {
                RectangleF rectF = new RectangleF(3,0,0,0);
                if (ShowCheckBox)
                {
                    // Reading Handle creates the window handle if it does not exist yet, so
                    // reading this property can create it.
                    using (Graphics g = Graphics.FromHwnd(Handle))
                    {
                        rectF.Width = rectF.Height = g.MeasureString(Text, Font).Height;
                    }
                }
                return rectF;
            }
        }
        /// <summary>
        /// Empty (all zero) when the caption is null or empty, which makes TrackBarRect put the bar
        /// at Y 5. Otherwise it is the measured caption size at Y 0, to the right of the circle.
        /// Example: a shown box with a 15-pixel line gives CheckBoxF (3,0,15,15), so the caption
        /// starts at X 19.
        /// </summary>
        private RectangleF TextRectF
        {
            get
            {
                RectangleF rectF = new RectangleF(0,0,0,0);
                if (!String.IsNullOrEmpty(Text))
                {
                    using (Graphics g = Graphics.FromHwnd(Handle))
                    {
                        SizeF sizeF = g.MeasureString(Text, Font);
                        rectF.X = CheckBoxF.Right + 1;
                        rectF.Size = sizeF;
                    }
                }
                return rectF;
            }

        }
        /// <summary>
        /// A full-width rectangle starting 5 pixels under the caption; its height subtracts the
        /// caption height and the gap, with both truncated to ints. Example: Height 40 and a
        /// caption 15.6 pixels tall give Y 20 and height 20.
        /// </summary>
        private Rectangle TrackBarRect
        {
            get
            {
                return new Rectangle(0, 0, 0, 0)
                {
                    Location = new Point(0, (int)TextRectF.Bottom + 5),
                    Size = new Size(Width, Height - (int)TextRectF.Height - 5)
                };
            }
        }

        /// <summary>
        /// The tick is drawn as text in the control's Font, so its size follows the font just as
        /// the circle's does.
        /// </summary>
        private String CheckedFlag
        {
            get
            {
                 return "√";
            }
        }

        #endregion

        #region 资源
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container if one exists, then the base class disposes the
            // control and its child bar.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        #region 组件设计器生成的代码
        /// <summary>
        /// When this.Size is set here, mText is still null and the box hidden, so OnSizeChanged
        /// computes an empty caption row and places the bar at Y 5 across the full 235-pixel width.
        /// The location (7, 0) set earlier does not last.
        /// </summary>
        private void InitializeComponent()
        {
            this.track = new TrackEditBarEx3();
            this.SuspendLayout();
            // 
            // track
            // 
            this.track.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.track.BackColor = System.Drawing.Color.Black;
            this.track.ForeColor = System.Drawing.Color.White;
            this.track.Location = new System.Drawing.Point(7, 0);
            this.track.MinimumSize = new System.Drawing.Size(100, 20);
            this.track.Name = "track";
            this.track.Percent = 0F;
            this.track.Size = new System.Drawing.Size(219, 23);
            this.track.TabIndex = 0;
            this.track.ValueText = "0";
            // 
            // TrackCheckBar
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.track);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "TrackCheckBar";
            this.Size = new System.Drawing.Size(235, 23);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
