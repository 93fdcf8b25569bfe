/*
 * Group box that either paints as a standard GroupBox or, by default, draws its own header. The
 * header is a circle sized to the title's line height at the top left, a mark inside it while
 * checked, the title to its right and a thin gradient divider below. The header rectangles are
 * measured anew on each use from Text and the font, so painting and hit testing agree. A left
 * click inside the circle toggles Checked, which sets Enabled on each direct child and raises
 * CheckedChanged. Disabling swaps ForeColor for Util.DisableColor, and enabling restores the saved
 * color.
 */
using zalsaTec.Forms;
using zalsaTec.Utility;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace zalsaTec.Controls
{
    /// <summary>
    /// GroupBox扩展控件
    /// </summary>
    [ToolboxBitmap(typeof(GroupBox))]
    [DefaultEvent("CheckedChanged")]
    public class GroupBoxEx : GroupBox
    {
        /// <summary>
        /// 实例化
        /// </summary>
        public GroupBoxEx()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.InitMembers();
        }
        /// <summary>
        /// 初始化成员
        /// </summary>
        private void InitMembers()
        {
            this.mShowCheckBox = false;//显示复选框
            this.mIsChecked = true;//复选框是否被选中
            this.mShowGap = true;//是否显示分割线
            this.UseDefaultBorder = false;
            this.UserExtensionBorder = true;
            this.Padding = new Padding(0, 0, 0, 0);
            this.Margin = new Padding(0, 0, 0, 0);

            // The starting ForeColor is saved here so OnEnabledChanged always has a color to
            // restore.
            this.mOldForeColor = this.ForeColor;
        }

        /// <summary>
        /// 句柄创建事件
        /// </summary>
        /// <param name="e">事件参数</param>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
        }

        #region 成员字段

        /// <summary>
        /// 是否显示复选框
        /// </summary>
        private bool mShowCheckBox;
        /// <summary>
        /// 复选框是否被选中
        /// </summary>
        private bool mIsChecked;
        /// <summary>
        /// 是否显示分割线
        /// </summary>
        private bool mShowGap;
        /// <summary>
        /// 前景色
        /// </summary>
        private Color mOldForeColor;

        #endregion

        #region 公共属性

        /// <summary>
        /// 要显示到控件的文本
        /// <para>
        /// 获取或设置与此控件关联的文本
        /// </para>
        /// </summary>
        [Category("Custom")]
        public override string Text
        {
            set
            {
                base.Text = value;
            }
            get
            {
                // The title goes through ApplicationEx.ToLanguageText with the reference text; all
                // header measuring and drawing use this value, not base.Text.
                return ApplicationEx.ToLanguageText(base.Text, this.mTextRefer);
            }
        }

        /// <summary>
        /// 参考文本成员字段
        /// </summary>
        private string mTextRefer;

        /// <summary>
        /// 设置或获取控件的参考文本，默认是控件第一次设置的Text属性值
        /// </summary>
        [Category("Custom"), Description("设置或获取控件的参考文本，默认是控件第一次设置的Text属性值")]
        public virtual string TextRefer
        {
            get
            {
                // A null or empty reference is replaced on the next read by the current Text,
                // which is itself computed while the reference is still empty.
                if (string.IsNullOrEmpty(this.mTextRefer))
                {
                    this.mTextRefer = this.Text;
                }
                return this.mTextRefer;
            }
            set
            {
                this.mTextRefer = value;
            }
        }

        /// <summary>
        /// 是否显示默认边框
        /// </summary>
        [Category("Custom"), Description("是否显示默认边框")]
        [DefaultValue(false)]
        public bool UseDefaultBorder { get; set; }

        /// <summary>
        /// 是否显示分割线
        /// </summary>
        [Category("Custom"), Description("是否显示分隔线")]
        [DefaultValue(true)]
        public bool ShowGap
        {
            get
            {
                return this.mShowGap;
            }
            set
            {
                this.mShowGap = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 是否显示增强边框
        /// </summary>
        [Category("Custom"), Description("是否显示增强边框，只有当UseDefaultBorder为false时才有效")]
        [DefaultValue(true)]
        public bool UserExtensionBorder { get; set; }

        /// <summary>
        /// 是否显示复选框
        /// </summary>
        [Category("Custom"), Description("是否显示复选框，当有复选框时，选中则控件及子控件使能；否则禁止")]
        [DefaultValue(false)]
        public bool ShowCheckBox
        {
            get
            {
                return this.mShowCheckBox;
            }
            set
            {
                // The circle's size sets the title's X position and the click area, so the header
                // is repainted.
                this.mShowCheckBox = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 复选框是否被选中
        /// </summary>
        [Category("Custom"), Description("复选框是否选中")]
        [DefaultValue(true)]
        public bool Checked
        {
            get
            {
                return this.mIsChecked;
            }
            set
            {
                // Assigning the current value does nothing: children are left alone and no event
                // is raised.
                if (this.mIsChecked != value)
                {
                    this.mIsChecked = value;

                    //重新设置子控件的使能状态
                    foreach (Control item in this.Controls)
                    {
                        item.Enabled = value;
                    }

                    this.Invalidate();

                    // The event fires after the children are set and a repaint is requested, with
                    // null arguments.
                    if (this.CheckedChanged != null) this.CheckedChanged(this, null);
                }
            }
        }

        /// <summary>
        /// 选择标识
        /// </summary>
        private string CheckedFlag
        {
            get
            {
                return "\u221A";
            }
        }

        #endregion

        #region 公共事件

        /// <summary>
        /// 当显示复选框，且复选框选中状态改变 后发生
        /// </summary>
        [Category("Custom"), Description("当显示复选框，且复选框选中状态改变 后发生")]
        public event EventHandler CheckedChanged;

        #endregion

        #region 私有属性

        /// <summary>
        /// 获取复选框 相关信息
        /// </summary>
        private RectangleF CheckBoxF
        {
            get
            {
                var rectF = new RectangleF(0, 0, 0, 0);

                // With the check box hidden, the rectangle stays empty at (0, 0), so the title
                // starts at X 1 and no click lands in it.
                if (this.ShowCheckBox)
                {
                    using (var g = Graphics.FromHwnd(base.Handle))
                    {
                        // Reading base.Handle creates the window handle if needed. The square's
                        // side is the measured title height, so an 18-pixel title gives an 18 by
                        // 18 square at the top left.
                        rectF.Width =
                        rectF.Height = g.MeasureString(this.Text, base.Font).Height;

                        return rectF;
                    }
                }

                return rectF;
            }
        }

        /// <summary>
        /// 获取文本 相关信息
        /// </summary>
        private RectangleF TextRectF
        {
            get
            {
                var rectF = new RectangleF(0, 0, 0, 0);

                if (!string.IsNullOrEmpty(this.Text))
                {
                    using (var g = Graphics.FromHwnd(base.Handle))
                    {
                        SizeF sizeF = g.MeasureString(this.Text, base.Font);

                        // The title starts one pixel past the circle and runs to the right edge:
                        // with an 18-pixel circle and width 200, X is 19 and the width is 181.
                        rectF.X = this.CheckBoxF.Right + 1;
                        rectF.Size = new SizeF(this.Width - rectF.X, sizeF.Height);

                        return rectF;
                    }
                }

                return rectF;
            }
        }

        /// <summary>
        /// 获取边框信息
        /// </summary>
        private RectangleF BorderRectF
        {
            get
            {
                var rectF = new RectangleF(0, 0, 0, 0);

                if (this.UserExtensionBorder)
                {
                    // The divider sits 2 pixels below the title, spans the control and is 0.5
                    // high; inflating by -20 pulls each end in by 20. Width 200 and title height
                    // 18 give (20, 20, 160, 0.5), and an empty title puts it at Y 2. A width of 40
                    // or less leaves no width to draw.
                    rectF = new RectangleF(0, this.TextRectF.Bottom + 2, this.Width, 0.5f);
                    rectF.Inflate(-20, 0);
                }

                return rectF;
            }
        }

        #endregion

        #region 保护方法

        /// <summary>
        /// 绘画事件
        /// </summary>
        /// <param name="e">事件参数</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // With UseDefaultBorder, the GroupBox's own painting runs and none of the custom
            // header is drawn.
            if (this.UseDefaultBorder)
            {
                base.OnPaint(e);
            }
            else
            {
                var color = this.ForeColor;

                e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                // The mark and title are drawn after the circle so they sit over it, and the
                // divider comes last.
                this.DrawBox(e.Graphics);
                this.DrawCheckedFlag(e.Graphics, StringAlignment.Near, StringAlignment.Center, this.CheckedFlag);
                this.DrawText(e.Graphics, StringAlignment.Near, StringAlignment.Center, this.Text, this.TextRectF, color);
                this.DrawBorder(e.Graphics);
            }
        }

        /// <summary>
        /// 绘制复选框
        /// </summary>
        /// <param name="g">GDI+Graphics对象</param>
        private void DrawBox(Graphics g)
        {
            var rectF = this.CheckBoxF;
            var color = this.ForeColor;
            var pen = new Pen(color);

            // The outline uses ForeColor, or Util.DisableColor while disabled. With the check box
            // hidden, CheckBoxF is empty and the ellipse has no size.
            if (!this.Enabled)
            {
                pen.Color = Util.DisableColor;
            }

            g.DrawEllipse(pen, rectF.X, rectF.Y, rectF.Width, rectF.Height);
            pen.Dispose();
            pen = null;
        }

        /// <summary>
        /// 绘制选择标识
        /// </summary>
        /// <param name="h">横向对齐方式</param>
        /// <param name="v">纵向对齐方式</param>
        /// <param name="g">GDI+Graphics对象</param>
        /// <param name="text">绘画文本</param>
        private void DrawCheckedFlag(Graphics g, StringAlignment h, StringAlignment v, string text)
        {
            if (this.Checked && this.ShowCheckBox)
            {
                var rectF = this.CheckBoxF;
                var color = this.ForeColor;

                this.DrawText(g, StringAlignment.Near, StringAlignment.Center, text, rectF, color);
            }
        }

        /// <summary>
        /// 绘制文本
        /// </summary>
        /// <param name="h">横向对齐方式</param>
        /// <param name="v">纵向对齐方式</param>
        /// <param name="g">GDI+Graphics对象</param>
        /// <param name="text">绘画文本</param>
        private void DrawText(Graphics g, StringAlignment h, StringAlignment v, string text, RectangleF rectF, Color c)
        {
            var format = new StringFormat();

            format.Alignment = h;
            format.LineAlignment = v;
            format.FormatFlags = StringFormatFlags.NoWrap;

            var brush = new SolidBrush(c);
            g.DrawString(text, this.Font, brush, rectF, format);

            brush.Dispose();
            brush = null;

            format.Dispose();
            format = null;
        }

        /// <summary>
        /// 绘制分割线
        /// </summary>
        /// <param name="g">GDI+Graphics对象</param>
        private void DrawBorder(Graphics g)
        {
            if (!this.ShowGap) return;

            var rectF = this.BorderRectF;
            // An empty rectangle, from UserExtensionBorder being off or a control too narrow,
            // stops here, since a gradient brush needs a non-empty rectangle.
            if (rectF.Width <= 0 || rectF.Height <= 0) return;

            var color = this.BackColor;
            Color colorInvert = Util.InvertColor(color);

            using (var brush = new LinearGradientBrush(rectF, color, colorInvert, 180))
            {
                if (!this.Enabled)
                {
                    brush.LinearColors = new Color[] { Util.DisableColor, Util.DisableColor };
                }

                // A triangular blend centred at 0.5 puts the color from Util.InvertColor at the
                // middle and BackColor at both ends, so the line fades toward its edges. While
                // disabled, both colors are DisableColor and the line is flat.
                brush.SetBlendTriangularShape(0.5f);

                using (var pen = new Pen(brush))
                {
                    g.DrawRectangle(pen, rectF.X, rectF.Y, rectF.Width, rectF.Height);
                }
            }
        }

        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        /// <param name="e">事件参数</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // The box takes focus on any button, but only a left click inside the circle toggles
            // Checked. An empty CheckBoxF contains no point, so clicks do nothing while the check
            // box is hidden.
            this.Focus();

            if (e.Button != MouseButtons.Left) return;

            if (this.CheckBoxF.Contains(e.Location)) this.Checked = !this.Checked;
        }

        /// <summary>
        /// 使能状态改变重写
        /// </summary>
        /// <param name="e">事件参数</param>
        protected override void OnEnabledChanged(EventArgs e)
        {
            if (!this.Enabled)
            {
                // The current ForeColor is saved before Util.DisableColor replaces it and is
                // restored on enabling, so a ForeColor set while disabled is overwritten then.
                this.mOldForeColor = base.ForeColor;
                base.ForeColor = Util.DisableColor;
            }
            else
            {
                base.ForeColor = this.mOldForeColor;
            }

            // The color swap happens before base.OnEnabledChanged raises EnabledChanged, so
            // handlers already see the new ForeColor.
            base.OnEnabledChanged(e);
        }

        #endregion
    }
}
