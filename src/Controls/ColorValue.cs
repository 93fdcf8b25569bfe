/*
 * Edits a color through three decimal channel boxes for red, green and blue, each capped at 255 in
 * the designer. Typing in a box raises its TextValueChaned. That handler rebuilds the color from
 * that box plus the other two channels of mColor, then assigns it through the Color property. The
 * setter is the one place that stores the color, rewrites all three boxes and raises
 * ColorValueChaned, and it does so only when the RGB value differs. Look properties set on the
 * control are copied onto the labels and boxes, and Text relabels the channels.
 */
using zalsaTec.Forms;
using zalsaTec.Utility;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace zalsaTec.Controls
{
    /// <summary>
    /// 颜色数值输入控件
    /// </summary>
    [DefaultEvent("ColorValueChaned")]
    internal partial class ColorValue : UserControlEx
    {
        /// <summary>
        /// 构造颜色数值输入控件
        /// </summary>
        public ColorValue()
        {
            this.InitializeComponent();
            // mColor is assigned directly, so no event is raised here and the boxes are not filled
            // until Color is set.
            this.mColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// 成员字段
        /// </summary>
        private System.Drawing.Color mColor;

        #region 公共属性

        /// <summary>
        /// 设置或获取控件的颜色
        /// </summary>
        [Category("Custom"), Description("当前Color值")]
        [DefaultValue(typeof(System.Drawing.Color), "Black")]
        public System.Drawing.Color Color
        {
            get
            {
                return this.mColor;
            }
            set
            {
                var color = System.Drawing.Color.FromArgb(255, value);//alpha分量默认为0.与UI设计冲突，则强制为255.
                // Skipping equal colors ends the round trip in which rewriting a box may raise its
                // TextValueChaned again; that second pass rebuilds the same color and stops here.
                if (!Util.IsSameRGBColor(this.mColor, color))
                {
                    this.mColor = color;
                    SetBoxText(this.txtR, color.R);
                    SetBoxText(this.txtG, color.G);
                    SetBoxText(this.txtB, color.B);

                    // The event goes out after the field and all boxes are updated, so handlers
                    // read the new Color; it carries null arguments.
                    if (this.ColorValueChaned != null)
                    {
                        this.ColorValueChaned(this, null);
                    }
                }
            }
        }

        /// <summary>
        /// 设置或获取控件的背景色
        /// </summary>
        public override System.Drawing.Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
                this.lbR.BackColor = this.lbG.BackColor = this.lbB.BackColor = value;
                // The boxes have BackColor set explicitly in the designer, so they do not follow
                // the parent's; copying the value here keeps them in step with the control.
                this.txtR.BackColor = this.txtG.BackColor = this.txtB.BackColor = value;
            }
        }

        /// <summary>
        /// 设置或获取控件的前景色
        /// </summary>
        public override System.Drawing.Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
                this.lbR.ForeColor = this.lbG.ForeColor = this.lbB.ForeColor = value;
                this.txtR.ForeColor = this.txtG.ForeColor = this.txtB.ForeColor = value;
            }
        }

        /// <summary>
        /// 设置或获取控件的显示字体
        /// </summary>
        public override System.Drawing.Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                this.lbR.Font = this.lbG.Font = this.lbB.Font = value;
                this.txtR.Font = this.txtG.Font = this.txtB.Font = value;
            }
        }

        #endregion

        #region 公共事件

        /// <summary>
        /// 控件显示值改变后发生
        /// </summary>
        [Category("Custom"), Description("控件显示值改变后发生")]
        public event System.EventHandler ColorValueChaned;

        #endregion

        #region 保护方法

        /// <summary>
        /// 绘画事件
        /// </summary>
        /// <param name="e">事件参数</param>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        /// <summary>
        /// 大小改变事件
        /// </summary>
        /// <param name="e">事件参数</param>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        /// <param name="e">事件参数</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Focus moves to the control itself, taking it from a channel box; the label handlers
            // below do the same for clicks on the channel names.
            this.Focus();
            base.OnMouseDown(e);
        }

        #endregion

        #region 私有属性

        /// <summary>
        /// 获取标签控件中宽度最大的控件
        /// </summary>
        private System.Windows.Forms.Label MaxWidthLabel
        {
            get
            {
                // Ties go to the earlier label, so widths 47, 47 and 40 give lbR.
                var label = lbR.Width >= lbG.Width ? lbR : lbG;
                label = label.Width >= lbB.Width ? label : lbB;
                return label;
            }
        }

        /// <summary>
        /// 写入通道文本框，光标留在原处
        /// </summary>
        private static void SetBoxText(NumTextBox box, byte value)
        {
            // The box being typed in is rewritten too ("02" becomes "2"), so the caret is kept
            // where it was, at most at the end, and the next digit goes where the user typed.
            int caret = box.SelectionStart;
            box.Text = value.ToString();
            box.SelectionStart = Math.Min(caret, box.TextLength);
        }

        #endregion

        #region 事件处理

        /// <summary>
        /// 鼠标按下
        /// </summary>
        private void lbR_MouseDown(object sender, MouseEventArgs e)
        {
            this.Focus();
        }

        /// <summary>
        /// 鼠标按下
        /// </summary>
        private void lbG_MouseDown(object sender, MouseEventArgs e)
        {
            this.Focus();
        }

        /// <summary>
        /// 鼠标按下
        /// </summary>
        private void lbB_MouseDown(object sender, MouseEventArgs e)
        {
            this.Focus();
        }
        /// <summary>
        /// Red通道改变
        /// </summary>
        private void txtR_TextValueChaned(object sender, EventArgs e)
        {
            // Only red comes from the box, and green and blue come from mColor, so mColor (10, 20,
            // 30) with 200 typed here becomes (200, 20, 30); alpha stays 255.
            this.Color = System.Drawing.Color.FromArgb(255, this.txtR.Value, this.mColor.G, this.mColor.B);
        }

        /// <summary>
        /// Green通道改变
        /// </summary>
        private void txtG_TextValueChaned(object sender, EventArgs e)
        {
            this.Color = System.Drawing.Color.FromArgb(255, this.mColor.R, this.txtG.Value, this.mColor.B);
        }

        /// <summary>
        /// Blue通道改变
        /// </summary>
        private void txtB_TextValueChaned(object sender, EventArgs e)
        {
            this.Color = System.Drawing.Color.FromArgb(255, this.mColor.R, this.mColor.G, this.txtB.Value);
        }


        #endregion

        #region 自身属性

        /// <summary>
        /// 设置或获取控件显示的的文字，通过'|'分割
        /// </summary>
        [Category("Custom"), Description("设置控件显示的的文字，通过英文逗号分割")]
        public override string Text
        {
            set
            {
                base.Text = value;
                // The value is split on '|' and its first three segments become the R, G and B
                // labels in that order. It needs at least three segments, or the indexing throws,
                // and any further segments are ignored. base.Text keeps the whole string.
                var text = value.Split('|');
                this.lbR.Text = text[0];
                this.lbG.Text = text[1];
                this.lbB.Text = text[2];
            }
            get
            {
                return base.Text;
            }
        }

        #endregion
    }
}
