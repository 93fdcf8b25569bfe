using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace zalsaTec.Forms
{
    /// <summary>
    /// 颜色选择对话框：确定时触发AddUserColorOK后关闭，取消时只关闭。
    /// </summary>
    public partial class ColorPickerDialog : MdiDialog
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ColorPickerDialog(SynchroForm ownerForm)
            : base(ownerForm)
        {
            InitializeComponent();
        }

        /// <summary>
        /// 确定后发生，此时SelectedRGBColor是选中的颜色
        /// </summary>
        [Category("Custom")]
        [Description("确定后发生")]
        public event EventHandler AddUserColorOK;

        /// <summary>
        /// 获取或设置选中的颜色
        /// </summary>
        [Category("Custom")]
        [Description("获取或设置选中的颜色")]
        public Color SelectedRGBColor
        {
            get { return cpik.SelectedRGBColor; }
            set { cpik.SelectedRGBColor = value; }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            if (AddUserColorOK != null) AddUserColorOK(this, null);

            Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
