/*
 * Base control that paints itself double-buffered, repaints on each resize and clips child windows
 * out of its own painting. Its Text is passed through ApplicationEx.ToLanguageText together with a
 * reference text, which TextRefer fills lazily from Text while it is empty.
 */
using System.Windows.Forms;
using System.ComponentModel;
using zalsaTec.Utility;
using zalsaTec.Forms;

namespace zalsaTec.Controls
{
    /// <summary>
    /// 扩展控件
    /// </summary>
    public class ControlEx: Control
    {
        /// <summary>
        /// 构造扩展控件
        /// </summary>
        public ControlEx()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.EnableNotifyMessage, true);
        }

        /// <summary>
        /// WS_CLIPCHILDREN样式，抑制子对象闪烁。
        /// </summary>
        private const int WS_CLIPCHILDREN = 0x02000000;

        /// <summary>
        /// 获取或设置创建窗口所需的创建参数。
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                // WS_CLIPCHILDREN is OR-ed into the base style, keeping the other bits, so
                // painting the control does not draw over its child controls.
                cp.Style |= WS_CLIPCHILDREN;
                return cp;
            }
        }

        #region 自身属性
             
        /// <summary>
        /// 要显示到窗口标题栏或指定控件相关的文本
		/// <para>
		/// 获取或设置与此控件关联的文本
		/// </para>
        /// </summary>
        [Category("Custom")]
        public override string Text {
            set
            {
                base.Text = value;
            }
            get
            {
                return ApplicationEx.ToLanguageText(base.Text, this.mTextRefer);
            }
        }

        /// <summary>
        /// 参考文本成员字段
        /// </summary>
        private string mTextRefer;

        /// <summary>
        /// 设置或获取控件的参考文本，默认是控件第一次设置的Text属性值
        /// </summary>
        [Category("Custom"), Description("设置或获取控件的参考文本，默认是控件第一次设置的Text属性值")]
        public virtual string TextRefer
        {
            get
           {
               // A null or empty value, including one set explicitly, is replaced on the next read
               // by the current Text. At that moment mTextRefer is still empty, so Text is
               // computed with that empty reference.
               if (string.IsNullOrEmpty(this.mTextRefer))
               {
                   this.mTextRefer = this.Text;
               }
               return this.mTextRefer;
           }
            set
            {
                this.mTextRefer = value;
            }
        }

        #endregion
    }
}
