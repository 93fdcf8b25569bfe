/*
 * A single tab cell, drawn as a stretched background image with an optional small icon at the left
 * and centred text. Hovering shows downImage, and leaving restores defaultImage unless the tab is
 * selected. Selecting, by a left click or the Selected setter, moves the tab down 2 pixels, keeps
 * downImage and shows its ContextControls. Outside design mode it also deselects each sibling
 * TabButton under the same parent, hiding their context controls and restoring their image and
 * size.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Collections.Generic;

namespace zalsaTec.Controls
{
    /// <summary>
    /// TabBar中的单个选择框
    /// </summary>
    internal class TabButton : ControlEx
    {
        #region 构造函数
        /// <summary>
        /// 加载资源文件，初始化控件
        /// </summary>
        public TabButton()
        {
            InitializeComponent();

            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // Both background images are assigned by the field initializers, which run before this
            // constructor body.
            this.BackgroundImage = defaultImage;
            BackgroundImageLayout = ImageLayout.Stretch;
        }
        #endregion
        #region 函数
        /// <summary>
        /// 释放资源。
        /// </summary>
        private void DeleteRes()
        {
            // Disposes the icon and both backgrounds, including an icon passed in through
            // SmallIcon. The fields are then nulled, so OnPaint skips the icon.
            if (smallIcon != null)
            {
                smallIcon.Dispose();
                smallIcon = null;
            }
            if (defaultImage != null)
            {
                defaultImage.Dispose();
                defaultImage = null;
            }
            if (downImage != null)
            {
                downImage.Dispose();
                downImage = null;
            }
        }

        /// <summary>
        /// 绘制控件选中状态下图片。
        /// </summary>
        private void DrawSelectedStatus()
        {
            // Without a parent there are no siblings to walk, so the position and images stay
            // unchanged.
            if (this.Parent == null)
                return;

            // Moving down 2 and shrinking by 2 keeps the bottom edge in place; siblings undo this
            // with Top 0 and this.Height + 2. Example: at 142 high, the selected tab becomes Top
            // 2, Height 140, and the others go back to 142.
            this.Top += 2;
            this.Height -= 2;
            selected = true;
            OnContextControlChanged(ContextControls, selected);
            this.BackgroundImage = downImage;

            if (!DesignMode)
            {
                foreach (Control c in Parent.Controls)
                {
                    if (c is TabButton)
                    {
                        var cr = c as TabButton;
                        if (cr != this)
                        {
                            cr.selected = false;
                            OnContextControlChanged(cr.ContextControls, cr.selected);
                            cr.BackgroundImage = cr.defaultImage;
                            cr.Top = 0;
                            cr.Height = this.Height + 2;
                        }
                    }
                }
            }
        }
        #endregion
        #region 重绘
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (e.Graphics == null)
                return;
            if (smallIcon != null)
            {
                // The icon is a square with side Height - 4, inset 2 pixels from the top-left; a
                // 40-pixel-high tab draws it from (2,2) to (38,38).
                e.Graphics.DrawImage(smallIcon, new Rectangle(2, 2, Height - 4, Height - 4));
            }
            if (!string.IsNullOrEmpty(txt))
            {
                var size = e.Graphics.MeasureString(txt, this.Font);
                using (SolidBrush brush = new SolidBrush(ForeColor))
                {
                    // The text is centred by subtracting half the measured size. Width / 2 and
                    // Height / 2 are integer halves, so odd sizes shift the text half a pixel left
                    // or up.
                    e.Graphics.DrawString(txt, this.Font, brush, new PointF(this.Width / 2 - size.Width / 2.0f, this.Height / 2 - size.Height / 2.0f));
                }
            }
        }
        #endregion

        #region 事件
        protected override void OnMouseClick(MouseEventArgs e)
        {
            // Clicks on an already selected tab and non-left clicks stop here without raising
            // MouseClick, so TabBar only hears clicks that change the selection.
            // DrawSelectedStatus runs before base, so listeners already see Selected as true.
            if (selected) return;
            if (e.Button != MouseButtons.Left) return;
            DrawSelectedStatus();
            base.OnMouseClick(e);
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            // A selected tab keeps the hover image after the mouse leaves.
            if (!selected) this.BackgroundImage = defaultImage;
        }

        protected override void OnMouseEnter(System.EventArgs e)
        {
            this.BackgroundImage = downImage;
        }

        private void OnContextControlChanged(Control[] cs, bool selected)
        {
            foreach (Control c in cs)
            {
                // Context controls are visible exactly while their tab is selected.
                c.Visible = selected;
            }
        }
        #endregion

        #region 属性
        /// <summary>
        /// 背景图片
        /// </summary>
         [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Category("Custom"), Description("设置控件的背景图片")]
        public override Image BackgroundImage
        {
            get
            {
                return base.BackgroundImage;
            }
            set
            {
                base.BackgroundImage = value;
            }
        }
        /// <summary>
        /// 控件小图片
        /// </summary>
        
        [Category("Custom"), Description("控件上显示的小图标，可以没有;有的话显示在文字的左侧")]
        public Image SmallIcon { get { return smallIcon; } set { smallIcon = value; Invalidate(); } }

        /// <summary>
        /// 控件上的文字
        /// </summary>
         [Category("Custom"), Description("设置控件显示的的文字")]
        public override string Text { get { return txt; } set { txt = value; Invalidate(); } }

        /// <summary>
        /// 设置文字的字体
        /// </summary>
         [Category("Custom"), Description("设置控件的文字字体")]
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
            }
        }

        /// <summary>
        /// 获取或设置该控件是否被选中
        /// </summary>
        [Category("Custom"), Description("获取或设置该控件是否被选中")]
        public bool Selected
        {
            get { return selected; }
            // Only a change to selected draws the selected state, which moves the tab down once.
            set { bool wasSelected = selected; this.selected = value; if (value && !wasSelected) DrawSelectedStatus(); }
        }

         /// <summary>
        /// 获取控件所有关联对象
         /// </summary>
        [Category("Custom"), Description("获取该控件的关联对象；当控件选中时，关联对象显示；否则不显示")]
        public Control[] ContextControls { get { return listControl.ToArray(); } set { listControl = new List<Control>(value); } }
        #endregion

        #region 数据成员

        private Image smallIcon = null;
        private string txt = "TabButton";
        private Image defaultImage = zalsaTec.Properties.Resources.tabdefault;
        private Image downImage = zalsaTec.Properties.Resources.tabover;
        private bool selected = false;
        /// <summary>
        /// These controls' Visible follows this tab's selection. The ContextControls getter returns
        /// a copy of the list, and the setter copies the given array.
        /// </summary>
        private List<Control> listControl = new List<Control>();
        #endregion

        #region 组件设计器生成的代码
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // DeleteRes runs only on this path. InitializeComponent always creates components, so
            // an ordinary Dispose passes the check.
            if (disposing && (components != null))
            {
                DeleteRes();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
