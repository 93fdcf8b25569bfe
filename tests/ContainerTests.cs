using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;
using zalsaTec.Controls;
using zalsaTec.Forms;

namespace zalsaTec.Tests
{
    public class ContainerTests
    {
        [Fact]
        public void GroupBoxExTickBoxDisablesAndEnablesChildren()
        {
            var child = new LabelEx();
            var g = new GroupBoxEx { Text = "group", ShowCheckBox = true, Size = new Size(150, 80) };
            g.Controls.Add(child);
            int changes = 0;
            g.CheckedChanged += (s, e) => changes++;
            using (Ui.Host(g))
            {
                Ui.Click(g, 3, 3);
                Assert.False(g.Checked);
                Assert.False(child.Enabled);
                Ui.Click(g, 100, 60);
                Assert.False(g.Checked);
                Ui.Click(g, 3, 3);
                Assert.True(child.Enabled);
            }
            Assert.Equal(2, changes);
        }

        [Fact]
        public void PanelExSelectionColoursItsLabel()
        {
            var p = new PanelEx { ShowLabel = true, LableText = "pane" };
            using (Ui.Host(p))
            {
                Label label = (Label)Ui.Field(p, "mLabel1");
                Assert.Equal("pane", label.Text);
                p.Selected = true;
                Assert.Equal(Color.Red, label.ForeColor);
                p.Selected = false;
                Assert.Equal(Color.Yellow, label.ForeColor);
            }
        }

        [Fact]
        public void TabBarSelectsATabOnceAndItsSiblingsKeepTheirOwnImage()
        {
            var bar = (Control)System.Activator.CreateInstance(typeof(PanelEx).Assembly.GetType("zalsaTec.Controls.TabBar"));
            bar.Size = new Size(200, 30);
            using (Ui.Host(bar))
            {
                Control first = bar.Controls[0], second = bar.Controls[1];
                var selected = first.GetType().GetProperty("Selected");
                selected.SetValue(first, true);
                selected.SetValue(first, true);
                Assert.Equal(2, first.Top);
                selected.SetValue(first, false);
                Assert.False((bool)selected.GetValue(first));

                // The first tab's image stays usable once the second, selected last, is removed.
                selected.SetValue(second, true);
                bar.GetType().GetProperty("TabCount").SetValue(bar, 1);
                Assert.True(first.BackgroundImage.Width > 0);
            }
        }

        [Fact]
        public void TextsComeFromTheLanguageFile()
        {
            // language.txt beside the tests holds "greeting=Hallo".
            Assert.True(File.Exists(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, ApplicationEx.LanguageFileName)));
            Assert.Equal("Hallo", new LabelEx { Text = "greeting" }.Text);
            Assert.Equal("Hallo", new ButtonEx { Text = "x", TextRefer = "greeting" }.Text);
            Assert.Equal("Hallo", new GroupBoxEx { Text = "greeting" }.Text);
            Assert.Equal("other", new UserControlEx { Text = "other" }.Text);
        }
    }
}
