/*
 * A list view that shows either the machine's drives or one directory's visible subfolders and
 * files, with files admitted by extension against a filter string. Construction sets the filter
 * and creates the small (Details) and large (LargeIcon) image lists, each starting with three
 * embedded pictures keyed cdrom, driver and directory, so drive items use indices 0 and 1 and
 * folder items the key directory. UpdateDir and AddNewItem pick the image list for the current
 * view and add a file's icon to it on first need, keyed by full path or by extension.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using zalsaTec.Utility;

namespace zalsaTec.Controls
{
    public class ListViewEx : ListView
    {
        #region Fields
        private ImageList imgListSmall;
        private ImageList imgListLarge;
        /// <summary>
        /// Image list that file icons go into for the current view: the large list in LargeIcon
        /// view, the small list in Details view, and null in any other view, where no file icons
        /// are made.
        /// </summary>
        private ImageList ImageListDecide
        { get { ImageList img = null; if (View == View.LargeIcon) { img = LargeImageList; } else if (View == View.Details) { img = SmallImageList; } return img; } }
        private string filter;
        #endregion

        #region Properties
        /// <summary>
        /// One string of extensions written back to back with no separator. Membership of a file's
        /// lower-case extension is tested by substring search, so an empty extension always matches.
        /// </summary>
        public string Filter { get { return filter; } set { filter = value; } }
        #endregion

        #region Constructors
        public ListViewEx()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            InitListViewEx();
        }
        #endregion

        #region Private Methods
        private void InitListViewEx()
        {
            SetFilter();
            this.HideSelection = false;
            InitSmallImageList(40, 30);
            InitLargeImageList(80, 60);
        }

        /// <summary>
        /// Concatenates the default extensions with no separator; .folder is included so UpdateDir
        /// lists subdirectories too.
        /// </summary>
        private void SetFilter()
        {
            StringBuilder sbFilter = new StringBuilder(1024);
            sbFilter.Append(".folder");
            sbFilter.Append(".stc");
            sbFilter.Append(".jpg");
            sbFilter.Append(".bmp");
            sbFilter.Append(".png");
            sbFilter.Append(".tiff");
            sbFilter.Append(".gif");
            sbFilter.Append(".avi");
            sbFilter.Append(".mkv");
            sbFilter.Append(".mp4");
            sbFilter.Append(".wmv");
            sbFilter.Append(".asf");
            sbFilter.Append(".doc");
            sbFilter.Append(".docx");
            sbFilter.Append(".xls");
            sbFilter.Append(".rtf");
            this.filter = sbFilter.ToString(0, sbFilter.Length);
        }

        /// <summary>
        /// Creates the small list used in Details view. The three pictures must keep this order,
        /// since UpdateDriver refers to cdrom and driver by index 0 and 1; a failure while adding
        /// is only shown in a message box and construction goes on.
        /// </summary>
        private void InitSmallImageList(int w, int h)
        {
            this.imgListSmall = new ImageList();
            this.imgListSmall.ImageSize = new Size(40, 30);
            Icon cdrom = Util.GetEmbeddedResourceIcon("Veltetec.oComponent.Explorer.images.cdrom.ico");
            Icon driver = Util.GetEmbeddedResourceIcon("Veltetec.oComponent.Explorer.images.driver.ico");
            Image dir = Util.GetEmbeddedResourceImage("Veltetec.oComponent.Explorer.images.directory.png");
            try
            {
                this.imgListSmall.Images.Add("cdrom", cdrom);
                this.imgListSmall.Images.Add("driver", driver);
                this.imgListSmall.Images.Add("directory", dir);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.imgListSmall.ColorDepth = ColorDepth.Depth32Bit;
            this.SmallImageList = this.imgListSmall;
        }

        /// <summary>
        /// Same as InitSmallImageList for the large list of LargeIcon view, whose 95x95 size also
        /// sets the size of the picture thumbnails made in SetFileItemIconAndKey.
        /// </summary>
        private void InitLargeImageList(int w, int h)
        {
            this.imgListLarge = new ImageList();
            this.imgListLarge.ImageSize = new Size(95, 95);
            Icon cdrom = Util.GetEmbeddedResourceIcon("Veltetec.oComponent.Explorer.images.cdrom.ico");
            Icon driver = Util.GetEmbeddedResourceIcon("Veltetec.oComponent.Explorer.images.driver.ico");
            Image dir = Util.GetEmbeddedResourceImage("Veltetec.oComponent.Explorer.images.directory.png");
            try
            {
                this.imgListLarge.Images.Add("cdrom", cdrom);
                this.imgListLarge.Images.Add("driver", driver);
                this.imgListLarge.Images.Add("directory", dir);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.imgListLarge.ColorDepth = ColorDepth.Depth32Bit;
            this.LargeImageList = this.imgListLarge;
        }

        /// <summary>
        /// Replaces all items with one per drive, named by its root such as C:\; CD-ROM drives take
        /// image 0 and every other drive type image 1.
        /// </summary>
        private void UpdateDriver()
        {
            this.Items.Clear();
            DriveInfo[] drives = DriveInfo.GetDrives();
            foreach (DriveInfo drive in drives)
            {
                ListViewItem item = this.Items.Add(drive.Name);
                item.Name = drive.Name;
                switch (drive.DriveType)
                {
                    case DriveType.CDRom:
                        item.ImageIndex = 0;
                        break;
                    default:
                        item.ImageIndex = 1;
                        break;
                }
            }
        }

        /// <summary>
        /// Replaces every picture in the list with a single bitmap of the list's image size filled
        /// with blue at alpha 50.
        /// </summary>
        private void FillImgListWithColor(ImageList imgList)
        {
            imgList.Images.Clear();
            Bitmap bmp = new Bitmap(imgList.ImageSize.Width, imgList.ImageSize.Height);
            Graphics g = Graphics.FromImage(bmp);
            g.Clear(Color.FromArgb(50, Color.Blue));
            g.Dispose();
            g = null;
            imgList.Images.Add(bmp);
            bmp.Dispose();
            bmp = null;
        }

        /// <summary>
        /// In LargeIcon view each file gets its own picture thumbnail, made by
        /// ExplorerIcon.FromImage at the large list's size and keyed by full path. In Details view
        /// the shell icon of the first file seen with an extension is stored under that extension
        /// and shared by later files with it. Returns the icon made on this call, or null when the
        /// key already existed or the view is neither of these.
        /// </summary>
        private Icon SetFileItemIconAndKey(ListViewItem fileItem, FileInfo fileInfo, ImageList imgList)
        {
            Icon fileIcon = null;
            if (View == View.LargeIcon)
            {
                if (!imgList.Images.ContainsKey((fileInfo.FullName)))
                {
                    fileIcon = ExplorerIcon.FromImage(fileInfo.FullName, LargeImageList.ImageSize);
                    imgList.Images.Add(fileInfo.FullName, fileIcon);
                }
                fileItem.ImageKey = fileInfo.FullName;
            }
            else if (View == View.Details)
            {
                if (!imgList.Images.ContainsKey(fileInfo.Extension))
                {
                    fileIcon = ExplorerIcon.FromPath(fileInfo.FullName);
                    imgList.Images.Add(fileInfo.Extension, fileIcon);
                }
                fileItem.ImageKey = fileInfo.Extension;
            }
            return fileIcon;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// A null directory shows the drives instead. Otherwise subfolders come first, each with
        /// three subitems (an empty size, the word folder in Chinese, and the last write time in
        /// UTC), then files; hidden entries of both kinds are skipped.
        /// </summary>
        public void UpdateDir(string fileDir)
        {
            if (fileDir == null)
                UpdateDriver();
            else
            {
                try
                {
                    // Only the items are cleared, as for drives, so the Details columns stay.
                    this.Items.Clear();
                    ImageList imgListDecide = this.ImageListDecide;
                    DirectoryInfo dir = new DirectoryInfo(fileDir);
                    // Folders are listed only when the filter contains .all or .folder, and the
                    // default filter contains .folder.
                    if (filter.Contains(".all") || filter.Contains(".folder"))// add directory
                    {
                        DirectoryInfo[] dirs = dir.GetDirectories();
                        foreach (var d in dirs)
                        {
                            if ((d.Attributes & FileAttributes.Hidden) == (FileAttributes.Hidden))//is hidden file
                                continue;
                            ListViewItem item = this.Items.Add(d.FullName, d.Name, "directory");
                            item.Name = d.FullName;
                            item.SubItems.Add("");
                            item.SubItems.Add("文件夹");
                            item.SubItems.Add(d.LastWriteTimeUtc.ToString());
                        }
                    }
                    FileInfo[] files = dir.GetFiles();
                    foreach (var f in files)
                    {
                        if ((f.Attributes & FileAttributes.Hidden) == (FileAttributes.Hidden))//is hidden file
                            continue;
                        // A file passes when the filter contains all anywhere or its lower-case
                        // extension occurs anywhere in the filter string; with the default filter,
                        // .tif passes because it occurs inside .tiff.
                        if (filter.Contains("all") || filter.Contains(f.Extension.ToLowerInvariant()))
                        {
                            ListViewItem file = this.Items.Add(f.Name);
                            // Executables and files without an extension get their shell icon
                            // keyed by full path in both views, never by extension. Other views
                            // have no image list; a path's icon is added once, and the image list
                            // keeps its own copy of it.
                            if (f.Extension == ".exe" || f.Extension == "") //应用程序
                            {
                                if (imgListDecide != null && !imgListDecide.Images.ContainsKey(f.FullName))
                                    using (Icon ico = ExplorerIcon.FromPath(f.FullName))
                                        imgListDecide.Images.Add(f.FullName, ico);
                                file.ImageKey = f.FullName;
                            }
                            else
                            {
                                this.SetFileItemIconAndKey(file, f, imgListDecide);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, such as an unreadable directory, ends the listing here; items
                    // already added stay and the message is shown.
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        
        private void Open(params string[] paths)
        { }

        /// <summary>
        /// Adds a single file using the same filter test as UpdateDir; unlike UpdateDir it checks
        /// neither the hidden attribute nor the .exe and no-extension case, so every file goes
        /// through SetFileItemIconAndKey. The new item is scrolled into view and selected.
        /// </summary>
        public void AddNewItem(string filePath)
        {
            FileInfo fileInfo = new FileInfo(filePath);
            if (filter.Contains("all") || filter.Contains(fileInfo.Extension.ToLowerInvariant()))
            {
                ImageList imgListDecide = this.ImageListDecide;
                ListViewItem item = this.Items.Add(fileInfo.Name);
                SetFileItemIconAndKey(item, fileInfo, imgListDecide);
                item.EnsureVisible();
                item.Selected = true;
            }
        }
        #endregion
    }
}
