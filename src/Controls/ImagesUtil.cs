/*
 * Builds a toolbar ImageList by loading an embedded bitmap resource located through the given type
 * and cutting it into equal tiles of the requested size.
 */
using System.Drawing;
using System.Windows.Forms;

namespace zalsaTec.Controls
{
    class ImagesUtil
    {
        // Loads the bitmap, and converts it to a strip imagelist.
       public static ImageList GetToolbarImageList(System.Type type, string resourceName, Size imageSize,
           Color transparentColor)
        {
            Bitmap buttonBitMap = new Bitmap(type, resourceName);

            var toolbarImages = new ImageList();

            toolbarImages.ImageSize = imageSize;
            toolbarImages.TransparentColor = transparentColor;
            // ImageSize is set first so that AddStrip cuts the strip at that width.
            toolbarImages.Images.AddStrip(buttonBitMap);
            toolbarImages.ColorDepth = ColorDepth.Depth24Bit;

            return toolbarImages;
        }
    }
}
