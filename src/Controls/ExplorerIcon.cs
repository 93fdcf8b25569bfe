/*
 * Builds icons from three kinds of source: the shell icon of an existing file or folder, the icon
 * registered for a file extension, and a picture scaled into a fixed box. Extension lookups go
 * from the extension to its file type's DefaultIcon registry entry and extract the icon named
 * there, with shell32.dll entries as fallback. Pictures, from a file or a GDI bitmap handle, all
 * pass through one private routine that fits them onto a white box and turns the result into an
 * icon.
 */
#region Using directives

using System;
using Microsoft.Win32;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using zalsaTec.Utility;

#endregion

namespace zalsaTec.Controls
{
    public class ExplorerIcon
    {
        /// <summary>
        /// Returns null for an empty path or one that is neither a file nor a directory; otherwise
        /// asks SHGetFileInfo for the large shell icon and wraps the handle it returns.
        /// </summary>
        public static Icon FromPath(string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            if (!System.IO.File.Exists(path) && !System.IO.Directory.Exists(path)) return null;
            Win32.SHFILEINFO shfileInfo = new Win32.SHFILEINFO();
            Win32.SHGetFileInfo(path, 0,
                ref shfileInfo,
                (uint)System.Runtime.InteropServices.Marshal.SizeOf(shfileInfo),
                (uint)(Win32.FileInfoFlags.SHGFI_ICON |
                Win32.FileInfoFlags.SHGFI_LARGEICON));
            return Icon.FromHandle(shfileInfo.hIcon);
        }

        /// <summary>
        /// A type starting with a dot is an extension: its HKEY_CLASSES_ROOT default value names
        /// the file type, whose DefaultIcon default value gives a location such as "file,index".
        /// Other types use icon 3 of shell32.dll; an extension with no registered icon uses icon 0.
        /// </summary>
        public static Icon FromType(string type, bool isLarge)
        {
            if (string.IsNullOrEmpty(type)) return null;
            RegistryKey regKey = null;
            string fileType = null;
            string iconFile = null;
            string sysPath = System.Environment.SystemDirectory + "\\";
            if (type[0] == '.')
            {
                regKey = Registry.ClassesRoot.OpenSubKey(type, false);
                if (regKey != null)
                {
                    fileType = regKey.GetValue("") as string;
                    regKey.Close();
                    regKey = Registry.ClassesRoot.OpenSubKey(fileType + "\\DefaultIcon", false);
                    if (regKey != null)
                    {
                        iconFile = regKey.GetValue("") as string;
                        regKey.Close();
                    }
                }
                if (iconFile == null)
                {
                    iconFile = sysPath + "shell32.dll,0";
                }
            }
            else
            {
                iconFile = sysPath + "shell32.dll,3";
            }
            // A location that does not split into exactly a path and an index, such as one with no
            // comma, falls back to icon 2 of shell32.dll.
            string[] strs = iconFile.Split(new char[] { ',' });
            if (strs.Length != 2)
            {
                strs = new string[] { sysPath + "shell32.dll", "2" };
            }
            Icon icon = null;
            try
            {
                int[] phiconLarge = new int[1];
                int[] phiconSmall = new int[1];
                // A non-numeric index or any other failure here is swallowed below and leaves the
                // result null.
                Win32.ExtractIconEx(strs[0], int.Parse(strs[1]), phiconLarge, phiconSmall, 1);
                IntPtr hIcon = new IntPtr(isLarge ? phiconLarge[0] : phiconSmall[0]);
                icon = Icon.FromHandle(hIcon);
            }
            catch // something goes wrong, dec it to Nullable.
            { }
            return icon;
        }

        /// <summary>
        /// Fits the image into maxDestSize keeping its aspect ratio and centres it along the axis
        /// with room left. Example: 200x100 into 40x40 gives widthPercent 0.2 and heightPercent
        /// 0.4, so the scale is 0.2, H = (40 - 20) / 2 = 10, and the image is drawn 40x20 at (0,
        /// 10).
        /// </summary>
        private static Icon DrawImage2Icon(Image image, Size maxDestSize)
        {
            if (image == null) return null;
            int originW = image.Width;
            int originH = image.Height;
            int rcWidth = maxDestSize.Width;
            int rcHeight = maxDestSize.Height;
            float originWidthHeightPercent = 0f;
            float widthPercent = (float)rcWidth / originW;
            float heightPercent = (float)rcHeight / originH;
            int W = 0;
            int H = 0;
            if (heightPercent < widthPercent)
            {
                originWidthHeightPercent = heightPercent;
                W = (int)((rcWidth - originW * originWidthHeightPercent) / 2);
            }
            else
            {
                originWidthHeightPercent = widthPercent;
                H = (int)((rcHeight - originH * originWidthHeightPercent) / 2);
            }

            rcWidth = (int)(originW * originWidthHeightPercent);
            rcHeight = (int)(originH * originWidthHeightPercent);

            Bitmap destBmp = new Bitmap(maxDestSize.Width, maxDestSize.Height);
            // An image read without a resolution (0, as from a JPEG with no density unit) leaves the
            // new bitmap's own.
            if (image.HorizontalResolution > 0 && image.VerticalResolution > 0)
                destBmp.SetResolution(image.HorizontalResolution, image.VerticalResolution);
            Graphics graphics = Graphics.FromImage(destBmp);

            Color backColor = Color.FromArgb(255, 255, 255, 255);//背景设为白色  
            graphics.Clear(backColor);
            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            graphics.DrawImage(image,
                W, H,
                rcWidth, rcHeight);
            graphics.Dispose();

            // GetHicon creates a separate icon handle, so the bitmap can be disposed right after.
            Icon icon = Icon.FromHandle(destBmp.GetHicon());
            destBmp.Dispose();
            return icon;
        }

        /// <summary>
        /// Loads the picture from disk, fits it through DrawImage2Icon and disposes the loaded
        /// picture once the icon exists.
        /// </summary>
        public static Icon FromImage(string filePath, Size maxDestSize)
        {
            if (string.IsNullOrEmpty(filePath)) return null;
            Image image = Image.FromFile(filePath);
            if (image == null) return null;
            Icon icon = DrawImage2Icon(image, maxDestSize);
            image.Dispose();
            image = null;
            return icon;
        }

        /// <summary>
        /// Same as the file overload but starts from a GDI bitmap handle; a zero handle gives null.
        /// </summary>
        public static Icon FromImage(IntPtr hbitmap, Size maxDestSize)
        {
            if (hbitmap == IntPtr.Zero) return null;
            Image image = Image.FromHbitmap(hbitmap);
            if (image == null) return null;
            Icon icon = DrawImage2Icon(image, maxDestSize);
            image.Dispose();
            image = null;
            return icon;
        }
    }
}
