/*
 * Lets the owner form pick either a solid colour (first page) or one of eight embedded skin images
 * (second page) as its background. A TabBar at the top switches the borderless tab pages. Apply
 * and OK call SetColor, and a click in the picture list calls SetBackImg. Both paths set the draw
 * mode and appearance on this dialog, then make it the SyncForm of both itself and its owner, and
 * then raise BackgroundDrawModeChanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using zalsaTec.Controls;
using zalsaTec.Utility;

namespace zalsaTec.Forms
{
    public partial class SkinDialog : MdiDialog
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SkinDialog(SynchroForm ownerForm)
            : base(ownerForm)
        {
            InitializeComponent();

            // SetColor and SetBackImg cast Owner to SynchroForm, so Owner must stay the form
            // passed in here.
            Owner = ownerForm;
            // Starts with the owner as the synchronised form until a colour or skin is chosen.
            SyncForm = ownerForm;
        }

        /// <summary>
        /// 背景绘制模式改变后发生的事件
        /// </summary>
        [Category("Custom")]
        [Description("背景绘制模式改变后发生的事件")]
        public event EventHandler BackgroundDrawModeChanged;

        /// <summary>
        /// 设置控件显示的的文字，通过竖线分割
        /// </summary>
        [Category("Custom")]
        [Description("设置控件显示的的文字，通过英文逗号分割")]
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                // A full language string has nine parts: title, two tab captions, three
                // colour-picker captions, then Apply, OK and Cancel, e.g.
                // "Skin|Color|Image|a|b|c|Apply|OK|Cancel". Shorter values, such as the designer's
                // single-word title, stop here after setting the caption.
                string[] strs = value.Split('|');
                if (strs.Length < 9) return;
                // This recursive call passes only the first part, which has no bar, so it sets the
                // caption and returns at the length check.
                Text = strs[0];
                tabBar.Text = strs[1] + "|" + strs[2];
                cpik.Text = strs[3] + "|" + strs[4] + "|" + strs[5];
                btApply.Text = strs[6];
                btOK.Text = strs[7];
                btCancel.Text = strs[8];
            }
        }

        /// <summary>
        /// 获取皮肤页的绘制高度
        /// </summary>
        private int ImagePageHeight
        {
            get { return picList.Bottom + 3; }
        }

        /// <summary>
        /// 处理窗体加载事件。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The images are rebuilt on every load, so the list always holds these eight skins in
            // this order.
            picList.Images = new Image[] {
                Util.GetEmbeddedResourceImage(@"Veltetec.oComponent.Resources.Skin.skin0.jpg"),
                Util.GetEmbeddedResourceImage(@"Veltetec.oComponent.Resources.Skin.skin1.jpg"),
                Util.GetEmbeddedResourceImage(@"Veltetec.oComponent.Resources.Skin.skin2.jpg"),
                Util.GetEmbeddedResourceImage(@"Veltetec.oComponent.Resources.Skin.skin3.jpg"),
                Util.GetEmbeddedResourceImage(@"Veltetec.oComponent.Resources.Skin.skin4.jpg"),
                Util.GetEmbeddedResourceImage(@"Veltetec.oComponent.Resources.Skin.skin5.jpg"),
                Util.GetEmbeddedResourceImage(@"Veltetec.oComponent.Resources.Skin.skin6.jpg"), 
                Util.GetEmbeddedResourceImage(@"Veltetec.oComponent.Resources.Skin.skin7.jpg") };
        }

        private void tabBar_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the hidden-tab page in step with the bar: index 0 is the colour page and 1 is
            // the skin page.
            int idx = tab.SelectedIndex = tabBar.SelectedIndex;
            if (idx == 1)
            {
                if (BackgroundDrawMode != zalsaTec.Utility.Enum.BackgroundDrawMode.BackgroundImage)
                {
                    // Clears the thumbnail selection when the current background is not an image,
                    // so no skin looks chosen. SetBackImg ignores a null image.
                    picList.SelectedIndex = -1;
                }
            }
        }

        private void picList_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetBackImg(picList.SelectedImage);
        }

        private void btApply_Click(object sender, EventArgs e)
        {
            SetColor();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            SetColor();

            Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void SetColor()
        {
            BackgroundDrawMode = zalsaTec.Utility.Enum.BackgroundDrawMode.BackColor;
            BackColor = cpik.SelectedRGBColor;

            Color c = ForeColor;
            // The colour picker's lightness picks a readable text colour. For example, 0.3 gives
            // AntiqueWhite and 0.8 gives WindowText. A value outside 0 to 1 keeps the current
            // ForeColor.
            double lum = cpik.SelectedColorLightness;
            if (0 <= lum && lum < 0.5)
            {
                c = Color.AntiqueWhite;
            }
            else if (0.5 <= lum && lum <= 1)
            {
                c = SystemColors.WindowText;
            }
            ForeColor = c;

            // Points both this dialog and its owner at this dialog as the synchronised form before
            // listeners are notified.
            SyncForm = this;
            (Owner as SynchroForm).SyncForm = this;
            if (BackgroundDrawModeChanged != null) BackgroundDrawModeChanged(this, null);
        }

        private void SetBackImg(Image img)
        {
            if (img == null) return;
            BackgroundDrawMode = zalsaTec.Utility.Enum.BackgroundDrawMode.BackgroundImage;
            BackImage = img;

            SyncForm = this;
            (Owner as SynchroForm).SyncForm = this;
            if (BackgroundDrawModeChanged != null) BackgroundDrawModeChanged(this, null);
        }
    }

}
