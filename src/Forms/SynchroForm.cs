using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using zalsaTec.Utility.Enum;

namespace zalsaTec.Forms
{
    /// <summary>
    /// 可以与另一个窗体同步外观（背景模式、颜色、背景图片）的窗体。
    /// </summary>
    public class SynchroForm : Form
    {
        #region Fields

        private BackgroundDrawMode mBackgroundDrawMode = BackgroundDrawMode.BackColor;
        private Image mBackImage;
        private SynchroForm mSyncForm;

        #endregion

        /// <summary>
        /// 构造函数。
        /// </summary>
        public SynchroForm()
        {
        }

        #region 属性

        /// <summary>
        /// 获取或设置背景绘制模式
        /// </summary>
        [Category("Custom"), Description("背景绘制模式"), DefaultValue(BackgroundDrawMode.BackColor)]
        public BackgroundDrawMode BackgroundDrawMode
        {
            get { return mBackgroundDrawMode; }
            set
            {
                mBackgroundDrawMode = value;
                Invalidate(true);
            }
        }

        /// <summary>
        /// 获取或设置背景图片；BackgroundImage模式下绘制在客户区
        /// </summary>
        [Category("Custom"), Description("BackgroundImage模式下的背景图片"), DefaultValue(null)]
        public Image BackImage
        {
            get { return mBackImage; }
            set
            {
                mBackImage = value;
                Invalidate(true);
            }
        }

        /// <summary>
        /// 设置后，该窗体的外观（背景模式、背景色、前景色、背景图片）与之相同
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SynchroForm SyncForm
        {
            get { return mSyncForm; }
            set
            {
                mSyncForm = value;
                // Null, or this form itself, has nothing to copy.
                if (value == null || value == this) return;
                mBackgroundDrawMode = value.BackgroundDrawMode;
                mBackImage = value.BackImage;
                BackColor = value.BackColor;
                ForeColor = value.ForeColor;
                Invalidate(true);
            }
        }

        #endregion

        #region 绘图

        /// <summary>
        /// BackgroundImage模式下，在背景上绘制BackImage
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (mBackgroundDrawMode == BackgroundDrawMode.BackgroundImage && mBackImage != null)
            {
                e.Graphics.DrawImage(mBackImage, ClientRectangle);
            }
        }

        #endregion
    }
}
