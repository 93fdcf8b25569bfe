using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;
using zalsaTec.Controls;

namespace zalsaTec.Tests
{
    public class ExplorerTests : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), "zalsaTec-" + Guid.NewGuid().ToString("N"));

        public ExplorerTests()
        {
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            Directory.CreateDirectory(Path.Combine(folder, ".hidden"));
            using (var bmp = new Bitmap(60, 30))
            {
                using (var g = Graphics.FromImage(bmp)) g.Clear(Color.Orange);
                bmp.Save(Path.Combine(folder, "photo.png"), ImageFormat.Png);
            }
            File.WriteAllText(Path.Combine(folder, "notes.doc"), "notes");
            File.WriteAllText(Path.Combine(folder, "skip.xyz"), "skip");
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ComboBoxExDrawsItselfAndRaisesSelectedIndexChanged()
        {
            var combo = new ComboBoxEx { Width = 150 };
            combo.Items.AddRange(new object[] { "One", "Two" });
            using (Ui.Host(combo))
            {
                Ui.Pump(100);
                var button = (Rectangle)Ui.Call(combo, "GetDropDownButtonRect");
                Assert.Equal(combo.Width, button.Right);
                Assert.True(button.Width > 0 && button.Width < combo.Width);
                int changes = 0;
                combo.SelectedIndexChanged += (s, e) => changes++;
                combo.SelectedIndex = 1;
                combo.Invalidate();
                Ui.Pump(100);
                Assert.Equal(1, changes);
                Assert.Equal("Two", combo.SelectedItem);
            }
        }

        [Fact]
        public void UpdateDirListsDrivesForNull()
        {
            var list = new ListViewEx();
            list.UpdateDir(null);
            Assert.NotEqual(0, list.Items.Count);
            Assert.Equal(1, list.Items[0].ImageIndex + (list.Items[0].ImageIndex == 0 ? 1 : 0));
        }

        [Fact]
        public void UpdateDirListsVisibleFoldersAndFilteredFilesWithIcons()
        {
            // An upper-case extension passes the filter, and a file without one is listed in a
            // view with no image list too.
            File.WriteAllText(Path.Combine(folder, "README"), "readme");
            File.Copy(Path.Combine(folder, "photo.png"), Path.Combine(folder, "CAMERA.PNG"));
            var list = new ListViewEx { View = View.List };
            list.UpdateDir(folder);
            Assert.Equal(new[] { "CAMERA.PNG", "README", "notes.doc", "photo.png", "sub" }, Names(list));

            list.View = View.Details;
            list.Columns.Add("Name");
            list.UpdateDir(folder);
            Assert.Equal(1, list.Columns.Count);
            Assert.Equal(new[] { "CAMERA.PNG", "README", "notes.doc", "photo.png", "sub" }, Names(list));
            foreach (ListViewItem item in list.Items)
                Assert.True(list.SmallImageList.Images.ContainsKey(item.ImageKey), item.Text);

            // LargeIcon view previews every listed file, so only images stay for it.
            File.Delete(Path.Combine(folder, "notes.doc"));
            list.View = View.LargeIcon;
            list.UpdateDir(folder);
            ListViewItem photo = null;
            foreach (ListViewItem item in list.Items)
                if (item.Text == "photo.png") photo = item;
            Assert.Equal(Path.Combine(folder, "photo.png"), photo.ImageKey);
            Assert.True(list.LargeImageList.Images.ContainsKey(photo.ImageKey));
        }

        [Fact]
        public void AddNewItemAddsAndSelectsTheFile()
        {
            var list = new ListViewEx { View = View.Details, Size = new Size(300, 200) };
            list.Columns.Add("Name", 200);
            using (Ui.Host(list))
            {
                list.UpdateDir(folder);
                int before = list.Items.Count;
                string added = Path.Combine(folder, "more.doc");
                File.WriteAllText(added, "more");
                list.AddNewItem(added);
                list.AddNewItem(Path.Combine(folder, "skip.xyz"));
                Assert.Equal(before + 1, list.Items.Count);
                Assert.Equal("more.doc", list.SelectedItems[0].Text);
            }
        }

        [Fact]
        public void IconsAndThumbnailsAreLetterboxed()
        {
            Icon shell = ExplorerIcon.FromPath(Path.Combine(folder, "notes.doc"));
            Assert.Equal(32, shell.Width);
            Assert.Null(ExplorerIcon.FromPath(Path.Combine(folder, "missing.doc")));

            string photo = Path.Combine(folder, "photo.png");
            using (Bitmap icon = ExplorerIcon.FromImage(photo, new Size(90, 90)).ToBitmap())
            {
                Assert.Equal(90, icon.Width);
                Assert.Equal(Color.White.ToArgb(), icon.GetPixel(45, 5).ToArgb());
                Assert.Equal(Color.Orange.ToArgb(), icon.GetPixel(45, 45).ToArgb());
            }
            using (var thumb = (Bitmap)new Thumbnail(90, 90).GetThumbnail(photo, IntPtr.Zero))
            {
                Assert.Equal(new Size(90, 90), thumb.Size);
                Assert.NotEqual(Color.Orange.ToArgb(), thumb.GetPixel(45, 5).ToArgb());
                Assert.Equal(Color.Orange.ToArgb(), thumb.GetPixel(45, 45).ToArgb());
            }

            // A JPEG without a density unit, as Mono and many tools write it, reads with resolution 0.
            string jpeg = Path.Combine(folder, "tall.jpg");
            using (var bmp = new Bitmap(20, 40))
            {
                using (var g = Graphics.FromImage(bmp)) g.Clear(Color.Blue);
                bmp.Save(jpeg, ImageFormat.Jpeg);
            }
            using (Bitmap icon = ExplorerIcon.FromImage(jpeg, new Size(90, 90)).ToBitmap())
                Assert.Equal(Color.White.ToArgb(), icon.GetPixel(5, 45).ToArgb());
            using (var thumb = (Bitmap)new Thumbnail(90, 90).GetThumbnail(jpeg, IntPtr.Zero))
                Assert.Equal(Color.White.ToArgb(), thumb.GetPixel(5, 45).ToArgb());

            // A missing file throws rather than being waited for.
            var missing = System.Threading.Tasks.Task.Run(() => new Thumbnail(90, 90).GetThumbnail(Path.Combine(folder, "missing.jpg"), IntPtr.Zero));
            Assert.True(((IAsyncResult)missing).AsyncWaitHandle.WaitOne(3000));
            Assert.IsType<FileNotFoundException>(missing.Exception.InnerException);
        }

        static string[] Names(ListView list)
        {
            var names = new string[list.Items.Count];
            for (int i = 0; i < names.Length; i++) names[i] = list.Items[i].Text;
            Array.Sort(names, StringComparer.Ordinal);
            return names;
        }
    }
}
