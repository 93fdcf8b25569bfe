using System.Windows.Forms;
using Xunit;
using zalsaTec.Controls;

namespace zalsaTec.Tests
{
    public class SliderTests
    {
        [Fact]
        public void TypingIntoTheBoxMovesTheSliderAndBack()
        {
            var bar = new TrackEditBarEx2 { Max = 10 };
            using (Ui.Host(bar))
            {
                var box = (TextBox)Ui.Field(bar, "numBox");
                var track = (oTrackBar2)Ui.Field(bar, "track");
                int changes = 0;
                bar.TrackValueChaned += (s, e) => changes++;
                box.Text = "7";
                Assert.Equal(7, track.Value);
                Assert.Equal(7, bar.Value);
                Assert.NotEqual(0, changes);
                track.Value = 3;
                Assert.Equal("3", box.Text);
            }
        }
    }
}
