/*
 * A TipButton whose button image sits in a fixed-size area at the top left, with an optional
 * single-line label drawn to its right. ButtonSize drives the base ImageRect. OnPaint restores
 * ImageRect if it no longer matches, lets the base paint, then draws Text.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using zalsaTec.Utility;

namespace zalsaTec.Controls
{
    [
    DefaultEvent("Click"),
    ToolboxBitmap(typeof(Label))
    ]
    public class LabelTipButton : TipButton
    {
        #region Default Properties

        /// <summary>
        /// 按钮大小
        /// </summary>
        private Size mButtonSize;
        /// <summary>
        /// 提示注解与按钮的间隔
        /// </summary>
        private int mTextDistance;
        #endregion

        #region Fields
        #endregion

        #region Constructors
        public LabelTipButton()
        {
            this.mTextDistance = 10;
            this.mButtonSize = new Size(40, 22);
        }
        #endregion

        #region Methods
        protected override void OnPaint(PaintEventArgs e)
        {
            // Restores ImageRect if it no longer matches ButtonSize, before the base paints with
            // it.
            if (ImageRect.Width != mButtonSize.Width || ImageRect.Height != mButtonSize.Height)
            {
                ImageRect = new Rectangle(0, 0, mButtonSize.Width, mButtonSize.Height);
            }
            base.OnPaint(e);
            if (!string.IsNullOrEmpty(Text))
            {
                using (StringFormat sf = new StringFormat())
                {
                    sf.Alignment = StringAlignment.Near;
                    sf.LineAlignment = StringAlignment.Center;
                    sf.FormatFlags = StringFormatFlags.NoWrap;

                    using (SolidBrush sb = new SolidBrush(this.ForeColor))
                    {
                        // Example: with ButtonSize 40×22 and a distance of 10, the text starts at
                        // x 50 and y 1.8, in a box Width − 10 wide and Height high.
                        e.Graphics.DrawString(Text, Font, sb, new RectangleF(new PointF(ImageRect.Right + mTextDistance, 1.8f), new SizeF(Width - mTextDistance, Height)), sf);
                    }
                }
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// 图片区域
        /// </summary>
        [Description(" 获取或设置按钮大小；显示注释文字时才有效"),
        Category("Custom"),
        DefaultValue(typeof(System.Drawing.Size), "40, 22")]
        public Size ButtonSize
        {
            get
            {
                return mButtonSize;
            }
            set
            {
                mButtonSize = value;
                // ImageRect is updated at once, so the next base paint uses the new size.
                ImageRect = new Rectangle(0, 0, value.Width, value.Height);
            }
        }
        /// <summary>
        /// 获取或设置提示注解与按钮的间隔
        /// </summary>
        [Category("Custom"),
        Description("获取或设置label离button的距离"),
        DefaultValue(10)]
        public int TextDistance
        {
            get
            {
                // Negative values are clamped to 0 on read and written back. The setter stores any
                // value and repaints.
                if (this.mTextDistance < 0)
                    this.mTextDistance = 0;
                return mTextDistance;
            }
            set
            {
                this.mTextDistance = value;
                this.Invalidate();
            }
        }
        #endregion
    }
}
