using System.Drawing;
using System.Windows.Forms;
using Xunit;
using zalsaTec.Controls;

namespace zalsaTec.Tests
{
    public class ButtonTests
    {
        [Fact]
        public void ButtonExClickRaisesClick()
        {
            var b = new ButtonEx { Size = new Size(80, 24) };
            int clicks = 0;
            b.Click += (s, e) => clicks++;
            using (Ui.Host(b))
            {
                Ui.Click(b, 10, 10);
            }
            Assert.Equal(1, clicks);
        }

        [Fact]
        public void SelfLockingButtonsExcludeEachOther()
        {
            var a = new oButton { SelfLocking = true, Exclusion = true };
            var b = new oButton { SelfLocking = true, Exclusion = true, Left = 100 };
            using (Ui.Host(a, b))
            {
                int changes = 0;
                a.SelectedValueChanged += (s, e) => changes++;
                Ui.Click(a, 5, 5);
                Assert.True(a.Selected);
                Ui.Click(b, 5, 5);
                Assert.True(b.Selected);
                Assert.False(a.Selected);
                Assert.Equal(2, changes);
            }
        }

        [Fact]
        public void LabelTipButtonWritesItsTextBesideTheButton()
        {
            var b = new LabelTipButton { Text = "caption", Size = new Size(140, 22), ForeColor = Color.Red, BackColor = Color.White };
            using (Ui.Host(b))
            using (var bmp = new Bitmap(b.Width, b.Height))
            {
                b.DrawToBitmap(bmp, new Rectangle(Point.Empty, b.Size));
                int red = 0;
                for (int x = b.ButtonSize.Width + b.TextDistance; x < b.Width; x++)
                    for (int y = 0; y < b.Height; y++)
                        if (bmp.GetPixel(x, y).R > 200 && bmp.GetPixel(x, y).G < 100) red++;
                Assert.True(red > 20);
            }
        }

        [Fact]
        public void IsDefaultButtonSelectsOnlyWhenTrue()
        {
            var a = new oButton();
            int changes = 0;
            a.SelectedValueChanged += (s, e) => changes++;
            a.IsDefaultButton = false;
            Assert.False(a.Selected);
            Assert.Equal(0, changes);
            a.IsDefaultButton = true;
            Assert.True(a.Selected);
        }

        [Fact]
        public void PopupImagesComeFromTheButtonStrip()
        {
            var type = typeof(oButton).Assembly.GetType("zalsaTec.Controls.PopupContainerImages");
            var list = (ImageList)type.GetMethod("ImageList").Invoke(null, null);
            Assert.Equal(2, list.Images.Count);
            Assert.Equal(new Size(16, 16), list.ImageSize);
        }

        [Fact]
        public void TipButtonHoverShowsItsTextAsTooltip()
        {
            var b = new TipButton { Text = "tip" };
            using (Ui.Host(b))
            {
                Ui.Call(b, "OnMouseEnter", System.EventArgs.Empty);
                var tip = (ToolTip)Ui.Field(b, "mTip");
                Assert.True(tip.Active);
                Assert.Equal("tip", tip.GetToolTip(b));
                // A font reset to null leaves the tooltip the button's own.
                b.Font = null;
                Assert.Same(b.Font, Ui.Prop(tip, "Font"));
                tip.Show("tip", b);
                Ui.Pump(100);
                Ui.Call(b, "OnMouseLeave", System.EventArgs.Empty);
                Assert.False(tip.Active);

                // The tooltip decides whether to show while MouseEnter is raised, on every hover.
                bool activeOnEnter = false;
                b.MouseEnter += (s, e) => activeOnEnter = tip.Active;
                Ui.Call(b, "OnMouseEnter", System.EventArgs.Empty);
                Assert.True(activeOnEnter);
            }
        }
    }
}
