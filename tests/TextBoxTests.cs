/*
 * Checks that NumTextBox accepts only whole numbers within its range, clamps values and filters
 * keys. Also checks that TextBoxEx ignores a transparent back colour and draws its border in
 * ForeColor.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using zalsaTec.Controls;

namespace zalsaTec.Tests
{
    public class TextBoxTests
    {
        [Fact]
        public void NumTextBoxTakesWholeNumbersOnly()
        {
            var box = new NumTextBox { Min = 0, Max = 255 };
            int changes = 0;
            box.TextValueChaned += (s, e) => changes++;
            box.Text = "12";
            // Non-numeric and empty text raise no change event, so the count stays at 1 from "12".
            box.Text = "x";
            box.Text = "";
            Assert.Equal(1, changes);
            // 300 is clamped to Max 255, which counts as a second change.
            box.Text = "300";
            Assert.Equal(255, box.Value);
            Assert.Equal(2, changes);

            var letter = new KeyPressEventArgs('a');
            // Letters and Enter are marked handled so they are swallowed. Digits and backspace
            // pass through to the box.
            Ui.Call(box, "OnKeyPress", letter);
            Assert.True(letter.Handled);
            var digit = new KeyPressEventArgs('7');
            Ui.Call(box, "OnKeyPress", digit);
            Assert.False(digit.Handled);
            var backspace = new KeyPressEventArgs('\b');
            Ui.Call(box, "OnKeyPress", backspace);
            Assert.False(backspace.Handled);
            var enter = new KeyPressEventArgs('\r');
            Ui.Call(box, "OnKeyPress", enter);
            Assert.True(enter.Handled);
        }

        [Fact]
        public void TextBoxExKeepsItsColourWhenGivenTransparent()
        {
            var box = new TextBoxEx { BackColor = Color.Black };
            // Transparent is refused, and the earlier Black is kept.
            box.BackColor = Color.Transparent;
            Assert.Equal(Color.Black, box.BackColor);
            Assert.Equal(BorderStyle.FixedSingle, box.BorderStyle);

            // The border is drawn in ForeColor over the natively painted box.
            box.ForeColor = Color.Red;
            using (Ui.Host(box))
            using (var bmp = new Bitmap(1, 1))
            {
                box.Refresh();
                Ui.Pump(100);
                // Reads the screen pixel at the left edge, half-way down, where the ForeColor
                // border is drawn.
                Point corner = box.PointToScreen(new Point(0, box.Height / 2));
                using (var g = Graphics.FromImage(bmp)) g.CopyFromScreen(corner.X, corner.Y, 0, 0, bmp.Size);
                Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(0, 0).ToArgb());
            }
        }
    }
}
