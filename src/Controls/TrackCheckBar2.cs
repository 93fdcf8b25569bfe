/*
 * Hosts a slider control (TrackEditBarEx2) beneath a painted caption row that can also hold a
 * circular check box. The constructor creates the child, subscribes to its value event and sets
 * defaults. After that, resizing or changing the caption runs the chain TextRectF → TrackBarRect,
 * which places the slider below the measured caption. Many appearance and value properties pass
 * straight through to the child, while Checked flips the Enabled state of the child controls and
 * raises CheckedChanged. OnPaint draws the circle, the tick mark and the caption on this control's
 * own surface, and a left click inside the circle toggles Checked.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace zalsaTec.Controls
{
    #region 滑动条
    /// <summary>
    /// The toolbox shows the standard TrackBar icon for this control, and TrackValueChanged is the
    /// event the designer wires up on a double-click.
    /// </summary>
    [ToolboxBitmap(typeof(TrackBar))]
    [DefaultEvent("TrackValueChanged")]
    public class TrackCheckBar2 : UserControlEx
    {
        public TrackCheckBar2()
        {
            // InitializeComponent must run first because it creates track. InitMembers and the
            // overridden BackColor and ForeColor setters all dereference that field.
            InitializeComponent();

            // Transparent back colours are allowed, and the control paints itself into a buffer so
            // the caption and circle redraw without flicker.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);

            // InitMembers writes fields directly rather than through the properties, so it causes
            // no relayout or repaint of its own.
            InitMembers();
        }
        #region 字段成员
        //显示文本成员
        private string mText;
        //是否显示Text
        private bool mShowText;
        //是否显示复选框
        private bool mShowCheckBox = false;
        //复选框是否选中
        private bool mIsChecked = false;
        //当勾选时，控件是否使能；true-使能；false-禁止；
        private bool mEnabledChildWhenChecked = false;
        #endregion

        #region 内部控件
        /// <summary>
        /// The only child created here. The layout code moves it, and the Checked setter changes
        /// its Enabled state along with that of any other child.
        /// </summary>
        private TrackEditBarEx2 track;
        #endregion

        #region 私有函数
        private void InitMembers()
        {
            mEnabledChildWhenChecked = false;
            mShowText = true;
            mShowCheckBox = false;
            // The default caption goes straight into mText. The bounds track received while mText
            // was still null during InitializeComponent are therefore not recomputed here; the
            // next resize or Title assignment lays the slider out against this caption.
            mText = "trackCheckBar";
            // The subscription relays the child's value event to this control's own
            // TrackValueChanged.
            track.TrackValueChaned += new EventHandler(track_TrackValueChaned);
        }
        #endregion

        #region 对象属性
        [Category("Custom"), Description("背景")]
        [DefaultValue(false)]
        public override Color BackColor
        {
            get { return base.BackColor; }
            // The slider gets the same colour, so it matches the caption area painted by this
            // control.
            set { base.BackColor = value; track.BackColor = value; }
        }

        [Category("Custom"), Description("前景色")]
        [DefaultValue(false)]
        public override Color ForeColor
        {
            get { return base.ForeColor; }
            // OnPaint draws the circle, tick and caption in ForeColor, and the child is given the
            // same colour.
            set { base.ForeColor = value; track.ForeColor = value; }
        }

        [Category("Custom"), Browsable(false), Description("显示的文字，用于设计器操作"), DefaultValue("trackCheckBar")]
        private string Text
        {
            // Text and Title share mText. This private member hides the inherited Text inside the
            // class, so the painting and measuring code reads mText through it. Setting it
            // re-measures the caption and moves the slider below it.
            get { return mText; }
            set { mText = value; track.Bounds = TrackBarRect; this.Invalidate(); }
        }

        [Category("Custom"), Browsable(true), Description("显示的文字，用于代码操作"), DefaultValue("trackCheckBar")]
        public string Title
        {
            get { return mText; }
            // The slider is placed below the new caption.
            set { mText = value; track.Bounds = TrackBarRect; this.Invalidate(); }
        }

        [Category("Custom"), Browsable(true), Description("是否显示文字"), DefaultValue(true)]
        public bool ShowText
        {
            get { return mShowText; }
            set
            {
                mShowText = value;
                // With neither caption nor check box shown, the slider takes the whole height
                // starting from the top. Otherwise TrackBarRect is used, and it measures the
                // caption regardless of ShowText, so while the check box is shown the caption row
                // stays reserved even with the text hidden.
                if (!value && !mShowCheckBox)
                {
                    track.Top = 0;
                    track.Height = this.Height;
                }
                else
                {
                    // The slider is placed below the caption as a resize places it.
                    track.Bounds = TrackBarRect;
                }
                this.Invalidate();
            }
        }

        [Category("Custom"), Browsable(true), Description("字体"), DefaultValue("trackCheckBar")]
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                // Font drives the caption measurement, but this setter does not move the slider
                // itself; that happens on the next resize or caption change.
                base.Font = value;
                track.Font = value;
            }
        }

        [Category("Custom"), Description("是否显示复选框，当有复选框时，选中则控件及子控件使能；否则禁止"), DefaultValue(false)]
        public bool ShowCheckBox
        {
            get { return mShowCheckBox; }
            set
            {
                // Only a repaint is needed. The circle pushes the caption to the right but not
                // down, and the slider rectangle does not depend on it.
                mShowCheckBox = value;
                this.Invalidate();
            }
        }

        [Category("Custom"), Description("勾选时子控件是否使能；true，子控件使能；false-子控件禁止"), DefaultValue(false)]
        public bool EnabledChildWhenChecked
        {
            get { return mEnabledChildWhenChecked; }
            set
            {
                // This only affects later Checked changes. Children keep their current Enabled
                // state until Checked next flips.
                mEnabledChildWhenChecked = value;
                this.Invalidate();
            }
        }

        [Category("Custom"), Description("复选框是否选中"), DefaultValue(false)]
        public bool Checked
        {
            get { return mIsChecked; }
            set
            {
                // The state is kept whether or not the check box is shown; setting the current
                // value again does nothing and raises no event.
                if (mIsChecked != value)
                {
                    mIsChecked = value;
                    // Every child follows the same rule. With EnabledChildWhenChecked true,
                    // children are enabled exactly when checked; with it false (the default),
                    // checking disables them. Example: with defaults, setting Checked to true sets
                    // track.Enabled to false. This control itself stays enabled, so its check box
                    // can still be clicked.
                    foreach (Control c in this.Controls)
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
                    this.Invalidate();

                    // The event is raised with null event args, whether or not the check box is
                    // visible.
                    if (CheckedChanged != null) CheckedChanged(this, null);
                }
            }
        }

        /// <summary>
        /// From here on the properties keep no state of their own. Each getter and setter goes
        /// straight to the child, so whatever the child does with a value applies unchanged.
        /// </summary>
        [Category("Custom"), Description("是否显示三角按钮外圆框"), DefaultValue(true)]
        public bool ShowCircleFrame
        {
            get { return track.ShowCircleFrame; }
            set
            {
                track.ShowCircleFrame = value;
            }
        }


        [Category("Custom"), Description("是否锁定滚动条颜色；如果锁定，则使用BackColor属性指定的颜色;否则滚动条颜色BackColor的反色。"), DefaultValue(false)]
        public bool LockBarColor
        {
            get { return track.LockBarColor; }
            set
            {
                track.LockBarColor = value;
            }
        }

        [Category("Custom"), Description("是否显示文本框"), DefaultValue(true)]
        public bool ShowTextBox
        {
            get { return track.ShowTextBox; }
            set
            {
                track.ShowTextBox = value;
            }
        }

        [Category("Custom"), Description("是否显示+ - 按钮"), DefaultValue(true)]
        public bool ShowPlusMinusButton
        {
            get { return track.ShowPlusMinusButton; }
            set
            {
                track.ShowPlusMinusButton = value;
            }
        }

        [Category("Custom"), Description("是否显示提示信息；如果为true，当鼠标停在滚动条时，将显示鼠标当前值，最大最小值"), DefaultValue(true)]
        public bool ShowToolTip
        {
            get { return track.ShowToolTip; }
            set
            {
                track.ShowToolTip = value;
            }
        }

        [Category("Custom"), Description("滑动条渐变颜色1"), DefaultValue(typeof(Color), "White")]
        public Color BarColorLinear1
        {
            get { return track.BarColorLinear1; }
            set
            {
                track.BarColorLinear1 = value;
            }
        }

        [Category("Custom"), Description("滑动条渐变颜色2"), DefaultValue(typeof(Color), "Black")]
        public Color BarColorLinear2
        {
            get { return track.BarColorLinear2; }
            set
            {
                track.BarColorLinear2 = value;
            }
        }
        [Category("Custom"), Description("滑动条渐变色角度"), DefaultValue(-90f)]
        public float BarColorLinearAngle
        {
            get { return track.BarColorLinearAngle; }
            set
            {
                track.BarColorLinearAngle = value;
            }
        }

        [Category("Custom"), Description("滑动条渐变色焦点"), DefaultValue(0.5f)]
        public float BarColorLinearFocus
        {
            get { return track.BarColorLinearFocus; }
            set
            {
                track.BarColorLinearFocus = value;
            }
        }

        [Category("Custom"), Description("滑动条渐变色比例"), DefaultValue(1f)]
        public float BarColorLinearScale
        {
            get { return track.BarColorLinearScale; }
            set
            {
                track.BarColorLinearScale = value;
            }
        }

        [Category("Custom"), Description("最小按钮渐变色1"), DefaultValue(typeof(Color), "White")]
        public Color MinColorLinear1
        {
            get { return track.MinColorLinear1; }
            set
            {
                track.MinColorLinear1 = value;
            }
        }

        [Category("Custom"), Description("最小按钮渐变色2"), DefaultValue(typeof(Color), "Black")]
        public Color MinColorLinear2
        {
            get { return track.MinColorLinear2; }
            set
            {
                track.MinColorLinear2 = value;
            }
        }

        [Category("Custom"), Description("最小按钮渐变色角度"), DefaultValue(-90f)]
        public float MinColorLinearAngle
        {
            get { return track.MinColorLinearAngle; }
            set
            {
                track.MinColorLinearAngle = value;
            }
        }

        [Category("Custom"), Description("最小按钮渐变色焦点"), DefaultValue(0.5f)]
        public float MinColorLinearFocus
        {
            get { return track.MinColorLinearFocus; }
            set
            {
                track.MinColorLinearFocus = value;
            }
        }

        [Category("Custom"), Description("最小按钮渐变色比例"), DefaultValue(1f)]
        public float MinColorLinearScale
        {
            get { return track.MinColorLinearScale; }
            set
            {
                track.MinColorLinearScale = value;
            }
        }

        [Category("Custom"), Description("最大按钮渐变色1"), DefaultValue(typeof(Color), "White")]
        public Color PlusColorLinear1
        {
            get { return track.PlusColorLinear1; }
            set
            {
                track.PlusColorLinear1 = value;
            }
        }

        [Category("Custom"), Description("最大按钮渐变色2"), DefaultValue(typeof(Color), "Black")]
        public Color PlusColorLinear2
        {
            get { return track.PlusColorLinear2; }
            set
            {
                track.PlusColorLinear2 = value;
            }
        }

        [Category("Custom"), Description("最大按钮渐变色角度"), DefaultValue(-90f)]
        public float PlusColorLinearAngle
        {
            get { return track.PlusColorLinearAngle; }
            set
            {
                track.PlusColorLinearAngle = value;
            }
        }

        [Category("Custom"), Description("最大按钮渐变色焦点"), DefaultValue(0.5f)]
        public float PlusColorLinearFocus
        {
            get { return track.PlusColorLinearFocus; }
            set
            {
                track.PlusColorLinearFocus = value;
            }
        }

        [Category("Custom"), Description("最大按钮渐变色比例"), DefaultValue(1f)]
        public float PlusColorLinearScale
        {
            get { return track.PlusColorLinearScale; }
            set
            {
                track.PlusColorLinearScale = value;
            }
        }

        [Category("Custom"), Description("滑动器渐变颜色1"), DefaultValue(typeof(Color), "White")]
        public Color SliderButtonColorLinear1
        {
            get { return track.SliderButtonColorLinear1; }
            set
            {
                track.SliderButtonColorLinear1 = value;
            }
        }

        [Category("Custom"), Description("滑动器渐变颜色2"), DefaultValue(typeof(Color), "Black")]
        public Color SliderButtonColorLinear2
        {
            get { return track.SliderButtonColorLinear2; }
            set
            {
                track.SliderButtonColorLinear2 = value;
            }
        }

        [Category("Custom"), Description("滑动器渐变色角度"), DefaultValue(-90f)]
        public float SliderButtonColorLinearAngle
        {
            get { return track.SliderButtonColorLinearAngle; }
            set
            {
                track.SliderButtonColorLinearAngle = value;
            }
        }

        [Category("Custom"), Description("滑动器渐变色焦点"), DefaultValue(0.5f)]
        public float SliderButtonColorLinearFocus
        {
            get { return track.SliderButtonColorLinearFocus; }
            set
            {
                track.SliderButtonColorLinearFocus = value;
            }
        }

        [Category("Custom"), Description("滑动器渐变色比例"), DefaultValue(1f)]
        public float SliderButtonColorLinearScale
        {
            get { return track.SliderButtonColorLinearScale; }
            set
            {
                track.SliderButtonColorLinearScale = value;
            }
        }

        /// <summary>
        /// Min, Max and Value are handed to the child as given. Any ordering or clamping among them
        /// is done by the child.
        /// </summary>
        [Category("Custom"), Description("获取或设置最小值"), DefaultValue(0)]
        public int Min
        {
            get { return track.Min; }
            set
            {
                track.Min = value;
            }
        }

        [Category("Custom"), Description("获取或设置最大值"), DefaultValue(10)]
        public int Max
        {
            get { return track.Max; }
            set
            {
                track.Max = value;
            }
        }

        [Category("Custom"), Description("获取或设置当前值:int类型"), DefaultValue(0)]
        public int Value
        {
            get { return track.Value; }
            set
            {
                track.Value = value;
            }
        }

        [Category("Custom"), Description("获取或设置当前值:string类型"), DefaultValue("1")]
        public string ValueText
        {
            get { return track.ValueText; }
            set
            {
                track.ValueText = value;
            }
        }

        [Category("Custom"), Description(" 获取或设置当前值占总值的比例"), DefaultValue(0)]
        public float Percent
        {
            get { return track.Percent; }
            set
            {
                track.Percent = value;
            }
        }

        [Category("Custom"), Description(" 百分比显示还是普通模式显示；如果是百分比，则显示为x%，但Text属性获取的还是x值，此时Min，Max强制为0-100"), DefaultValue(false)]
        public bool PercentMode
        {
            get { return track.PercentMode; }
            set
            {
                track.PercentMode = value;
            }
        }


        #endregion

        #region 属性事件

        /// <summary>
        /// Raised only from the Checked setter, and only when the value actually changes.
        /// </summary>
        [Category("Custom"), Description("当显示复选框，且复选框选中状态改变 后发生")]
        public event EventHandler CheckedChanged;


        [Category("Custom"), Description("滑动值改变后发生")]
        public event EventHandler TrackValueChanged;
        /// <summary>
        /// The child's event is re-raised with this control as sender and null args, so subscribers
        /// see this control and not the inner slider.
        /// </summary>
        private void track_TrackValueChaned(object sender, EventArgs e)
        {
            if (TrackValueChanged != null)
            {
                TrackValueChanged(this, null);
            }
        }
        #endregion

        #region 重载事件

        /// <summary>
        /// The paint order is the circle, then the tick mark inside it, then the caption. All three
        /// use ForeColor, and only the circle switches to DisableColor while the control is
        /// disabled.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Color c = this.ForeColor;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            DrawBox(e.Graphics, this.CheckBoxF, c);//先绘制复选框
            DrawCheckedFlag(e.Graphics, StringAlignment.Near, StringAlignment.Center, this.CheckedFlag, this.CheckBoxF, c);//绘制是否选中标志
            if (ShowText)
            {
                DrawText(e.Graphics, StringAlignment.Near, StringAlignment.Center, this.Text, this.TextRectF, c);//绘制文字
            }
        }
        private void DrawBox(Graphics g, RectangleF rectF, Color c)
        {
            // The pen draws a single ellipse and is then disposed. CheckBoxF is square, so the
            // ellipse is a circle.
            Pen p = new Pen(c);
            if (!this.Enabled)
            {
                p.Color = this.DisableColor;
            }

            g.DrawEllipse(p, rectF.X, rectF.Y, rectF.Width, rectF.Height);
            p.Dispose();
            p = null;
        }
        private void DrawCheckedFlag(Graphics g, StringAlignment h, StringAlignment v, string text, RectangleF rectF, Color c)
        {
            // The tick is drawn as text in the circle's rectangle, left-aligned and vertically
            // centred. A checked state with the box hidden paints nothing here.
            if (this.Checked && ShowCheckBox)
            {
                DrawText(g, h, v, text, rectF, c);
            }
        }
        private void DrawText(Graphics g, StringAlignment h, StringAlignment v, string text, RectangleF rectF, Color c)
        {
            // NoWrap keeps a caption that is longer than its rectangle on one line instead of
            // breaking it. The brush and the format are disposed after the single DrawString call.
            StringFormat sf = new StringFormat();
            sf.Alignment = h;
            sf.LineAlignment = v;
            sf.FormatFlags = StringFormatFlags.NoWrap;
            SolidBrush b = new SolidBrush(c);
            g.DrawString(text, this.Font, b, rectF, sf);
            b.Dispose();
            b = null;
            sf.Dispose();
            sf = null;
        }
        /// <summary>
        /// Only a left click inside the check box toggles the state; while the check box is
        /// hidden, CheckBoxF is empty and no click does.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            if (this.CheckBoxF.Contains(e.Location))
                this.Checked = !this.Checked;

        }
        protected override void OnSizeChanged(EventArgs e)
        {

            // The slider is moved before base.OnSizeChanged so that SizeChanged handlers already
            // see the new layout. Each read of TrackBarRect measures the caption again.
            track.Location = this.TrackBarRect.Location;
            track.Size = this.TrackBarRect.Size;

            base.OnSizeChanged(e);
        }
        #endregion

        #region 内部属性

        private Color DisableColor
        {
            get
            {
                // This colour is used for the circle's outline while the control is disabled.
                return SystemColors.ControlDark;
            }
        }
        private RectangleF CheckBoxF
        {
            get
            {
                // The circle sits 3 px from the left edge at the top. It is square, with a side
                // equal to the caption's measured line height. When ShowCheckBox is false it stays
                // zero-sized, which is why OnMouseDown ignores clicks then. Example: a caption
                // measuring 15.3 px high gives (3, 0, 15.3, 15.3).
                RectangleF rectF = new RectangleF(3, 0, 0, 0);
                if (ShowCheckBox)
                {
                    // Graphics.FromHwnd needs a window handle, and reading Handle creates one if
                    // the control does not have one yet.
                    using (Graphics g = Graphics.FromHwnd(this.Handle))
                    {
                        rectF.Width = rectF.Height = g.MeasureString(this.Text, this.Font).Height;
                    }
                }

                return rectF;
            }
        }
        private RectangleF TextRectF
        {
            get
            {
                // The caption's top-left is at y = 0, one pixel right of the circle, and its size
                // is the measured caption size. An empty or null caption gives an all-zero
                // rectangle. Example: circle (3, 0, 15, 15) and a caption measuring 60×15 give
                // (19, 0, 60, 15). With the box hidden the circle's right edge is 3, so X is 4.
                RectangleF rectF = new RectangleF(0, 0, 0, 0);
                if (!string.IsNullOrEmpty(Text))
                {
                    using (Graphics g = Graphics.FromHwnd(this.Handle))
                    {
                        SizeF size = g.MeasureString(Text, Font);
                        rectF.X = CheckBoxF.Right + 1;
                        rectF.Size = size;
                    }
                }

                return rectF;
            }
        }

        private Rectangle TrackBarRect
        {
            get
            {
                // The slider spans the full width, starts 5 px below the caption and takes the
                // rest of the height. The int casts truncate the float values. Example: Height 40
                // and a caption 15.6 high give Y = 15 + 5 = 20 and height = 40 − 15 − 5 = 20. With
                // an empty caption, Y = 5 and the height is Height − 5.
                return new Rectangle(0, 0, 0, 0)
                {
                    Location = new Point(0, (int)TextRectF.Bottom + 5),
                    Size = new Size(this.Width, this.Height - (int)TextRectF.Height - 5)
                };
            }
        }
        private string CheckedFlag
        {
            get
            {
                // This is the tick glyph that DrawCheckedFlag draws inside the circle when Checked
                // is true.
                return "√";
            }
        }
        #endregion

        #region 自动产生的
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The child slider belongs to Controls,
            // which the base Control disposal handles.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.track = new zalsaTec.Controls.TrackEditBarEx2();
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
    #endregion
}
