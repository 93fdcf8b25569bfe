/*
 * Wraps an inner track control under a title line that can carry a round checkbox, and passes most
 * track settings straight to it. This control paints only the title and the checkbox in OnPaint;
 * the track paints itself. The track's bounds come from TrackBarRect, which measures the title
 * with the current font and places the track five pixels below it across the full width. Resizing
 * and changing the font run that layout again. Clicking the checkbox flips Checked, which enables
 * or disables every child control and raises CheckedChanged; value changes reported by the track
 * are raised again as TrackValueChanged with this control as sender.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using zalsaTec.Utility;

namespace zalsaTec.Controls {
    /// <summary>
    /// 带文字、复选框选择的滚动条；复选框选择控件可用/禁止
    /// </summary>
    [ToolboxBitmap(typeof (TrackBar))]
    [DefaultEvent("TrackValueChanged")]
    public partial class TrackCheckBar : UserControlEx {
        #region 变量

        /// <summary>
        ///     文字
        /// </summary>
        private string mText;

        /// <summary>
        ///     显示文字
        /// </summary>
        private bool mShowText;

        /// <summary>
        ///     显示复选框
        /// </summary>
        private bool mShowCheckBox;

        /// <summary>
        ///     是否是选中状态，被选中时滚动可用
        /// </summary>
        private bool mIsChecked;

        #endregion

        /// <summary>
        /// InitializeComponent must run first because it creates the track, which InitMembers
        /// subscribes to and which the layout and the forwarding properties read. The style bits
        /// make this control paint itself through a buffer and allow a transparent BackColor.
        /// </summary>
        public TrackCheckBar() {
            InitializeComponent();
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);

            // InitMembers sets the backing fields directly, so the starting Checked value of true
            // raises no CheckedChanged and leaves the children's Enabled untouched.
            InitMembers();
        }

        /// <summary>
        ///     初始化用户控件成员
        /// </summary>
        private void InitMembers() {
            mShowText = true;
            mShowCheckBox = false;
            mIsChecked = true;
            mText = "trackCheckBar";

            // Each change the track reports passes through track_TrackValueChaned, so callers
            // attach to TrackValueChanged and never need the inner control.
            track.TrackValueChaned += track_TrackValueChaned;
        }

        #region 属性

        /// <summary>
        /// 获取或设置控件的背景色。 
        /// 是否可用继承于其父控件，首先检查父控件是否支持继承该值。如果父控件支持该值，则使用父控件的 BackColor，否则使用此属性设置的值。 
        /// </summary>
        [Category("Custom")]
        [Description("背景")]
        [DefaultValue(false)]
        public override Color BackColor {
            get { return base.BackColor; }
            set {
                base.BackColor = value;
                // The track gets the same color, so one assignment here recolors both. This
                // includes the designer's own BackColor assignment in InitializeComponent.
                track.BackColor = value;
            }
        }

        /// <summary>
        /// 获取或设置控件的前景色。 
        /// 是否可用继承于其父控件，首先检查父控件是否支持继承该值。如果父控件支持该值，则使用父控件的 ForeColor，否则使用此属性设置的值。 
        /// </summary>
        [Category("Custom")]
        [Description("前景色")]
        [DefaultValue(false)]
        public override Color ForeColor {
            get { return base.ForeColor; }
            set {
                base.ForeColor = value;
                // Mirrored to the track, so the painted title and the track share one text color.
                track.ForeColor = value;
            }
        }

        /// <summary>
        /// 设计器操作的文字
        /// </summary>
        [Category("Custom")]
        [Browsable(false)]
        [Description("显示的文字，用于设计器操作")]
        [DefaultValue("trackCheckBar")]
        private new string Text {
            // Private and hidden from the property grid; it shares mText with Title, and it is the
            // string that OnPaint draws and that CheckBoxF, TextRectF and TrackBarRect measure.
            get { return mText; }
            set {
                mText = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 用于代码操作的文字
        /// </summary>
        [Category("Custom")]
        [Browsable(true)]
        [Description("显示的文字，用于代码操作")]
        [DefaultValue("trackCheckBar")]
        public string Title {
            get { return mText; }
            set {
                // Changing the title only repaints. An empty title gives TextRectF zero height, so
                // switching between an empty and a non-empty title moves the track only at the
                // next resize or font change.
                mText = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 是否显示文字
        /// </summary>
        [Category("Custom")]
        [Browsable(true)]
        [Description("是否显示文字")]
        [DefaultValue(true)]
        public bool ShowText {
            get { return mShowText; }
            set {
                mShowText = value;
                // Hides only the painted title: TextRectF still measures the text, so the track
                // stays at the same place below an empty title area.
                Invalidate();
            }
        }

        /// <summary>
        /// 字体，同时用于滚动条
        /// </summary>
        [Category("Custom")]
        [Browsable(true)]
        [Description("字体")]
        [DefaultValue("trackCheckBar")]
        public override Font Font {
            get { return base.Font; }
            set {
                base.Font = value;
                track.Font = value;
                // The title's height follows the font, so the track is placed below it again.
                track.Bounds = TrackBarRect;
            }
        }

        /// <summary>
        ///     获取或设置是否显示复选框
        /// </summary>
        [Category("Custom")]
        [Description("是否显示复选框，当有复选框时，选中则控件及子控件使能；否则禁止")]
        [DefaultValue(false)]
        public bool ShowCheckBox {
            get { return mShowCheckBox; }
            set {
                mShowCheckBox = value;
                // Repaints only. CheckBoxF then grows from zero width to a square as tall as the
                // text, which also shifts TextRectF to the right.
                Invalidate();
            }
        }

        /// <summary>
        ///     是否选中，只有选中时才可用
        /// </summary>
        [Category("Custom")]
        [Description("复选框是否选中")]
        [DefaultValue(true)]
        public bool Checked {
            get { return mIsChecked; }
            set {
                // Ignored when the value does not change: no event is raised and the children are
                // untouched. It is kept while the checkbox is hidden, so the order in which the
                // two are set does not matter.
                if (mIsChecked == value) {
                    return;
                }
                mIsChecked = value;
                //选中才可用；禁止后不可用
                foreach (Control c in Controls) {
                    // Only child controls change Enabled. This control stays enabled, so its
                    // checkbox can still be clicked to turn the track back on.
                    c.Enabled = value;
                }
                // The repaint shows or hides the check mark. CheckedChanged follows with null args
                // for any change, also when Checked is set from code or while the checkbox is
                // hidden.
                Invalidate();
                //如果有选择状态改变事件；出发
                if (CheckedChanged != null) CheckedChanged(this, null);
            }
        }

        /// <summary>
        ///     滚动条锁定颜色
        /// </summary>
        [Category("Custom")]
        [Description("是否锁定滚动条颜色；如果锁定，则使用BackColor属性指定的颜色;否则滚动条颜色BackColor的反色。")]
        [DefaultValue(false)]
        public bool LockBarColor {
            // This property and the ones down to PercentMode keep no state here; each reads and
            // writes the track, so whatever the track does with a value applies unchanged.
            get { return track.LockBarColor; }
            set { track.LockBarColor = value; }
        }

        //显示加减按钮

        /// <summary>
        ///     获取或设置显示加减按钮
        /// </summary>
        [Category("Custom")]
        [Description("是否显示+ - 按钮")]
        [DefaultValue(true)]
        public bool ShowPlusMinusButton {
            get { return track.ShowPlusMinusButton; }
            set { track.ShowPlusMinusButton = value; }
        }

        /// <summary>
        ///     是否显示提示信息；如果为true，当鼠标停在滚动条时，将显示鼠标当前值，最大最小值
        /// </summary>
        [Category("Custom")]
        [Description("是否显示提示信息；如果为true，当鼠标停在滚动条时，将显示鼠标当前值，最大最小值")]
        [DefaultValue(true)]
        public bool ShowToolTip {
            get { return track.ShowToolTip; }
            set { track.ShowToolTip = value; }
        }

        /// <summary>
        ///     最小值
        /// </summary>
        [Category("Custom")]
        [Description("获取或设置最小值")]
        [DefaultValue(0)]
        public int Min {
            get { return track.Min; }
            set { track.Min = value; }
        }

        /// <summary>
        ///     最大值
        /// </summary>
        [Category("Custom")]
        [Description("获取或设置最大值")]
        [DefaultValue(10)]
        public int Max {
            get { return track.Max; }
            set { track.Max = value; }
        }

        /// <summary>
        ///     当前值
        /// </summary>
        [Category("Custom")]
        [Description("获取或设置当前值:int类型")]
        [DefaultValue(0)]
        public int Value {
            get { return track.Value; }
            // No range check is made here; any handling of out-of-range values is the track's.
            set { track.Value = value; }
        }

        /// <summary>
        ///     当前值
        /// </summary>
        [Category("Custom")]
        [Description("获取或设置当前值:string类型")]
        [DefaultValue("1")]
        public string ValueText {
            get { return track.ValueText; }
            set { track.ValueText = value; }
        }

        /// <summary>
        ///     滑动块占总宽度的比例
        /// </summary>
        [Category("Custom")]
        [Description(" 获取或设置当前值占总值的比例")]
        [DefaultValue(0)]
        public float Percent {
            get { return track.Percent; }
            set { track.Percent = value; }
        }

        /// <summary>
        ///     获取或设置百分比显示模式
        /// </summary>
        [Category("Custom")]
        [Description(" 百分比显示还是普通模式显示；如果是百分比，则显示为x%，但Text属性获取的还是x值，此时Min，Max强制为0-100")]
        [DefaultValue(false)]
        public bool PercentMode {
            get { return track.PercentMode; }
            set { track.PercentMode = value; }
        }

        #endregion

        #region 事件

        /// <summary>
        ///     状态改变
        /// </summary>
        [Category("Custom")]
        [Description("当显示复选框，且复选框选中状态改变 后发生")]
        public event EventHandler CheckedChanged;

        /// <summary>
        ///     滑动值改变后发生
        /// </summary>
        [Category("Custom")]
        [Description("滑动值改变后发生")]
        public event EventHandler TrackValueChanged;

        /// <summary>
        /// 拖动发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void track_TrackValueChaned(object sender, EventArgs e) {
            //传递滑动值改变后发生 事件
            if (TrackValueChanged != null) {
                // Raised again with this control as sender and null args, so handlers see the
                // composite control rather than the track.
                TrackValueChanged(this, null);
            }
        }

        #endregion

        #region 绘制

        /// <summary>
        /// Paints over the base background in this order: circle, check mark, title. All three use
        /// ForeColor, except that the circle turns DisableColor when this control itself is
        /// disabled.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            var color = ForeColor;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            // CheckBoxF has zero size unless ShowCheckBox is set, so the circle only takes space
            // when the checkbox is shown.
            DrawBox(e.Graphics, CheckBoxF, color);
            // The mark is the text from CheckedFlag, drawn inside the circle's rectangle.
            DrawCheckedFlag(e.Graphics, StringAlignment.Near, StringAlignment.Center, CheckedFlag, CheckBoxF, color);
            if (ShowText) {
                DrawText(e.Graphics, StringAlignment.Near, StringAlignment.Center, Text, TextRectF, color);
            }
        }

        /// <summary>
        ///     复选框
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rectF"></param>
        /// <param name="c"></param>
        private void DrawBox(Graphics g, RectangleF rectF, Color c) {
            // The pen is disposed before returning. With Enabled false the outline uses
            // DisableColor instead of c.
            var pen = new Pen(c);
            if (!Enabled) {
                pen.Color = DisableColor;
            }
            g.DrawEllipse(pen, rectF.X, rectF.Y, rectF.Width, rectF.Height);
            pen.Dispose();
            pen = null;
        }

        /// <summary>
        ///     检查标记
        /// </summary>
        /// <param name="g"></param>
        /// <param name="h"></param>
        /// <param name="v"></param>
        /// <param name="text"></param>
        /// <param name="rectF"></param>
        /// <param name="c"></param>
        private void DrawCheckedFlag(Graphics g, StringAlignment h, StringAlignment v, string text, RectangleF rectF, Color c) {
            // Both conditions are checked so that the default checked state draws no mark while
            // the checkbox is hidden.
            if (Checked && ShowCheckBox) {
                DrawText(g, StringAlignment.Near, StringAlignment.Center, text, rectF, c);
            }
        }

        /// <summary>
        ///     绘制文本
        /// </summary>
        private void DrawText(Graphics g, StringAlignment h, StringAlignment v, string text, RectangleF rectF, Color c) {
            // h and v become the horizontal and vertical alignment inside rectF, and NoWrap keeps
            // the text on one line. The format and the brush are created for each call and
            // disposed before returning.
            var format = new StringFormat();
            format.Alignment = h;
            format.LineAlignment = v;
            format.FormatFlags = StringFormatFlags.NoWrap;

            var brush = new SolidBrush(c);
            g.DrawString(text, Font, brush, rectF, format);
            brush.Dispose();
            brush = null;
            format.Dispose();
            format = null;
        }

        #region On Mouse*

        /// <summary>
        ///     鼠标按下，点击复选框时切换选中状态。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e) {
            // Only the left button toggles. The hit test uses the same CheckBoxF that DrawBox
            // paints, so the clickable area is the circle's bounding square.
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            // Has effect only while ShowCheckBox is true, because CheckBoxF is empty otherwise.
            if (CheckBoxF.Contains(e.Location)) Checked = !Checked;
        }

        #endregion

        #endregion

        #region 布局

        /// <summary>
        /// 大小发生改变
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged(EventArgs e) {
            // The track is moved before base raises SizeChanged, so SizeChanged handlers see the
            // new layout. Layout is recomputed on resize and on a new font.
            track.Location = TrackBarRect.Location;
            track.Size = TrackBarRect.Size;
            base.OnSizeChanged(e);
        }

        #endregion

        #region 成员

        /// <summary>
        ///     Disable文字颜色
        /// </summary>
        private Color DisableColor {
            // Used only by DrawBox for a disabled outline; the title keeps ForeColor.
            get { return SystemColors.ControlDark; }
        }

        /// <summary>
        ///     复选框的区域
        /// </summary>
        private RectangleF CheckBoxF {
            get {
                // Starts 3 px from the left, aligned to the top. With the checkbox shown, it
                // becomes a square whose side is the measured line height of the title; for
                // example, a title 15 px tall gives (3, 0, 15, 15).
                var rectF = new RectangleF(3, 0, 0, 0);
                if (ShowCheckBox) {
                    // A Graphics taken from the window handle serves only for measuring and is
                    // disposed by the using block.
                    using (Graphics g = Graphics.FromHwnd(Handle)) {
                        rectF.Width = rectF.Height = g.MeasureString(Text, Font).Height;
                    }
                }
                return rectF;
            }
        }

        /// <summary>
        ///     示标题文字区域
        /// </summary>
        private RectangleF TextRectF {
            get {
                var rectF = new RectangleF(0, 0, 0, 0);
                // An empty or null title leaves the zero rectangle at (0, 0), which TrackBarRect
                // treats as a title of no height. Otherwise the text starts 1 px right of the
                // checkbox: at X 4 with the checkbox hidden (Right 3 + 0 + 1), or at X 19 next to
                // a 15 px box.
                if (!string.IsNullOrEmpty(Text)) {
                    using (Graphics g = Graphics.FromHwnd(Handle)) {
                        SizeF f = g.MeasureString(Text, Font);
                        rectF.X = CheckBoxF.Right + 1;
                        rectF.Size = f;
                    }
                }
                return rectF;
            }
        }

        /// <summary>
        ///     滚动条区域
        /// </summary>
        private Rectangle TrackBarRect {
            get {
                // Full width, starting 5 px below the title. Example: Height 50 and a title
                // measured 15 px tall give Y 20 and height 50 − 15 − 5 = 30; with an empty title,
                // Y is 5 and the height is Height − 5. The float bottom and height are truncated
                // separately.
                var rect = new Rectangle(0, 0, 0, 0) {
                                                         Location =
                                                             new Point(0, (int) TextRectF.Bottom + 5),
                                                         Size = new Size(Width, Height - (int) TextRectF.Height - 5)
                                                     };
                return rect;
            }
        }

        /// <summary>
        ///     选中显示的文字
        /// </summary>
        private string CheckedFlag {
            // A check mark character drawn as text with the control's font, so its size follows
            // Font.
            get { return "√"; }
        }

        #endregion
    }
}
