/*
 * A picture button that shows one image per state: ImageDefault at rest, ImageOver under the mouse
 * and after release, ImageSelect while pressed or selected, and ImageDisable when disabled. Each
 * change goes through ImageCur, which repaints. In MetroDrawMode it paints ImageMetro instead.
 * With SelfLocking a press toggles Selected; with Exclusion as well, it acts like a radio button,
 * and selecting one deselects every other exclusive self-locking oButton in ExclusionContainer,
 * which becomes the parent once the handle exists. SelectedValueChanged reports each change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace zalsaTec.Controls
{
    /// <summary>
    /// 2014-10-24
    /// 自定义按钮控件
    /// 提供按下或者弹起时显示指定图片的功能，用于界面控制按钮等;
    /// 兼容经典模式（图片）;
    /// 支持metro模式（颜色渲染模式）；
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(System.Windows.Forms.Button))]
    [DefaultEvent("Click")]
    public partial class oButton : ControlEx
    {
        /// <summary>
        /// 获取或设置当前显示的图片
        /// </summary>
        [Category("Custom"), Description("获取或设置当前显示的图片")]
        internal Image ImageCur
        {
            get { return mImageCur; }
            set
            {
                // State changes go through this setter so the control repaints; the ImageDefault
                // setter writes mImageCur directly and does not repaint.
                mImageCur = value;
                Invalidate();
            }
        }

        #region 依赖属性
        /// <summary>
        /// 当Selected属性改变时发生
        /// </summary>
        [Description("当Selected属性改变时发生"), Category("Custom")]
        public event EventHandler SelectedValueChanged = null;

        /// <summary>
        /// 是否以Metro方式进行绘图，此时只有仅在defultImage基础上绘制。
        /// </summary>
        [DefaultValue(false)]
        [Description("是否以Metro方式进行绘图，此时只有仅在defultImage基础上绘制。"), Category("Custom")]
        public bool MetroDrawMode { get; set; }
        
        /// <summary>
        /// 互斥属性，一个父窗口上所有的互斥控件中仅允许有一个处于激活状态
        /// </summary>
        [DefaultValue(false)]
        [Description("互斥属性,当为true时，父容器上所有同类控件互斥;一个被按下，则其他所有被弹起"), Category("Custom")]
        public bool Exclusion { get; set; }

        /// <summary>
        /// 互斥容器；该容器用于在一个区域内设置互斥的功能
        /// </summary>
        [Browsable(false)]
        [Description("获取或设置互斥容器；在该容器内进行互斥"), Category("Custom")]
        public Control ExclusionContainer { get; set; }

        /// <summary>
        /// 是否具有自锁属性，当控件具有自锁属性时，按下不会弹起
        /// </summary>
        [DefaultValue(false)]
        [Description("设置控件是否具有自锁功能,当控件具有自锁功能时，按下后将处于被选中状态，弹起后状态图片也不会改变；只有再次按下才会弹起"), Category("Custom")]
        public bool SelfLocking { get; set; }

        /// <summary>
        /// 设置或获取该按钮是否为默认按钮，用于模拟模式切换等功能。默认按钮默认被选中。
        /// </summary>
        [DefaultValue(false)]
        [Description("设置或获取该按钮是否为默认按钮;只有当具有互斥属性时才有效;默认按钮默认被选中"), Category("Custom")]
        public bool IsDefaultButton
        {
            get { return mIsDefaultButton; }
            set
            {
                mIsDefaultButton = value;
                // Marking a button as default selects it at once; unmarking leaves it as it is.
                // Before the handle exists, ExclusionContainer is still null, so no siblings are
                // deselected at that point.
                if (value) Selected = true;
            }
        }
        /// <summary>
        /// 获取图片区域大小
        /// </summary>
        public Rectangle ImageRect
        {
            get { return mImageRect; }
            set
            {
                mImageRect = value;
                Invalidate();
            }
        }
        /// <summary>
        /// 是否响应鼠标事件；如果为false，则不响应鼠标按下事件
        /// </summary>
        [DefaultValue(true)]
        [Description("是否响应鼠标事件；如果为false，则不响应鼠标按下事件")]
        [Category("Custom")]
        public bool ResponseMouse { get; set; }

        /// <summary>
        /// metro模式下绘制使用的图片
        /// </summary>
        [DefaultValue(null)]
        [Description("用于MetroMode模式绘图的图片")]
        [Category("Custom")]
        public Image ImageMetro { get; set; }
        #endregion

        #region 构造函数
        /// <summary>
        /// 加载默认的图片、设置缺省的命中状态等
        /// </summary>
        public oButton()
        {
            InitializeComponent();
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
            
            InitMember();
        }

        /// <summary>
        /// 初始化成员变量
        /// </summary>
        private void InitMember()
        {
            mImageRect = new Rectangle(0, 0, 0, 0);
            mImageCur = null;
            // Placeholder 10x10 bitmaps give each state an image. mImageCur stays null, so the
            // first paint fills CadetBlue until ImageDefault is assigned or a mouse or state
            // change sets ImageCur.
            mImageDefault = new Bitmap(10, 10);
            ImageDisable = new Bitmap(10, 10);
            ImageSelect = new Bitmap(10, 10);
            ImageOver = new Bitmap(10, 10);
           mSelected = false;
            Exclusion = false;
            SelfLocking = false;
            mIsDefaultButton = false;
            ResponseMouse = true;
            
        }

        /// <summary>
        /// 设置窗口句柄后，重新设置图片的显示位置
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHandleCreated(EventArgs e)
        {
            // Images are drawn over the whole client area, and ExclusionContainer is reset to the
            // parent here, replacing any value assigned before the handle existed.
            mImageRect = ClientRectangle;
            ExclusionContainer = Parent;

            base.OnHandleCreated(e);
        }
        #endregion
        
        #region 函数方法

        /// <summary>
        /// 释放资源
        /// </summary>
        private void ReleaseRes()
        {
            // Disposes every state image, including ones assigned from outside, so images passed
            // to these properties belong to the button. mImageCur is only cleared, since it
            // normally refers to one of them. Dispose calls this whatever the value of disposing.
            if (mImageDefault != null)
            {
                mImageDefault.Dispose();
                mImageDefault = null;
            }
            if (ImageDisable != null)
            {
                ImageDisable.Dispose();
                ImageDisable = null;
            }
            if (ImageSelect != null)
            {
                ImageSelect.Dispose();
                ImageSelect = null;
            }
            if (ImageOver != null)
            {
                ImageOver.Dispose();
                ImageOver = null;
            }
            if (mImageCur != null)
            {
                mImageCur = null;
            }
        }

        /// <summary>
        /// 鼠标进入后的操作
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // The hand cursor and hover image are applied on entry; ResponseMouse does not affect
            // this.
            Cursor = Cursors.Hand;
            if (this.ImageOver != null)
            {
                ImageCur = ImageOver;
            }
           
        }

        /// <summary>
        /// 鼠标离开控件后的操作
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            Cursor = Cursors.Arrow;
            // Leaving restores the image that matches the selection state, replacing the ImageOver
            // left by OnMouseUp.
            if (mSelected)
            {
                if (ImageSelect != null)
                    ImageCur = ImageSelect;
            }
            else
            {
               if(mImageDefault != null)
                   ImageCur = mImageDefault;
            }
            
        }

        /// <summary>
        /// 鼠标按下控件上时的操作
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // With ResponseMouse false, the MouseDown event is still raised, but no image or
            // selection changes.
            if (!ResponseMouse) //如果不响应鼠标，则不处理鼠标按下事件
            {
                base.OnMouseDown(e);
                return;
            }

            Focus();              //获取焦点
            // A plain button shows ImageSelect only while pressed; OnMouseUp then switches to
            // ImageOver.
            if (!SelfLocking)
            { 
                ImageCur = ImageSelect;
            }
            else
            {
                // A selected exclusive button cannot be released by clicking it, so one button of
                // the group stays down, like a radio button.
                if (mSelected && Exclusion)
                {
                    base.OnMouseDown(e);
                    return;
                }

                // Any mouse button toggles here. Example: an unselected self-locking button
                // becomes selected, shows ImageSelect, clears its exclusive siblings and raises
                // SelectedValueChanged.
                mSelected = !mSelected;
                OnSelfLockSelected(mSelected);
                if (SelectedValueChanged != null)
                {
                    SelectedValueChanged(this, null);
                }
            }

            base.OnMouseDown(e);
        }

        /// <summary>
        /// 自锁属性改变
        /// </summary>
        /// <param name="sel">被按下否；该值和mSelected值不同</param>
        private void OnSelfLockSelected(bool sel)
        {

            ImageCur = sel ? ImageSelect : mImageDefault;

            //是否互斥，这里进行互斥操作
            if (this.Exclusion && ExclusionContainer != null)
            {
                // Only siblings with both Exclusion and SelfLocking are cleared, and only when
                // this button becomes selected; deselecting never touches siblings.
                foreach (var cs in ExclusionContainer.Controls)
                {
                    if (cs is oButton)
                    {
                        var btn = cs as oButton;
                        if (btn != this)
                        {
                            if (btn.Exclusion && btn.SelfLocking && sel)
                            {
                                bool oldValue = btn.Selected;
                                
                                // Going through the sibling's Selected setter calls its
                                // OnSelfLockSelected(false), which does not recurse into siblings.
                                // It also raises the sibling's own SelectedValueChanged if the
                                // sibling was selected.
                                btn.Selected = false;

                                btn.ImageCur = btn.ImageDefault;

                                // This button's SelectedValueChanged is then raised too, with the
                                // sibling as sender, so listeners on one button hear about the
                                // whole group.
                                if (oldValue != btn.Selected)
                                {
                                    if (SelectedValueChanged != null)
                                    {
                                        SelectedValueChanged(btn, null);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 鼠标弹起后的操作
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // After release the hover image shows, even on a button that just became selected,
            // until the mouse leaves.
            if (this.ImageOver != null)
                ImageCur = this.ImageOver;

            base.OnMouseUp(e);
        }
        
        /// <summary>
        /// 启用状态改变时切换显示的图片
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            // Re-enabling shows the default image even for a selected button, until the mouse
            // leaves.
            ImageCur = Enabled ? mImageDefault : ImageDisable;
            base.OnEnabledChanged(e);
        }
        #endregion

        #region 重绘
        /// <summary>
        /// 绘制当前对象到指定的容器上
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // && binds tighter than ||, so this reads (classic mode with no current image) or
            // (Metro mode with no Metro image); either case fills the client area with CadetBlue.
            if (!MetroDrawMode && ImageCur == null || (MetroDrawMode && ImageMetro == null))
            {
                using (var brush = new SolidBrush(Color.CadetBlue))
                {
                    e.Graphics.FillRectangle(brush, this.ClientRectangle);
                }
                return;
            }

            if(MetroDrawMode)
            {
                // Metro mode ignores the state images and always draws ImageMetro.
                e.Graphics.DrawImage(ImageMetro, mImageRect);
            }
            else
            {
                e.Graphics.DrawImage(mImageCur, mImageRect);
            }
        }

        /// <summary>
        /// 重置图片大小
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged(EventArgs e)
        {
            // Keeps the image stretched over the full client area; at the designer size of 70 x 55
            // that is (0, 0, 70, 55).
            ImageRect = ClientRectangle;
            base.OnSizeChanged(e); 
        }
        #endregion
        #region 数据成员

        /// <summary>
        /// 当前绘制的图片区域
        /// </summary>
        Rectangle mImageRect;
        /// <summary>
        /// 当前需要绘制的图片
        /// </summary>
        Image mImageCur;

        /// <summary>
        /// 默认图片字段
        /// </summary>
        Image mImageDefault;
        
        /// <summary>
        /// 默认图片
        /// </summary>
        [DefaultValue(null)]
        [Category("Custom"), Description("获取或设置默认显示的图片")]
        public Image ImageDefault { get { return mImageDefault; } set { mImageDefault = value; mImageCur = value; } }
         
        /// <summary>
        /// 鼠标悬浮在控件上时显示的图片
        /// </summary>
        [DefaultValue(null)]
        [Category("Custom"), Description("获取或设置鼠标进入悬停在控件上时显示的图片")]
        public Image ImageOver { get; set; }
        /// <summary>
        /// 控件被禁用时显示的图片
        /// </summary>
        [DefaultValue(null)]
        [Category("Custom"), Description("获取或设置控件被禁止时显示的图片")]
        public Image ImageDisable { get; set; }
        /// <summary>
        /// 鼠标按下控件时显示的图片
        /// </summary>
        [DefaultValue(null)]
        [Category("Custom"), Description("获取或设置鼠标按下选中时显示的图片")]
        public Image ImageSelect { get; set; }
        
        /// <summary>
        /// 按钮是否被选中。
        /// </summary>
        [DefaultValue(false)]
        [Category("Custom"), Description("设置或获取控件是否被选中")]
        public bool Selected
        {
            get { return mSelected; }
            set
            {
                // OnSelfLockSelected runs even when the value is unchanged, so setting true again
                // re-applies the exclusion, while the event fires only on an actual change. This
                // works whether or not SelfLocking is set.
                var tmp = mSelected;
                mSelected = value;
                OnSelfLockSelected(value);

                if (tmp != value)
                {
                    if (SelectedValueChanged != null)
                    {
                        SelectedValueChanged(this, null);
                    }
                }
            }
        }
        /// <summary>
        /// 是否被选中
        /// </summary>
        bool mSelected;

        /// <summary>
        /// This is the backing field for IsDefaultButton.
        /// </summary>
        bool mIsDefaultButton;

        #endregion
    }
}
