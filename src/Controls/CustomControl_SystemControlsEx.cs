using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using zalsaTec.Forms;

namespace zalsaTec.Controls
{
    /// <summary>
    /// Xây dựng bổ sung cho <see cref="UserControl">UserControl</see>.
    /// </summary>
    public class UserControlEx : UserControl
    {
        private String mTextRefer = null;
        /// <summary>
        /// Nội dung hiển thị trên đối tượng<see cref="UserControl">UserControl</see>.
        /// </summary>
        /// <value>Nội dung của <see cref="UserControl">UserControl</see> có thể thiết lập theo ngôn ngữ</value>
        [Category("Custom")]
        public override string Text
        {
            get
            {
                // Text is translated through ApplicationEx using the reference key; the base
                // stores the raw value.
                return zalsaTec.Forms.ApplicationEx.ToLanguageText(base.Text, mTextRefer);
            }
            set
            {
                base.Text = value;
            }
        }

        /// <summary>
        /// Tham chiếu nội dung hiển thị trên đối tượng<see cref="UserControl">UserControl</see> phục vụ cho việc đổi ngôn ngữ
        /// </summary>
        /// <value>Giá trị tham chiếu của thuộc tính Text</value>
        [Description("设置或获取控件的参考文本，默认是控件第一次设置的Text属性值"), Category("Custom")]
        public virtual String TextRefer
        {
            get
            {
                // An empty reference is filled lazily from Text on first read and kept after that,
                // even if Text changes later.
                if (String.IsNullOrEmpty(mTextRefer))
                {
                    mTextRefer = Text;
                }
                return mTextRefer;
            }
            set
            {
                mTextRefer = value;
            }
        }
    }
    /// <summary>
    /// Xây dựng bổ sung cho <see cref="Label">Label</see>.
    /// </summary>
    public class LabelEx : Label
    {
        private Color mOldForeColor;
        private String mTextRefer = null;
        /// <summary>
        /// Label with a grey disabled look and language-aware text.
        /// </summary>
        public LabelEx()
        {
            this.SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // Remembers the starting color so it can be restored if the control is enabled before
            // ever being disabled.
            mOldForeColor = this.ForeColor;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            if (!this.Enabled)
            {
                // The current color is saved before greying, and enabling restores it. A ForeColor
                // set while disabled is lost on re-enable.
                mOldForeColor = base.ForeColor;
                base.ForeColor = zalsaTec.Utility.Util.DisableColor;
            }
            else
                base.ForeColor = mOldForeColor;
            // The color is switched before the base raises EnabledChanged, so handlers already see
            // the new color.
            base.OnEnabledChanged(e);
        }

        /// <summary>
        /// Nội dung hiển thị trên đối tượng<see cref="Label">Label</see>.
        /// </summary>
        /// <value>Nội dung của <see cref="Label">Label</see> có thể thiết lập theo ngôn ngữ</value>
        [Category("Custom")]
        public override string Text
        {
            get
            {
                return ApplicationEx.ToLanguageText(base.Text, mTextRefer);
            }
            set
            {
                base.Text = value;
            }
        }

        /// <summary>
        /// Tham chiếu nội dung hiển thị trên đối tượng<see cref="Label">Label</see> phục vụ cho việc đổi ngôn ngữ
        /// </summary>
        /// <value>Giá trị tham chiếu của thuộc tính Text</value>
        [Description("设置或获取控件的参考文本，默认是控件第一次设置的Text属性值"), Category("Custom")]
        public virtual String TextRefer
        {
            get
            {
                // Lazily captures the current Text as the reference key on first read when none is
                // set.
                if (String.IsNullOrEmpty(mTextRefer))
                {
                    mTextRefer = Text;
                }
                return mTextRefer;
            }
            set
            {
                mTextRefer = value;
            }
        }
    }
}
