/*
 * A Windows Forms user control that paints a title and an optional round check box above an
 * embedded TrackEditBarEx3, and re-exposes most of that child's appearance and value properties as
 * its own. Nearly all of the track properties simply forward to the child, while BackColor,
 * ForeColor and Font set both this control and the child. The child's bounds are computed from the
 * measured title height whenever ShowText is assigned, and OnSizeChanged reassigns ShowText, so
 * each resize lays the track out again. Changing Checked, by code or by a left click inside the
 * check box area, sets Enabled on every child control and raises CheckedChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace zalsaTec.Controls
{
    /// <summary>
    /// Holds one child control, track, created in InitializeComponent. The title and the check box
    /// are not controls: they are drawn in OnPaint and hit-tested in OnMouseDown.
    /// </summary>
    [ToolboxBitmap(typeof(TrackBar))]
    [DefaultEvent("TrackValueChanged")]
    public class TrackCheckBar3 : UserControlEx
    {
        /// <summary>
        /// Title string shared by the private Text and the public Title properties. It is painted,
        /// and it is measured to size the box and the area above the track.
        /// </summary>
        private string mText;
        private bool mShowText;

        /// <summary>
        /// When false, CheckBoxF has zero size, so no check mark is drawn and clicks never toggle
        /// Checked.
        /// </summary>
        private bool mShowCheckBox;
        /// <summary>
        /// Starts true but is not pushed to the children at construction. The children's Enabled
        /// state changes only when the Checked setter sees a different value.
        /// </summary>
        private bool mIsChecked;
        /// <summary>
        /// Chooses how Checked maps onto the children: true makes Enabled follow Checked, false
        /// makes it the opposite.
        /// </summary>
        private bool mEnabledChildWhenChecked;

        /// <summary>
        /// The only child control. The track properties and the color and font overrides
        /// dereference it, so it must exist before any of them runs.
        /// </summary>
        private TrackEditBarEx3 track;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        public TrackCheckBar3()
        {
            // Must come first: it creates track, which InitMembers then subscribes to, and which
            // the BackColor and ForeColor overrides write to.
            InitializeComponent();
            // UserPaint with double buffering lets OnPaint draw the title and circle without
            // flicker. SupportsTransparentBackColor allows a transparent BackColor.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);

            InitMembers();
        }
        /// <summary>
        /// Sets defaults directly on the fields, so no setter runs. The track is not laid out again
        /// and the children's Enabled state is untouched until a later ShowText assignment, resize
        /// or Checked change.
        /// </summary>
        private void InitMembers()
        {
            mEnabledChildWhenChecked = false;
            mShowText = true;

            mShowCheckBox = false;
            mIsChecked = true;

            mText = "trackCheckBar";

            // Forwards the child's value changes to TrackValueChanged, with this control as the
            // sender.
            track.TrackValueChaned += new EventHandler(track_TrackValueChaned);
        }
        #region System
        [Category("Custom")]
        [Description("背景")]
        [DefaultValue(false)]
        public override Color BackColor
        {
            get { return base.BackColor; }
            // Mirrors the color onto the track so the embedded bar matches. InitializeComponent's
            // own BackColor assignment also goes through here, after track has been created.
            set
            {
                base.BackColor = value;
                track.BackColor = value;
            }
        }
        [Category("Custom")]
        [Description("前景色")]
        [DefaultValue(false)]
        public override Color ForeColor
        {
            get { return base.ForeColor; }
            // Like BackColor, keeps the track's text and drawing color in step with the title,
            // which OnPaint draws in ForeColor.
            set
            {
                base.ForeColor = value;
                track.ForeColor = value;
            }
        }
        /// <summary>
        /// Inside this class, Text resolves to this private member, so OnPaint, CheckBoxF and
        /// TextRectF read mText, not Control.Text.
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
                this.Invalidate();
            }
        }
        /// <summary>
        /// Public way to set the same mText that painting uses. It only repaints, so the track's
        /// bounds stay as they are until the next layout, even if the title changes from empty to
        /// non-empty.
        /// </summary>
        [Category("Custom")]
        [Browsable(true)]
        [Description("显示的文字，用于代码操作")]
        [DefaultValue("trackCheckBar")]
        public string Title
        {
            get { return mText; }
            set
            {
                mText = value;
                this.Invalidate();
            }
        }
        [Category("Custom")]
        [Browsable(true)]
        [Description("是否显示文字")]
        [DefaultValue(true)]
        public bool ShowText
        {
            get { return mShowText; }
            set
            {
                mShowText = value;

                // The track fills the full height only when neither the title nor the check box is
                // shown, and its width is left as it is. Otherwise TrackBarRect still reserves the
                // title's height when ShowText is false but the check box is on, because TextRectF
                // measures mText regardless of ShowText.
                if (!value && !mShowCheckBox)
                {
                    track.Top = 0;
                    track.Height = this.Height;
                }
                else
                {
                    // The track goes below the title as a resize lays it out.
                    track.Bounds = TrackBarRect;
                }
               this.Invalidate();
            }
        }
        [Category("Custom")]
        [Browsable(true)]
        [Description("字体")]
        [DefaultValue( "trackCheckBar")]
        public override Font Font
        {
            get { return base.Font; }
            set
            {
                // A new font changes the measured heights, but the track is laid out again only on
                // the next ShowText assignment or resize.
                base.Font = value;
                track.Font = value;
            }
        }
        #endregion System

        #region CheckBox
        [Category("Custom")]
        [Description("是否显示复选框，当有复选框时，选中则控件及子控件使能；否则禁止")]
        [DefaultValue(false)]
        public bool ShowCheckBox
        {
            get { return mShowCheckBox; }
            set
            {
                // Only repaints. The track's position is recomputed on the next ShowText
                // assignment or resize.
                mShowCheckBox = value;
                this.Invalidate();
            }
        }
        [Category("Custom")]
        [Description("勾选时子控件是否使能；true，子控件使能；false-子控件禁止")]
        [DefaultValue(false)]
        public bool EnabledChildWhenChecked
        {
            get { return mEnabledChildWhenChecked; }
            set
            {
                // Does not re-apply Enabled to the children. The new mapping takes effect at the
                // next Checked change.
                mEnabledChildWhenChecked = value;
                this.Invalidate();
            }
        }
        [Category("Custom")]
        [Description("复选框是否选中")]
        [DefaultValue(true)]
        public bool Checked
        {
            get { return mIsChecked; }
            set
            {
                // Assignments are kept while the check box is hidden too, so the order in which
                // Checked and ShowCheckBox are set does not matter.
                if (mIsChecked != value)
                {
                    mIsChecked = value;

                    // With EnabledChildWhenChecked false, unchecking sets every child's Enabled to
                    // true and checking sets it to false. With the flag true, the results are
                    // swapped.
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
                    // The event fires only on a real change, shown box or not, and passes null
                    // instead of EventArgs.Empty, so handlers must not read the argument.
                    if (CheckedChanged != null)
                        CheckedChanged(this, null);
                }
            }
        }

        [Category("Custom")]
        [Description("当显示复选框，且复选框选中状态改变 后发生")]
        public event EventHandler CheckedChanged;
        #endregion

        #region Track
        /// <summary>
        /// The properties from here to PercentMode store nothing in this control: each reads and
        /// writes the member of track with the same name, so their behaviour is the child's.
        /// </summary>
        [Category("Custom")]
        [Description("是否显示三角按钮外圆框")]
        [DefaultValue(true)]
        public bool ShowCircleFrame
        {
            get { return track.ShowCircleFrame; }
            set
            {
                track.ShowCircleFrame = value;
            }
        }
        [Category("Custom")]
        [Description("是否锁定滚动条颜色；如果锁定，则使用BackColor属性指定的颜色;否则滚动条颜色BackColor的反色。")]
        [DefaultValue(false)]
        public bool LockBarColor
        {
            get { return track.LockBarColor; }
            set
            {
                track.LockBarColor = value;
            }
        }
        [Category("Custom")]
        [Description("是否显示文本框")]
        [DefaultValue(true)]
        public bool ShowTextBox
        {
            get { return track.ShowTextBox; }
            set
            {
                track.ShowTextBox = value;
            }
        }
        [Category("Custom")]
        [Description("是否显示+ - 按钮")]
        [DefaultValue(true)]
        public bool ShowPlusMinusButton
        {
            get { return track.ShowPlusMinusButton; }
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
            get { return track.ShowToolTip; }
            set
            {
                track.ShowToolTip = value;
            }
        }

        //滑动条属性////////////////////////////////////////////////////////////////
        [Category("Custom")]
        [Description("滑动条渐变颜色1")]
        [DefaultValue(typeof(Color), "White")]
        public Color BarColorLinear1
        {
            get { return track.BarColorLinear1; }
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
            get { return track.BarColorLinear2; }
            set
            {
                track.BarColorLinear2 = value;
            }
        }
        [Category("Custom")]
        [Description("滑动条渐变色角度")]
        [DefaultValue(-90f)]
        public float BarColorLinearAngle
        {
            get { return track.BarColorLinearAngle; }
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
            get { return track.BarColorLinearFocus; }
            set
            {
                track.BarColorLinearFocus = value;
            }
        }
        [Category("Custom")]
        [Description("滑动条渐变色比例")]
        [DefaultValue(1f)]
        public float BarColorLinearScale
        {
            get { return track.BarColorLinearScale; }
            set
            {
                track.BarColorLinearScale = value;
            }
        }
        //最小按钮属性///////////////////////////////////////////////////////////////
        [Category("Custom")]
        [Description("最小按钮渐变色1")]
        [DefaultValue(typeof(Color), "White")]
        public Color MinColorLinear1
        {
            get { return track.MinColorLinear1; }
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
            get { return track.MinColorLinear2; }
            set
            {
                track.MinColorLinear2 = value;
            }

        }
        [Category("Custom")]
        [Description("最小按钮渐变色角度")]
        [DefaultValue(-90f)]
        public float MinColorLinearAngle
        {
            get { return track.MinColorLinearAngle; }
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
            get { return track.MinColorLinearFocus; }
            set
            {
                track.MinColorLinearFocus = value;
            }

        }
        [Category("Custom")]
        [Description("最小按钮渐变色比例")]
        [DefaultValue(1f)]
        public float MinColorLinearScale
        {
            get { return track.MinColorLinearScale; }
            set
            {
                track.MinColorLinearScale = value;
            }

        }

        //最大按钮属性//////////////////////////////////////////////////////////////
        [Category("Custom")]
        [Description("最大按钮渐变色1")]
        [DefaultValue(typeof(Color), "White")]
        public Color PlusColorLinear1
        {
            get { return track.PlusColorLinear1; }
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
            get { return track.PlusColorLinear2; }
            set
            {
                track.PlusColorLinear2 = value;
            }

        }
        [Category("Custom")]
        [Description("最大按钮渐变色角度")]
        [DefaultValue(-90f)]
        public float PlusColorLinearAngle
        {
            get { return track.PlusColorLinearAngle; }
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
            get { return track.PlusColorLinearFocus; }
            set
            {
                track.PlusColorLinearFocus = value;
            }

        }
        [Category("Custom")]
        [Description("最大按钮渐变色比例")]
        [DefaultValue(1f)]
        public float PlusColorLinearScale
        {
            get { return track.PlusColorLinearScale; }
            set
            {
                track.PlusColorLinearScale = value;
            }

        }
        //滑动器属性///////////////////////////////////////////////////////////////
        [Category("Custom")]
        [Description("滑动器渐变颜色1")]
        [DefaultValue(typeof(Color), "White")]
        public Color SliderButtonColorLinear1
        {
            get { return track.SliderButtonColorLinear1; }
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
            get { return track.SliderButtonColorLinear2; }
            set
            {
                track.SliderButtonColorLinear2 = value;
            }
        }
        [Category("Custom")]
        [Description("滑动器渐变色角度")]
        [DefaultValue(-90f)]
        public float SliderButtonColorLinearAngle
        {
            get { return track.SliderButtonColorLinearAngle; }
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
            get { return track.SliderButtonColorLinearFocus; }
            set
            {
                track.SliderButtonColorLinearFocus = value;
            }

        }
        [Category("Custom")]
        [Description("滑动器渐变色比例")]
        [DefaultValue(1f)]
        public float SliderButtonColorLinearScale
        {
            get { return track.SliderButtonColorLinearScale; }
            set
            {
                track.SliderButtonColorLinearScale = value;
            }

        }
        //数值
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

        /// <summary>
        /// Gives the same current value as Value, but as text, read from and written to the track.
        /// </summary>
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
        /// <summary>
        /// Forwarded unchanged. Any forcing of Min and Max for percent display happens inside the
        /// track.
        /// </summary>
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
        [Description("滑动值改变后发生")]
        public event EventHandler TrackValueChanged;
        /// <summary>
        /// Raised again with this control as the sender and null in place of EventArgs.Empty, as
        /// CheckedChanged is, so handlers must not read the argument.
        /// </summary>
        void track_TrackValueChaned(object sender, EventArgs e)
        {
            if (TrackValueChanged != null)
            {
                TrackValueChanged(this, null);
            }
        }
        #endregion

        /// <summary>
        /// Draws the circle, then the check mark inside it, then the title to its right, all in
        /// ForeColor. Only the circle switches to DisableColor when the control is disabled.
        /// DrawBox also runs without a check box, using the zero-size CheckBoxF.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            var color = this.ForeColor;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            this.DrawBox(e.Graphics, this.CheckBoxF, color);
            this.DrawCheckedFlag(e.Graphics, StringAlignment.Near, StringAlignment.Center, CheckedFlag, CheckBoxF, color);
            if (ShowText)
            {
                this.DrawText(e.Graphics, StringAlignment.Near, StringAlignment.Center, Text, TextRectF, color);
            }
        }
        /// <summary>
        /// Outlines the ellipse inscribed in rectF. CheckBoxF is square, so this is a circle whose
        /// diameter equals the title's line height.
        /// </summary>
        private void DrawBox(Graphics g, RectangleF rectF, Color c)
        {
            var p = new Pen(c);
            if (!this.Enabled)
                p.Color = this.DisableColor;

            g.DrawEllipse(p, rectF.X, rectF.Y, rectF.Width, rectF.Height);
            // Each paint creates its own pen, so it is disposed as soon as the ellipse is drawn.
            p.Dispose();
            p = null;
        }
        /// <summary>
        /// Draws CheckedFlag only while the control is both checked and showing the box. The
        /// alignment is fixed at Near and Center, whatever h and v hold.
        /// </summary>
        private void DrawCheckedFlag(Graphics g, StringAlignment h, StringAlignment v, string text, RectangleF rectF, Color c)
        {
            if (this.Checked && ShowCheckBox)
            {
                this.DrawText(g, StringAlignment.Near, StringAlignment.Center, text, rectF, c);
            }
        }
        /// <summary>
        /// NoWrap keeps the title on one line. The string is laid out in rectF, whose size
        /// TextRectF takes from MeasureString with the same font, so the title fits.
        /// </summary>
        private void DrawText(Graphics g, StringAlignment h, StringAlignment v, string text, RectangleF rectF, Color c)
        {
            var format = new StringFormat();
            format.Alignment = h;
            format.LineAlignment = v;
            format.FormatFlags = StringFormatFlags.NoWrap;
            var brush = new SolidBrush(c);
            g.DrawString(text, this.Font, brush, rectF, format);
            // The brush and format are created on each call and released here, so painting holds
            // no GDI objects between paints.
            brush.Dispose();
            brush = null;
            format.Dispose();
            format = null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Only the left button toggles. Other buttons still reach base.OnMouseDown and its
            // handlers.
            if (e.Button != MouseButtons.Left)
                return;

            // With ShowCheckBox false, CheckBoxF is (3,0,0,0), and Contains needs 3 <= x < 3,
            // which never holds, so clicks do nothing.
            if (CheckBoxF.Contains(e.Location))
            {
                this.Checked = !this.Checked;
            }
        }
        /// <summary>
        /// Also runs inside InitializeComponent when Size is set, while mShowText and mShowCheckBox
        /// still hold false. That first layout therefore stretches track to the control's full
        /// height, and InitMembers later sets mShowText without laying it out again.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            // The track is placed before base.OnSizeChanged raises SizeChanged, so handlers
            // already see the new track layout. ShowText lays it out, over the hidden title too.
            ShowText = mShowText;
            base.OnSizeChanged(e);
        }

        #region 
        /// <summary>
        /// Used only for the circle's outline while the control is disabled. The title and check
        /// mark keep ForeColor.
        /// </summary>
        private Color DisableColor
        {
            get
            {
                return SystemColors.ControlDark;
            }
        }
        /// <summary>
        /// A square at x=3, y=0, whose side is the height MeasureString gives for the title in the
        /// current Font. Reading Handle creates the window handle if it does not exist yet.
        /// Example: if the title measures 15 high, the box is (3,0,15,15) and its Right is 18.
        /// </summary>
        private RectangleF CheckBoxF
        {
            get
            {
                var rectF = new RectangleF(3, 0, 0, 0);
                if (ShowCheckBox)
                {
                    using (var g = Graphics.FromHwnd(this.Handle))
                    {
                        rectF.Width = rectF.Height = g.MeasureString(this.Text, this.Font).Height;
                    }
                }
                return rectF;
            }
        }
        /// <summary>
        /// An empty or null title gives a zero rectangle, so TrackBarRect starts the track at y=5.
        /// Otherwise the rectangle has the measured size at y=0, starting one pixel right of the
        /// box: x=19 for a box ending at 18, or x=4 when the box is hidden.
        /// </summary>
        private RectangleF TextRectF
        {
            get
            {
                var rectF = new RectangleF(0, 0, 0, 0);
                if (!String.IsNullOrEmpty(this.Text))
                {
                    using (var g = Graphics.FromHwnd(this.Handle))
                    {
                        var size = g.MeasureString(this.Text, this.Font);
                        rectF.X = this.CheckBoxF.Right + 1;
                        rectF.Size = size;
                    }
                }
                return rectF;
            }
        }
        /// <summary>
        /// Full control width, starting 5 pixels below the title, with the float height truncated
        /// by the int casts. For a control 60 high and a title 15 high, the track gets y=20 and
        /// height 60-15-5=40.
        /// </summary>
        private Rectangle TrackBarRect
        {
            get
            {
                return new Rectangle(0, 0, 0, 0)
                {
                    Location = new Point(0, (int)TextRectF.Bottom+5),
                    Size = new System.Drawing.Size(this.Width, this.Height - (int)TextRectF.Height-5),
                };
            }
        }
        /// <summary>
        /// The mark OnPaint draws inside the circle while the control is checked and the box is
        /// shown.
        /// </summary>
        private string CheckedFlag
        {
            get
            {
                return "√";
            }
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed here, while track sits in Controls, so base.Dispose releases
            // it together with the other child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.track = new zalsaTec.Controls.TrackEditBarEx3();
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
    }
}
