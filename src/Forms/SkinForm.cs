/*
 * Adds a small skin button near the top-right of a form, which opens a shared SkinDialog. The form
 * creates the dialog on the first click and reuses it afterwards. Before each showing, it passes
 * in the language text held by the hidden SkinFormLangSetting button. The dialog's
 * BackgroundDrawModeChanged event is re-raised from this form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using zalsaTec.Controls;
using System.Windows.Forms;

namespace zalsaTec.Forms
{
    /// <summary>
    /// 带皮肤设置按钮的窗体。
    /// </summary>
    public partial class SkinForm : SynchroForm
    {
        SkinDialog skinWnd = null;

        /// <summary>
        /// 背景绘制模式改变后发生的事件
        /// </summary>
        [Category("Custom")]
        [Description("背景绘制模式改变后发生的事件")]
        public event EventHandler BackgroundDrawModeChanged;

        /// <summary>
        /// 获取或设置是否显示皮肤设置按钮
        /// </summary>
        [Category("Custom")]
        [Description("是否显示皮肤设置按钮")]
        [DefaultValue(true)]
        public bool ShowSkinBox
        {
            get { return pbSkin.Visible; }
            set { pbSkin.Visible = value; }
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        public SkinForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 处理窗体加载事件。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Puts the button four button-widths plus 10 pixels in from the right edge. A
            // 1024-wide form with a 26-pixel button gives 1024 - 104 - 10 = 910.
            pbSkin.Left = Width - pbSkin.Width * 4 - 10;
        }

        /// <summary>
        /// 对窗体提供尺寸处理函数。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (pbSkin != null && pbSkin.Visible) pbSkin.Left = Width - pbSkin.Width * 4 - 10;
        }

        private void pbSkin_Click(object sender, EventArgs e)
        {
            // The handlers are attached only when the dialog is created, so repeated clicks do not
            // subscribe twice.
            if (skinWnd == null)
            {
                skinWnd = new SkinDialog(this);
                this.skinWnd.Load += new System.EventHandler(this.skinWnd_Load);
                this.skinWnd.BackgroundDrawModeChanged += new System.EventHandler(skinWnd_BackgroundDrawModeChanged);
            }
            // Passes the language text into the dialog through its bar-separated Text setter.
            skinWnd.Text = SkinFormLangSetting.Text;
            skinWnd.ShowDialog();
        }

        void skinWnd_BackgroundDrawModeChanged(object sender, EventArgs e)
        {
            // Re-raises the event with this form as the sender, not the dialog.
            if(BackgroundDrawModeChanged  != null)BackgroundDrawModeChanged(this,null);
        }

        private void skinWnd_Load(object sender, EventArgs e)
        {
            // Lines up the dialog's right edge with the button's left edge, 40 pixels down. Adding
            // the form's Left and Top turns this into screen coordinates.
            Point relativePoint = new Point(pbSkin.Left - skinWnd.Width, 40);
            skinWnd.Location = new Point(relativePoint.X + Left, relativePoint.Y + Top);
        }

        /// <summary>
        /// dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);

            skinWnd = null;
        }
    }
}
