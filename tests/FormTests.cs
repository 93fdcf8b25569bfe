/*
 * Tests SkinForm's skin dialog and DockPanel using real, shown windows. For SkinForm, each test
 * clicks pbSkin inside Ui.WhileModal, which polls on a 50 ms timer for a visible SkinDialog and
 * runs the assertions while the modal loop runs. The effects on the owner (colours,
 * BackgroundDrawMode events, the painted background) are checked after the dialog is closed. For
 * DockPanel, each test builds a panel owned by a Ui.Host form and drives its dock button,
 * title-bar drags and show-all check box. It then checks IsDock, Parent, Location, Size and the
 * title-bar colour read back from the screen. Every synthetic message goes through the control's
 * own WndProc, so each window is shown and pumped before input is sent.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using zalsaTec.Controls;
using zalsaTec.Forms;
using zalsaTec.Utility;
using zalsaTec.Utility.Enum;

namespace zalsaTec.Tests
{
    public class SkinFormTests
    {
        /// <summary>
        /// Shows the form and pumps messages so pbSkin has a handle before the click reaches its
        /// WndProc. The click opens the dialog modally, so `inside` runs from WhileModal's timer
        /// during that modal loop. If the dialog is still visible afterwards, WhileModal closes it.
        /// </summary>
        static void WithSkinDialog(SkinForm form, System.Action<SkinDialog> inside)
        {
            form.Show();
            Application.DoEvents();
            var pbSkin = (Control)Ui.Field(form, "pbSkin");
            // WhileModal's type argument is inferred as SkinDialog from `inside`, so only a
            // visible SkinDialog stops the polling. If none appears, the test fails with
            // "SkinDialog was not shown".
            Ui.WhileModal(() => Ui.Click(pbSkin, 5, 5), inside);
        }

        /// <summary>
        /// Clicks the centre of a dialog child found by field name, using integer division. For
        /// example, a 75×23 button is clicked at (37, 11).
        /// </summary>
        static void Click(Form dialog, string field)
        {
            var c = (Control)Ui.Field(dialog, field);
            Ui.Click(c, c.Width / 2, c.Height / 2);
        }

        [Fact]
        public void SkinButtonOpensTheDialogWithTheLanguageText()
        {
            using (var form = new SkinForm())
            {
                var pbSkin = (Control)Ui.Field(form, "pbSkin");
                var events = new List<string>();
                pbSkin.MouseEnter += (s, e) => events.Add("enter");
                pbSkin.MouseDown += (s, e) => events.Add("down");
                pbSkin.MouseLeave += (s, e) => events.Add("leave");
                // The hover handlers are called directly, before the form is shown. Only the click
                // sent from WithSkinDialog adds "down".
                Ui.Call(pbSkin, "OnMouseEnter", System.EventArgs.Empty);
                Ui.Call(pbSkin, "OnMouseLeave", System.EventArgs.Empty);
                WithSkinDialog(form, dialog =>
                {
                    // Checked inside the callback because the opening click has happened by then.
                    // The expected order is the two hover events, then the single press.
                    Assert.Equal(new[] { "enter", "leave", "down" }, events.ToArray());
                    Assert.Equal("Skin", dialog.Text);
                    Assert.Equal("OK", ((Control)Ui.Field(dialog, "btOK")).Text);
                    Assert.Equal("Cancel", ((Control)Ui.Field(dialog, "btCancel")).Text);
                });
            }
        }

        /// <summary>
        /// Apply must colour the owner while the dialog stays open. OK must apply the newer colour
        /// and hide the dialog.
        /// </summary>
        [Fact]
        public void ApplyAndOkColourTheOwner()
        {
            using (var form = new SkinForm())
            {
                var modes = new List<BackgroundDrawMode>();
                form.BackgroundDrawModeChanged += (s, e) => modes.Add(form.BackgroundDrawMode);
                WithSkinDialog(form, dialog =>
                {
                    var picker = (ColorPicker)Ui.Field(dialog, "cpik");
                    picker.SelectedRGBColor = Color.FromArgb(20, 30, 90);
                    Click(dialog, "btApply");
                    Assert.True(form.BackColor.IsSameRGBColor(Color.FromArgb(20, 30, 90)));
                    // The test expects a light fore colour over this dark back colour, and
                    // SystemColors.WindowText over the light colour set below.
                    Assert.Equal(Color.AntiqueWhite, form.ForeColor);
                    picker.SelectedRGBColor = Color.FromArgb(240, 240, 200);
                    Click(dialog, "btOK");
                    Assert.False(dialog.Visible);
                });
                Assert.True(form.BackColor.IsSameRGBColor(Color.FromArgb(240, 240, 200)));
                Assert.Equal(SystemColors.WindowText, form.ForeColor);
                // Two entries: one from Apply and one from OK. The event is expected on each
                // application, even though the mode stays BackColor both times.
                Assert.Equal(new[] { BackgroundDrawMode.BackColor, BackgroundDrawMode.BackColor }, modes.ToArray());
            }
        }

        [Fact]
        public void TabsSwitchAndASkinBecomesTheOwnersBackground()
        {
            using (var form = new SkinForm())
            {
                var modes = new List<BackgroundDrawMode>();
                form.BackgroundDrawModeChanged += (s, e) => modes.Add(form.BackgroundDrawMode);
                WithSkinDialog(form, dialog =>
                {
                    var tabBar = (Control)Ui.Field(dialog, "tabBar");
                    var tab = (TabControl)Ui.Field(dialog, "tab");
                    // The skin tab is picked by position: whichever of the first two bar children
                    // lies further right, not by child order.
                    Control skinTab = tabBar.Controls[0].Left > tabBar.Controls[1].Left ? tabBar.Controls[0] : tabBar.Controls[1];
                    Ui.Click(skinTab, 5, 5);
                    Assert.Equal(1, tab.SelectedIndex);
                    // Lets timers and queued messages from the tab switch run before the picture
                    // list is clicked.
                    Ui.Pump(100);

                    var pictures = (Control)Ui.Field(dialog, "picList");
                    Ui.Click(pictures, pictures.Width / 2, pictures.Height / 2);

                    // A paint keeps the columns that were set.
                    pictures.GetType().GetProperty("Columns").SetValue(pictures, 2);
                    // Refresh paints synchronously, so the Columns value is read after a paint has
                    // run.
                    pictures.Refresh();
                    Assert.Equal(2, Ui.Prop(pictures, "Columns"));
                });
                Assert.Equal(new[] { BackgroundDrawMode.BackgroundImage }, modes.ToArray());
                Assert.Equal(BackgroundDrawMode.BackgroundImage, form.BackgroundDrawMode);

                // Takes the centre pixel of the skin image. The cast requires BackImage to be a
                // Bitmap.
                Color skin = ((Bitmap)form.BackImage).GetPixel(form.BackImage.Width / 2, form.BackImage.Height / 2);
                using (var bmp = new Bitmap(form.ClientSize.Width, form.ClientSize.Height))
                using (var g = Graphics.FromImage(bmp))
                {
                    // Paints the owner's background into an off-screen bitmap of the client size.
                    // Its centre pixel must equal the skin's centre pixel, including alpha,
                    // because ToArgb compares all four channels.
                    Ui.Call(form, "OnPaintBackground", new PaintEventArgs(g, form.ClientRectangle));
                    Assert.Equal(skin.ToArgb(), bmp.GetPixel(bmp.Width / 2, bmp.Height / 2).ToArgb());
                }
            }
        }
        [Fact]
        public void TabButtonsShareTheBar()
        {
            using (var form = new SkinForm())
            {
                WithSkinDialog(form, dialog =>
                {
                    var tabBar = (Control)Ui.Field(dialog, "tabBar");
                    // The selected tab sits 2 px lower by design, so only the widths are checked.
                    foreach (Control tab in tabBar.Controls)
                        Assert.True(tab.Left >= 0 && tab.Right <= tabBar.Width, tab.Bounds + " outside " + tabBar.Size);
                });
            }
        }
    }

    public class DockPanelTests
    {
        static DockPanel NewPanel(Form owner)
        {
            var dock = new DockPanel(owner, owner)
            {
                DockRegion = new Rectangle(20, 200, 300, 100),
                NormalSize = new Size(300, 100),
                AllSize = new Size(300, 200),
                Size = new Size(300, 100)
            };
            dock.Show();
            Application.DoEvents();
            return dock;
        }

        /// <summary>The colour on the screen in the panel's title bar: it shows only when the panel does.</summary>
        static Color TitleBarOnScreen(DockPanel dock)
        {
            // Pumps for 200 ms so painting finishes, then copies one screen pixel 100 px in and 5
            // px down from the panel's top-left. Left and Top are screen coordinates only while
            // the panel is top-level, which is how both callers use it.
            Ui.Pump(200);
            using (var bmp = new Bitmap(1, 1))
            {
                using (var g = Graphics.FromImage(bmp)) g.CopyFromScreen(dock.Left + 100, dock.Top + 5, 0, 0, bmp.Size);
                return bmp.GetPixel(0, 0);
            }
        }

        [Fact]
        public void ButtonDocksAndUndocks()
        {
            using (var owner = Ui.Host())
            using (DockPanel dock = NewPanel(owner))
            {
                var pbDock = (Control)Ui.Field(dock, "pbDock");
                // The first click on pbDock docks the panel into the owner at DockRegion's
                // location. The second click undocks it back to a top-level window.
                Ui.Click(pbDock, 2, 2);
                Assert.True(dock.IsDock);
                Assert.Same(owner, dock.Parent);
                Assert.Equal(dock.DockRegion.Location, dock.Location);

                Ui.Click(pbDock, 2, 2);
                Assert.False(dock.IsDock);
                Assert.True(dock.TopLevel);
                Assert.Equal(dock.TitleBarColorDefault.ToArgb(), TitleBarOnScreen(dock).ToArgb());
            }
        }

        [Fact]
        public void DraggingDocksInTheRegionAndOutAgain()
        {
            using (var owner = Ui.Host())
            using (DockPanel dock = NewPanel(owner))
            {
                int entered = 0, left = 0;
                dock.EnterDockRegion += (s, e) => entered++;
                dock.LeaveDockRegion += (s, e) => left++;
                // Starts the panel 50 px right of the owner, outside the dock region.
                dock.Location = new Point(owner.Right + 50, owner.Top);
                Point target = owner.PointToScreen(dock.DockRegion.Location);
                Ui.Down(dock, 50, 5);
                // Moves the grab point by the offset from the panel's top-left to the target, so
                // the top-left lands on the target. For example, Left=700 and target.X=228 give x
                // = 50+228-700 = -422 in client coordinates. `pressed` sends wParam 1, the
                // left-button flag.
                Ui.Move(dock, 50 + target.X - dock.Left, 5 + target.Y - dock.Top, true);
                Ui.Up(dock, 50, 5);
                // The drop must raise EnterDockRegion exactly once and LeaveDockRegion never.
                Assert.Equal(1, entered);
                Assert.True(dock.IsDock);
                Assert.Same(owner, dock.Parent);
                Assert.Equal(0, left);

                // Dragging it out again keeps the grab point under the cursor.
                Point screen = owner.PointToScreen(dock.Location);
                Ui.Down(dock, 50, 5);
                // The cursor goes from (50,5) to (60,405), a move of +10, +400. The 400 px drop
                // takes the panel well below the 100-px-high region, so it undocks.
                Ui.Move(dock, 60, 405, true);
                Assert.False(dock.IsDock);
                // Once undocked, Location is a screen position, so it is compared with the docked
                // position converted to screen coordinates plus that same offset.
                Assert.Equal(new Point(screen.X + 10, screen.Y + 400), dock.Location);
                Assert.Equal(dock.TitleBarColorDefault.ToArgb(), TitleBarOnScreen(dock).ToArgb());
            }
        }

        [Fact]
        public void TitleBarFoldsWhileDockedAndShowAllResizes()
        {
            using (var owner = Ui.Host())
            using (DockPanel dock = NewPanel(owner))
            {
                var showAll = (CheckBox)Ui.Field(dock, "ckShowAll");
                showAll.Checked = true;
                Assert.Equal(dock.AllSize, dock.Size);
                showAll.Checked = false;
                Assert.Equal(dock.NormalSize, dock.Size);

                // A click on the title bar while floating must not fold the panel. Folding applies
                // only while IsDock is true.
                Ui.Click(dock, 100, 5);
                Assert.False(dock.IsFold);
                // Docks by setting the property directly instead of clicking pbDock.
                dock.IsDock = true;
                Ui.Click(dock, 100, 5);
                Assert.True(dock.IsFold);
                Assert.True(dock.Height < dock.NormalSize.Height);
                Ui.Click(dock, 100, 5);
                Assert.False(dock.IsFold);
                // Unfolding must restore the full NormalSize, not just any height.
                Assert.Equal(dock.NormalSize, dock.Size);
            }
        }
    }
}
