/*
 * Combines a colour table, a colour wheel, a value editor, a preview box and a hidden opacity
 * slider into a picker built around one colour. The RGB part is kept at full alpha in
 * SelectedBaseRGBColor, and the alpha is kept in the slider's Percent. SelectedRGBColor joins the
 * two. Each child's change handler builds an ARGB from that child's colour and the current
 * opacity, then assigns SelectedRGBColor. That setter pushes the colour to every child and raises
 * SelectedColorChanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using zalsaTec.Utility;
using System.Drawing.Drawing2D;


namespace zalsaTec.Controls
{
    [DefaultEvent("SelectedColorChanged")]
    public partial class ColorPicker : UserControlEx
    {
        #region fields

        #endregion


        #region Constructor
        public ColorPicker()
        {
            InitializeComponent();
            // The size rule ran while the font scaling still held the children at their designer
            // bounds, so it is run again now that they are scaled.
            OnSizeChanged(EventArgs.Empty);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
            InitMembers();
        }

        private void InitMembers()
        {
            // Seeds the RGB from the table's selection without going through SelectedRGBColor, so
            // no child is updated and no event is raised.
            SelectedBaseRGBColor = colorTableEx.SelectedColor;
            // Sets the slider directly rather than through Opacity, so the change handler is not
            // invoked.
            opacitySlider.Percent = 1.0f;
        }

        #region 与主颜色面板交互
        public void AddUserColor(Color c)
        {
            this.colorTableEx.AddCustomColor(c);
        }

        public bool ColorExsitsUserColors(Color c)
        {
            return this.colorTableEx.ColorExsitsUserColors(c);
        }
        #endregion
        #endregion


        #region Properties
        /// <summary>
        /// 用于显示框的颜色
        /// </summary>
        [Description("设置或获取颜色显示框的颜色"),
        Category("Custom"),
        DefaultValue(typeof(Color), "Black")]
        public Color SelectedRGBColor
        {
            get
            {
                // Example: a base of (255,10,20,30) with Opacity 0.5 reads as alpha floor(127.5) =
                // 127.
                return BaseRGB2ARGB(SelectedBaseRGBColor);
            }
            set
            {
                // Child updates below can come back into this setter through their change
                // handlers. The equality check ends that round trip. The alpha is compared with
                // the preview's, which holds the last one applied, since SelectedRGBColor already
                // reads a changed Opacity.
                if (!Util.IsSameRGBColor(SelectedRGBColor, value) || this.colorBox.Color.A != value.A)
                {
                    // The chained assignment stores the opaque RGB and also keeps it in c for the
                    // children below.
                    Color c = SelectedBaseRGBColor = Color.FromArgb(255, value);

                    this.colorWheel.SelectedRGBColor = c;
                    // The table selection changes only if the colour is already in the table;
                    // otherwise the table keeps its previous selection.
                    if (colorTableEx.ColorExist(c))
                    {
                        this.colorTableEx.SelectedColor = c;
                    }
                    this.colorValue.Color = value;

                    this.colorBox.Color = value;
                    // The Opacity setter calls opacitySlider_SelectedValueChanged, which assigns
                    // SelectedRGBColor again. Because colorBox already holds value, that inner
                    // call normally stops at the equality check.
                    this.Opacity = value.A / 255.0f;
                    // Raised with null event arguments.
                    if (SelectedColorChanged != null)
                        SelectedColorChanged(this, null);
                }
            }
        }

        [Description("获取当前颜色亮度"),
        Category("Custom")]
        public double SelectedColorLightness
        {
            get
            {
                return this.colorWheel.SelectedHSLColor.Lightness;
            }
        }

        private Color SelectedBaseRGBColor { get; set; }

        private Color BaseRGB2ARGB(Color baseColor)
        {
            // Floors, so Opacity 1 gives 255 and Opacity 0.5 gives 127.
            return Color.FromArgb((int)Math.Floor(255 * Opacity), baseColor);
        }

        /// <summary>
        /// 透明度
        /// </summary>
        [Description("设置或获取当前显示色的透明度%0~100%"),
        Category("Custom"),
        DefaultValue(1f)]
        public float Opacity
        {
            get
            {
                return this.opacitySlider.Percent;
            }
            set
            {
                this.opacitySlider.Percent = value;
                // Calls the handler directly so the new alpha is applied to SelectedRGBColor and
                // the children at once.
                opacitySlider_SelectedValueChanged(this, EventArgs.Empty);
            }
        }

        [Description("设置或获取当前显示色的Alpha值 0~255"),
        Category("Custom"),
        DefaultValue(typeof(int), "255")]
        public int Alpha
        {
            get
            {
                return (int)Math.Floor(255 * this.Opacity);
            }
            set
            {
                // Goes through Opacity, so an alpha change reaches the slider, the children and
                // the event.
                Opacity = value / 255.0f;
            }
        }

        #endregion

        #region Inheritance Properties

        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
                // Forwarded to four children. colorBox is not among them.
                this.colorTableEx.BackColor = this.colorWheel.BackColor = this.opacitySlider.BackColor = this.colorValue.BackColor = value;
            }
        }
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
                this.colorTableEx.ForeColor = this.colorWheel.ForeColor = this.opacitySlider.ForeColor = this.colorValue.ForeColor = value;
            }
        }
        #endregion

        #region Event

        [Description("选择的颜色改变时触发事件"),
        Category("Custom")]
        public event EventHandler SelectedColorChanged;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.Focus();
        }
        #endregion

        #region EventHandler
        private void colorWheel_SelectedColorChanged(object sender, EventArgs e)
        {
            // The wheel's RGB is combined with the current opacity. The table, value and slider
            // handlers below follow the same path.
            this.SelectedRGBColor = BaseRGB2ARGB(colorWheel.SelectedRGBColor);
        }

        private void colorTableEx_SelectedColorIndexChanged(object sender, EventArgs e)
        {
            this.SelectedRGBColor = BaseRGB2ARGB(colorTableEx.SelectedColor);
        }

        private void colorValue_ColorValueChaned(object sender, EventArgs e)
        {
            this.SelectedRGBColor = BaseRGB2ARGB(colorValue.Color);
        }

        private void opacitySlider_SelectedValueChanged(object sender, EventArgs e)
        {
            // Equivalent to BaseRGB2ARGB(SelectedBaseRGBColor): the stored RGB with the slider's
            // new alpha.
            this.SelectedRGBColor = Color.FromArgb((int)Math.Floor(255 * Opacity), SelectedBaseRGBColor);
        } 
        #endregion

        protected override void OnSizeChanged(EventArgs e)
        {
            // colorValue is null until InitializeComponent creates it, so any earlier size change
            // skips the rule.
            if (colorValue != null)
            {
                // With the designer bounds the wheel's right edge is 209 + 222 = 431 and
                // colorValue's bottom is 168 + 80 = 248, so the control becomes 433 × 250.
                this.Width = colorWheel.Right + 2;
                this.Height = colorValue.Bottom + 2;
            }
            base.OnSizeChanged(e);
        }

        [Category("Custom"),
       Description("设置控件显示的的文字，通过英文逗号分割")]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                // The text is forwarded to colorValue.
                this.colorValue.Text = value;
            }
        }
    }
}
