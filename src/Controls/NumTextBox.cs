using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace zalsaTec.Controls
{
    /// <summary>
    /// 只能输入整数的文本框
    /// </summary>
    public class NumTextBox : TextBox
    {
        #region Fields

        private int mMin = 0;
        private int mMax = 100;

        #endregion

        #region 自身属性

        /// <summary>
        /// 获取或设置最小值
        /// </summary>
        [Category("Custom"), Description("获取或设置最小值"), DefaultValue(0)]
        public int Min
        {
            get { return mMin; }
            set { mMin = value; }
        }

        /// <summary>
        /// 获取或设置最大值
        /// </summary>
        [Category("Custom"), Description("获取或设置最大值"), DefaultValue(100)]
        public int Max
        {
            get { return mMax; }
            set { mMax = value; }
        }

        /// <summary>
        /// 文本表示的整数，限制在Min..Max之间
        /// </summary>
        [Browsable(false)]
        public int Value
        {
            get
            {
                int value;
                int.TryParse(Text, out value);
                return Math.Max(mMin, Math.Min(mMax, value));
            }
        }

        #endregion

        #region Event

        /// <summary>
        /// 文本变为有效整数后发生，包括代码设置Text
        /// </summary>
        [Category("Custom"), Description("文本变为有效整数后发生")]
        public event EventHandler TextValueChaned;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            int value;
            // Callers read the text with Convert.ToInt32, so only text that parses is reported.
            if (int.TryParse(Text, out value) && TextValueChaned != null)
            {
                TextValueChaned(this, EventArgs.Empty);
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Digits and editing keys (backspace and the other control characters but a line
            // break) only.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) || e.KeyChar == '\r' || e.KeyChar == '\n')
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        #endregion
    }
}
