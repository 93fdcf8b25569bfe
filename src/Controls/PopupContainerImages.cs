/*
 * Serves popup-container button icons from one shared 16x16 image list, built on first use and
 * indexed by the eIndexes values.
 */
using System.Drawing;
using System.Windows.Forms;

namespace zalsaTec.Controls
{
    class PopupContainerImages
    {
        #region 对外接口
        public static ImageList ImageList()
        {
            var type = typeof(SelectorImages);
            // The list is built only on the first call, with magenta pixels made transparent;
            // later calls return the cached list.
            if (m_imageList == null)
                m_imageList = ImagesUtil.GetToolbarImageList(type, "Resources.popupcontainerbuttons.bmp", new Size(16, 16), Color.Magenta);
            return m_imageList;
        }

        public static Image Image(eIndexes index)
        {
            return ImageList().Images[(int)index];
        }
        #endregion

        #region 数据成员
        public enum eIndexes
        {
            Close,
            Check
        }

        private static ImageList m_imageList;
        #endregion
    }
}
