/*
 * Tests ScreenPanel's split modes, pane selection, two-pane orientation, split-line dragging and
 * window teardown, each with the panel hosted in a shown 600×400 form. Every panel starts at
 * 400×300. DispalyScreens holds the panes shown for the current SplitMode, while Screens is
 * indexed directly, up to index 3 in four-pane mode. Selection is driven either through
 * PreFilterMessage with a hand-built WM_LBUTTONDOWN or through mouse messages sent to the panel's
 * WndProc.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using zalsaTec.Controls;
using zalsaTec.Utility.Enum;

namespace zalsaTec.Tests
{
    public class ScreenPanelTests
    {
        static ScreenPanel NewPanel()
        {
            return new ScreenPanel { Size = new Size(400, 300) };
        }

        [Fact]
        public void SplitModeShowsOneTwoOrFourPanes()
        {
            ScreenPanel panel = NewPanel();
            using (Ui.Host(panel))
            {
                int changes = 0;
                // The handler is attached while the panel is in its starting one-pane mode, so the
                // two mode assignments below should raise exactly two events.
                panel.SplitModeChanged += (s, e) => changes++;
                Assert.Single(panel.DispalyScreens);
                // In one-pane mode the single pane fills the whole panel.
                Assert.Equal(new Size(400, 300), panel.DispalyScreens[0].Size);
                panel.SplitMode = SplitMode.TwoScreen;
                Assert.Equal(2, panel.DispalyScreens.Length);
                panel.SplitMode = SplitMode.FourScreen;
                Assert.Equal(4, panel.DispalyScreens.Length);
                foreach (PanelEx pane in panel.DispalyScreens) Assert.True(pane.Visible);
                Assert.Equal(2, changes);
            }
        }

        [Fact]
        public void AClickOnAPaneSelectsIt()
        {
            ScreenPanel panel = NewPanel();
            panel.SplitMode = SplitMode.FourScreen;
            using (Ui.Host(panel))
            {
                int changes = 0;
                panel.SelectedSplitScreenIndexChanged += (s, e) => changes++;
                PanelEx last = panel.Screens[3];
                // The click lands on the pane's own window; the panel's message filter takes it.
                Cursor.Position = last.PointToScreen(new Point(last.Width / 2, last.Height / 2));
                // WM_LBUTTONDOWN addressed to the pane's handle, with MK_LBUTTON in wParam. lParam
                // carries no point; the cursor was placed over the pane just before.
                Message m = Message.Create(last.Handle, 0x201, (System.IntPtr)1, System.IntPtr.Zero);
                // Under IMessageFilter, true means the panel consumed the message.
                Assert.True(panel.PreFilterMessage(ref m));
                Assert.Equal(new[] { last }, panel.SelectedScreens);
                Assert.True(last.Selected);
                Assert.False(panel.Screens[0].Selected);
                // Selecting one pane clears the others and raises SelectedSplitScreenIndexChanged
                // once.
                Assert.Equal(1, changes);

                // A click between two panes, below the split line's drag strip, keeps the selection.
                Ui.Click(panel, panel.Screens[0].Right, panel.Height - 2);
                Assert.Equal(new[] { last }, panel.SelectedScreens);
                panel.SplitMode = SplitMode.OneScreen;
                // Returning to one pane shows the selected pane, not Screens[0].
                Assert.Equal(new[] { last }, panel.DispalyScreens);

                panel.SplitMode = SplitMode.FourScreen;
                // Locking the screens selects every displayed pane, here all four.
                panel.LockScreen = true;
                Assert.Equal(4, panel.SelectedScreens.Length);
                foreach (PanelEx pane in panel.DispalyScreens) Assert.True(pane.Selected);
            }
        }

        [Fact]
        public void TwoPanesFollowTheOrientationAtOnce()
        {
            ScreenPanel panel = NewPanel();
            panel.SplitMode = SplitMode.TwoScreen;
            using (Ui.Host(panel))
            {
                // Vertical orientation stacks the two panes top to bottom. The property must
                // report a non-default value so the designer writes it.
                panel.TwoScreenOrientation = Orientation.Vertical;
                Assert.True(System.ComponentModel.TypeDescriptor.GetProperties(panel)["TwoScreenOrientation"].ShouldSerializeValue(panel));
                // The resize must lay the panes out again: equal widths, no overlap, each pane
                // taller than 100 of the 320 px, and the lower pane inside the panel.
                panel.Size = new Size(420, 320);
                PanelEx[] panes = panel.DispalyScreens;
                Assert.Equal(panes[0].Width, panes[1].Width);
                Assert.True(panes[0].Bottom <= panes[1].Top, panes[0].Bounds + " " + panes[1].Bounds);
                Assert.True(panes[0].Height > 100 && panes[1].Height > 100 && panes[1].Bottom <= panel.Height, panes[0].Bounds + " " + panes[1].Bounds);
            }
        }

        [Fact]
        public void DraggingTheSplitLineMovesIt()
        {
            ScreenPanel panel = NewPanel();
            panel.SplitMode = SplitMode.FourScreen;
            using (Ui.Host(panel))
            {
                PanelEx first = panel.Screens[0];
                int before = first.Width;
                // Rcy1 is the split line's rectangle. The drag starts at its centre.
                Rectangle line = panel.Rcy1;
                int x = line.X + line.Width / 2, y = line.Y + line.Height / 2;
                // Hovers before pressing, then drags 60 px right with the button flag set.
                Ui.Move(panel, x, y);
                Ui.Down(panel, x, y);
                Ui.Move(panel, x + 60, y, true);
                Ui.Up(panel, x + 60, y);
                // The first pane's right edge must follow the line exactly, so its width grows by
                // 60.
                Assert.Equal(before + 60, first.Width);
            }
        }

        [Fact]
        public void ClosingTheWindowEndsCleanly()
        {
            // The test passes if closing a hosted panel and then moving the mouse over a ButtonEx
            // in a new window throws nothing.
            using (Form form = Ui.Host(NewPanel()))
            {
                form.Close();
            }
            using (Form other = Ui.Host(new ButtonEx()))
            {
                Ui.Move(other.Controls[0], 5, 5);
                Ui.Pump(100);
            }
        }
    }
}
