using System.Windows.Forms;
using System.Drawing;

namespace zalsaTec.Controls
{
    /// <summary>
    /// A single-line text box with a one-pixel border drawn in ForeColor.
    /// </summary>
    public class TextBoxEx : TextBox
    {
        public TextBoxEx()
        {
            this.BorderStyle =  BorderStyle.FixedSingle;
        }

        public override Color BackColor
        {
            get{return base.BackColor;}
            set
            {
                // Transparent is ignored, because TextBox throws ArgumentException for a
                // transparent BackColor.
                if (value != Color.Transparent)
                {
                    base.BackColor = value;
                }
            }
        }

        /// <summary>
        /// The text box paints itself natively and never calls OnPaint, so OnPaint runs after each
        /// WM_PAINT to draw the border over it.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == 0x000F)
                using (Graphics g = CreateGraphics())
                    OnPaint(new PaintEventArgs(g, ClientRectangle));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Pen p = new Pen(this.ForeColor, 1);
            e.Graphics.DrawRectangle(p, this.ClientRectangle);

            p.Dispose();
            p = null;
        }


        
    }
}
