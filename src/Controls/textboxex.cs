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
