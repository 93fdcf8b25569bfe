/*
 * Renders a picture, read from a file path or taken from a GDI bitmap handle, into a fixed-size
 * image whose size is set once in the constructor. The picture is scaled to fit with its aspect
 * ratio kept and centred on a white background, and the result is rebuilt from a GDI bitmap so it
 * depends on neither the source stream nor the source picture.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Drawing.Drawing2D;
using System.Threading;

namespace zalsaTec.Controls
{
    public class Thumbnail
    {
        int rcWidth;
        int rcHeight;

        public Thumbnail(int cxRegion, int cyRegion)
        {
            rcWidth = cxRegion;
            rcHeight = cyRegion;
        }

        /// <summary>
        /// A nonzero handle is used in preference to the path; with a null path and a zero handle
        /// the result is null.
        /// </summary>
        public Image GetThumbnail(string strFilePath, IntPtr hbit)
        {
            if (strFilePath == null && hbit == IntPtr.Zero) return null;
            Image resultImage = null;
            FileStream tempFileStream = null;

            if (hbit == IntPtr.Zero)
            {
                // Reopens every 500 ms, ten times at most, until the file can be opened and is
                // non-empty, so a file still being written is read only once it has data. A missing
                // file, and one still empty or locked after that, throws to the caller.
                for (int wait = 0; ; wait++)
                {
                    try
                    {
                        tempFileStream = new FileStream(strFilePath, FileMode.Open, 
                            FileAccess.Read);
                        if (tempFileStream.Length != 0)
                            break;
                        tempFileStream.Close();
                        tempFileStream = null;
                        if (wait == 10) throw new IOException("The file is empty: " + strFilePath);
                        Thread.Sleep(500);
                    }
                    catch (IOException e) when (wait < 10 && !(e is FileNotFoundException) && !(e is DirectoryNotFoundException))
                    {
                        Thread.Sleep(500);
                    }
                }
                // The stream stays open until after drawing, because an Image read from a stream
                // needs that stream for its whole lifetime.
                resultImage = Image.FromStream(tempFileStream, true, false);
            }
            else
            {
                resultImage = Image.FromHbitmap(hbit);
            }
            int originW = resultImage.Width;
            int originH = resultImage.Height;
            float originWidthHeightPercent = 0f;
            float widthPercent = (float)rcWidth / originW;
            float heightPercent = (float)rcHeight / originH;
            int W = 0;
            int H = 0;
            // The smaller ratio is the scale and the axis with room to spare is centred. Example:
            // region 120x90 and a 400x400 picture give 0.3 and 0.225, so the scale is 0.225, W =
            // (120 - 90) / 2 = 15, and the picture is drawn 90x90 at (15, 0).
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

            int rectWidth = (int)(originW * originWidthHeightPercent);
            int rectHeight = (int)(originH * originWidthHeightPercent);

            Bitmap outBitmap = new Bitmap(rcWidth, rcHeight);
            // An image read without a resolution (0, as from a JPEG with no density unit) leaves the
            // new bitmap's own.
            if (resultImage.HorizontalResolution > 0 && resultImage.VerticalResolution > 0)
                outBitmap.SetResolution(resultImage.HorizontalResolution, resultImage.VerticalResolution);
            Graphics graphics = Graphics.FromImage(outBitmap);

            Color backColor = Color.FromArgb(255, 255, 255, 255);//背景设为白色  
            graphics.Clear(backColor);
            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;

            graphics.DrawImage(resultImage,
                W, H,
                rectWidth, rectHeight);
            graphics.Dispose();

            if (resultImage != null)
            {
                resultImage.Dispose();
                resultImage = null;
            }
            if (tempFileStream != null)
            {
                tempFileStream.Close();
                tempFileStream.Dispose();
                tempFileStream = null;
            }

            // Going through a GDI bitmap flattens the result onto the white background colour; the
            // returned Image is made from that handle after the drawing bitmap is disposed.
            IntPtr hBitmap = outBitmap.GetHbitmap(backColor);
            outBitmap.Dispose();
            Image finalImage = Image.FromHbitmap(hBitmap);
            return finalImage;
        }
    }
}
