/*
 * Picture box that shades itself with its BackColor while hovered and pressed, painting straight
 * onto its window outside the paint cycle. The next repaint removes the shading, and leaving the
 * control forces one with Refresh.
 */
using System.Windows.Forms;
using System.Drawing;

namespace zalsaTec.Controls
{
    internal partial class PictureBoxEx : PictureBox
    {
        /// <summary>
        /// 构造PictureBoxEx控件
        /// </summary>
        public PictureBoxEx()
        {
            this.InitializeComponent();

            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }
       
        /// <summary>
        /// 鼠标离开后发生
        /// </summary>
        /// <param name="e">事件参数</param>
        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            //重绘控件
            this.Refresh();
        }

        /// <summary>
        /// 鼠标进入后发生
        /// </summary>
        /// <param name="e">事件参数</param>
        protected override void OnMouseEnter(System.EventArgs e)
        {
            base.OnMouseEnter(e);
            //绘画半透明遮罩
            DrawButton(128);
        }

        /// <summary>
        /// 鼠标按下后发生
        /// </summary>
        /// <param name="e">事件参数</param>
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseDown(e);
            //绘画半透明遮罩
            DrawButton(64);
        }

        /// <summary>
        /// Fills the client area with BackColor at the given alpha: 128 is about half-opaque and 64
        /// is fainter. The press layer is drawn over the hover layer unless a repaint came between,
        /// so the two add up.
        /// </summary>
        private void DrawButton(int alpha)
        {
            //创建绘图对象
            var g = Graphics.FromHwnd(this.Handle);
            //创建画刷
            var brush = new SolidBrush(Color.FromArgb(alpha, this.BackColor));
            //绘画指定区域
            g.FillRectangle(brush, this.ClientRectangle);

            brush.Dispose();
            g.Dispose();
        }
    }
}
