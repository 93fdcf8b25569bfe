/*
 * Joins a ColorTable of swatches with a toolbar button that opens a ColorPickerDialog. The dialog
 * is created only when a parent visibility change finds that the containing form is a SynchroForm.
 * Until then, clicking the button does nothing. Colours added in the dialog become custom colours
 * in the table. The table's selection changes are raised again as this control's
 * SelectedColorIndexChanged. The font and colour setters forward their values to the children and
 * to the tooltip.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using zalsaTec.Forms;
using zalsaTec.Utility;


namespace zalsaTec.Controls
{
    [DefaultEvent("SelectedColorIndexChanged")]
    public partial class ColorControl : UserControlEx
    {
        #region fields
        /// <summary>
        /// Serves as the dialog caption. The Text property declared below returns it, and it is set
        /// to "colorControl" once InitializeComponent has run.
        /// </summary>
        private string mText = null;
        private ToolTipEx mTip;
        /// <summary>
        /// Stays null until InheritForm receives a SynchroForm. After that it is reused for every
        /// click.
        /// </summary>
        private ColorPickerDialog pikDlg = null;
        public event EventHandler SelectedColorIndexChanged;
        #endregion
        public ColorControl()
        {
            // mTip must exist before InitializeComponent. The designer assigns BackColor, which
            // runs the overridden setter below, and that setter writes to mTip.
            mTip = new ToolTipEx();//自定义提示控件
            InitializeComponent();
            mText = "colorControl";
            // Subscribed after InitializeComponent because colorTable is created there.
            colorTable.SelectedColorIndexChanged += new EventHandler(colorTable_SelectedColorIndexChanged);
            mTip.Font = this.Font;
        }

        protected override void OnParentVisibleChanged(EventArgs e)
        {
            // FindForm can return null or a form that is not a SynchroForm. In both cases
            // InheritForm does nothing, and the check runs again on the next visibility change.
            InheritForm = this.FindForm();
            base.OnParentVisibleChanged(e);
        }

        private void ResetSize()
        {
            // Any size the user sets is replaced. With the designer sizes this gives 132 + 40 + 1
            // = 173 wide and 42 high. Assigning the same size again raises no further SizeChanged,
            // which ends the recursion.
            this.Size = new Size(colorTable.Width + toolStrip.Width + 1, colorTable.Height);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            ResetSize();
            base.OnSizeChanged(e);
        }

        private void toolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (pikDlg != null)
            {
                // The owner form and the caption are refreshed on every click before the modal
                // dialog is shown.
                pikDlg.SyncForm = this.FindForm() as SynchroForm;
                pikDlg.Text = mText;
                pikDlg.ShowDialog();
            }
        }

        private void pikDlg_Load(object sender, EventArgs e)
        {
            // Places the dialog 10 px to the right of this control's right edge and 100 px above
            // its top, in screen coordinates.
            Point originPoint = this.PointToScreen(new Point(this.Width + 10, -100));
            pikDlg.Location = originPoint;
        }

        void pic_AddUserColorOK(object sender, EventArgs e)
        {
            // Adds the dialog's current colour to the table's custom colours.
            this.colorTable.AddCustomColor(pikDlg.SelectedRGBColor);
        }

        #region PROPERTIES
        [Category("Custom"),
        Description("继承窗体:图标，背景，前景，字体等")]
        private Form InheritForm
        {
            set
            {
                if (value is SynchroForm)
                {
                    // Only the first SynchroForm found creates the dialog. A later form does not
                    // replace it.
                    if (pikDlg == null)
                    {
                        pikDlg = new ColorPickerDialog(value as SynchroForm);
                        pikDlg.AddUserColorOK += pic_AddUserColorOK;
                        pikDlg.Load += new EventHandler(pikDlg_Load);
                        // The dialog is seeded with the table's selection only at creation. Later
                        // table selections are not pushed to it.
                        pikDlg.SelectedRGBColor = this.colorTable.SelectedColor;
                    }
                }
            }
        }

        private void colorTable_SelectedColorIndexChanged(object sender, EventArgs e)
        {
            if (SelectedColorIndexChanged != null)
            {
                // Passes null as the event arguments, so handlers must not read e.
                SelectedColorIndexChanged(this, null);
            }
        }

        [Description("字体"), Category("Custom")]
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                // Keeps the tooltip font in step with the control font.
                mTip.Font = value;
            }
        }

        [Category("Custom"),
        Description("文本，用于设计器"),
        DefaultValue("ColorControl")]
        public string Tiltle
        {
            get { return this.Text; }
            set
            {
                // Goes to mTip and the Text property below, so the same string becomes the dialog
                // caption and the tooltip on the toolbar.
                this.Text = value;
                mTip.SetToolTip(toolStrip, value);
                mTip.Text = value;//覆盖oToolTip提示文字
            }
        }

        [Description("文本，用于代码")]
        public string Text
        {
            get { return mText; }
            set { mText = value; }
        }

        [Category("Custom"),
        Description("背景色")]
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                // The background is forwarded to the table, the toolbar and the tooltip so they
                // match.
                base.BackColor = value;
                this.colorTable.BackColor = value;
                this.toolStrip.BackColor = value;
                mTip.BackColor = value;
            }
        }
        [Category("Custom"),
        Description("前景色")]
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
                this.colorTable.ForeColor = value;
                this.toolStrip.ForeColor = value;
                mTip.ForeColor = value;
            }
        }

        [Category("Custom"),
         Description("获取或设置当前选中的颜色")]
        public Color SelectedColor
        {
            get
            {
                return colorTable.SelectedColor;
            }
            set
            {
                // No own state is kept; the table holds the selection.
                colorTable.SelectedColor = value;
            }
        }
        #endregion

    }
}
