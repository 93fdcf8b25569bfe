/*
 * A borderless floating panel with a rounded outline that the user can drag onto a dock region of
 * a container control, where it is embedded as a child control, and then fold to its title bar or
 * drag back out to float on screen. Mouse handlers move the form. OnLocationChanged checks CanDock
 * and raises EnterDockRegion or LeaveDockRegion when the panel crosses the region's edge, and
 * OnMouseUp docks the panel if it was released inside the region. The IsDock setter calls SetChild
 * to switch between top-level window and embedded child. IsFold and ShowAllSize choose between the
 * folded size, NormalSize and AllSize. OnPaint fills the title bar, swaps the button images, draws
 * the icon and text, and resets the rounded window Region.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace zalsaTec.Forms
{
    /// <summary>
    /// 窗体展开折叠效果研究
    /// </summary>
    public partial class DockPanel : Form
    {
        #region MyRegion


        /// <summary>
        /// 默认构造函数
        /// </summary>
        public DockPanel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // UserPaint with OptimizedDoubleBuffer lets OnPaint draw the title bar without
            // flicker. These styles are set before InitializeComponent builds the child controls.
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
            // mIsFold is still false here, so this resizes the form at once to mAllSize or
            // mNormalSize, matching the checkbox's designer state.
            ShowAllSize = ckShowAll.Checked;
        }

        public DockPanel(Form formOwner)
            : this()
        {
            // mOwner keeps the owner form so that SetChild can give it back as Owner when the
            // panel becomes top-level again after undocking.
            mOwner = Owner = formOwner;
        }

        public DockPanel(Form formOwner, Control dockOwner)
            : this(formOwner)
        {
            // CanDock returns false, and OnLocationChanged skips its checks, while this is null.
            mDockOwner = dockOwner;
        }


        /// <summary>
        /// 释放资源
        /// </summary>
        private void ReleaseResource()
        {
            // Once Dispose reaches this method, all four images set through the properties are
            // disposed here, so an Image shared with another control is disposed as well.
            if (mDockImage != null)
            {
                mDockImage.Dispose();
                mDockImage = null;
            }
            if (mUnDockImage != null)
            {
                mUnDockImage.Dispose();
                mUnDockImage = null;
            }
            if (mFoldImage != null)
            {
                mFoldImage.Dispose();
                mFoldImage = null;
            }
            if (mExpandImage != null)
            {
                mExpandImage.Dispose();
                mExpandImage = null;
            }
        
        }


        #region 属性

        [Category("Custom"), Description("设置或获取标题栏默认颜色")]
        public Color TitleBarColorDefault
        {
            get { return mTitleBarColorDefault; }
            set
            {
                mTitleBarColorDefault = value;
                // Only the title bar strip is repainted, because the color is used nowhere else.
                InvalidateTitleBar();
            }
        }

        [Category("Custom"), Description("设置或获取标题栏鼠标悬停时的颜色")]
        public Color TitleBarColorHover
        {
            get { return mTitleBarColorHover; }
            set
            {
                mTitleBarColorHover = value;
                InvalidateTitleBar();
            }
        }

        [Category("Custom"), Description(" 获取或设置标题栏高度")]
        public int TitleBarHeight
        {
            get { return mTitleBarHeight; }
            set
            {
                // The height sets the size of the title strip, the fold size and the icon box. The
                // picture boxes are resized only in OnSizeChanged, so a new height reaches them at
                // the next size change.
                mTitleBarHeight = value;
                InvalidateTitleBar();
            }
        }
        [Category("Custom"), Description(" 非全部显示时尺寸")]
        public Size NormalSize
        {
            get { return mNormalSize; }
            // This does not resize the form. The value is applied the next time IsFold or
            // ShowAllSize changes.
            set { mNormalSize = value; }
        }

        [Category("Custom"), Description(" 非全部显示时尺寸")]
        public Size AllSize
        {
            get { return mAllSize; }
            set { mAllSize = value; }
        }
        [Category("Custom"), Description("折叠图片")]
        public Image FoldImage
        {
            get { return mFoldImage; }
            set {
                mFoldImage = value;
                // The image reaches pbFold through DrawFoldImage during OnPaint, so repainting the
                // title strip is enough.
                Invalidate(TitleBarRectangleContainsBorder);
                }
        }

        [Category("Custom"), Description("展开图片")]
        public Image ExpandImage
        {
            get { return mExpandImage; }
            set { mExpandImage = value;
            Invalidate(TitleBarRectangleContainsBorder);
            }
        }

        [Category("Custom"), Description("停靠图片")]
        public Image DockImage
        {
            get { return mDockImage; }
            set { mDockImage = value; Invalidate(); }
        }

        [Category("Custom"), Description("取消停靠图片")]
        public Image UnDockImage
        {
            get { return mUnDockImage; }
            set { mUnDockImage = value; Invalidate(); }
        }


        /// <summary>
        /// 容器
        /// </summary>
        public Control DockOwner
        {
            get { return mDockOwner; }
            set { mDockOwner = value; }
        }

        /// <summary>
        /// 窗体在控件上子窗体索引
        /// </summary>
        public int ChidlIndex
        {
            // SetChild uses this as the panel's index among the container's children when it
            // embeds the panel.
            get;
            set;
        }

        /// <summary>
        /// 容器中的停靠区域（屏幕绝对坐标）
        /// </summary>
        public Rectangle DockRegion
        {
            // CanDock tests this rectangle against the panel's position in mDockOwner client
            // coordinates. OnMouseUp and pbDock_Click copy its Location straight into the embedded
            // panel's Location.
            get { return mDockRegion; }
            set { mDockRegion = value; }
        }

        /// <summary>
        /// 是否停靠
        /// </summary>
        [Category("Custom"), Description(" 是否允许停靠")]
        public bool IsDock
        {
            get
            {
                return mIsDock;
            }
            set
            {
                // Nothing happens if the value does not change. mIsDock is written last, so
                // StartDocking and StartUnDocking handlers still read the old IsDock value.
                if (mIsDock != value)
                {
                    Invalidate(TitleBarRectangleContainsBorder);
                    if (value)
                    {
                        if (StartDocking != null)
                        {
                            StartDocking(this, null);
                        }
                    }
                    SetChild(mDockOwner, this, value);
                    if (!value)
                    {
                        // Undocking unfolds first, so the floating window gets its full size back
                        // before StartUnDocking is raised.
                        IsFold = false;

                        if (StartUnDocking != null)
                        {
                            StartUnDocking(this, null);
                        }
                    }

                    mIsDock = value;
                }

            }
        }

        /// <summary>
        /// 是否折叠
        /// </summary>
        [Category("Custom"), Description("是否折叠")]
        public bool IsFold
        {
            get
            {
                return mIsFold;
            }
            set
            {
                if (mIsFold != value)
                {
                    Invalidate(TitleBarRectangleContainsBorder);
                    mIsFold = value;
                    if (value)
                    {
                        // The folded form is exactly the title strip: with a 365-pixel width and
                        // TitleBarHeight 20 it becomes 365×19.
                        Size = TitleBarRectangleContainsBorder.Size;
                    }
                    else
                    {
                        // Unfolding goes back to whichever size ShowAllSize last chose.
                        if (mShowAllSize)
                        {
                            Size = mAllSize;
                        }
                        else
                        {
                            Size = mNormalSize;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 是否显示所有
        /// </summary>
        public bool ShowAllSize
        {
            get
            {
                return mShowAllSize;
            }
            set
            {
                // While the panel is folded, the new value is dropped, not stored. Unfolding then
                // uses the value held before folding.
                if (!mIsFold)
                {
                    mShowAllSize = value;
                    if (value)
                    {
                        Size = mAllSize;
                    }
                    else
                    {
                        Size = mNormalSize;
                    }
                }
            }
        }
        #region 辅助属性

        /// <summary>
        /// 标题栏绘图矩形
        /// </summary>
        private Rectangle TitleBarRectangle
        {
            get
            {
                // The rectangle is inset one pixel on the left, top and right. For example, a
                // 365-wide client with TitleBarHeight 20 gives (1,1,363,19).
                Rectangle re = ClientRectangle;
                re.X += 1;
                re.Y += 1;
                re.Width -= 2;
                re.Height = TitleBarHeight - 1;
                return re;
            }
        }

        /// <summary>
        /// 标题栏绘图矩形（包含边框）
        /// </summary>
        private Rectangle TitleBarRectangleContainsBorder
        {
            get
            {
                Rectangle re = ClientRectangle;
                // Full width from the origin, TitleBarHeight-1 high. It is used for invalidation,
                // the title fill, the folded size and hit testing.
                re.Height = TitleBarHeight - 1;
                return re;
            }
        }

        /// <summary>
        /// 折叠按钮绘图矩形
        /// </summary>
        private Rectangle FoldButtonRectangle
        {
            get
            {
                Rectangle re = ClientRectangle;
                re.X += 3;
                re.Y += 1;
                // A square whose side is TitleBarHeight-2 at (3,1): 18×18 when the height is 20.
                re.Width = re.Height = TitleBarHeight - 2;
                return re;
            }
        }

        /// <summary>
        /// 显示 Icon 图标的矩形
        /// </summary>
        private Rectangle IconRectangle
        {
            get
            {
                Rectangle re = ClientRectangle;
                re.X += 3;
                re.Y += 1;
                re.Width = re.Height = TitleBarHeight - 2;
                // When docked, the icon shifts right past the fold button area: x = 3 + 18 + 5 =
                // 26 for height 20.
                if (mIsDock)
                {
                    re.X += FoldButtonRectangle.Width + 5;
                }

                return re;
            }
        }

        /// <summary>
        /// 文本绘图矩形
        /// </summary>
        private Rectangle TextRectangle
        {
            get
            {
                Rectangle re = IconRectangle;
                // Text starts 5 pixels after the icon, at 49 in the docked example. Its width is
                // the whole form width, so the drawing clips at the form edge, and NoWrap keeps it
                // on one line.
                re.X = IconRectangle.Right + 5;
                re.Width = Width;
                return re;
            }
        }

        /// <summary>
        /// 是否进入 TitleBar 绘图区
        /// </summary>
        private bool MouseEnterInTitleBarRegion
        {
            get
            {
                // The getter has a side effect. It returns true only on the first read after the
                // cursor enters the title strip. Later reads inside the strip return false, and
                // leaving the strip resets the flag. Reading it twice therefore changes the
                // result.
                Point p = PointToClient(Cursor.Position);
                bool InTitleBar = TitleBarRectangleContainsBorder.Contains(p);
                if (InTitleBar)
                {
                    if (!mMouseInTitleBarRegion)
                    {
                        mMouseInTitleBarRegion = true;
                        return true;
                    }
                }
                else
                {
                    mMouseInTitleBarRegion = false;
                }
                return false;
            }
        }

        /// <summary>
        /// 是否可以停靠
        /// </summary>
        private bool CanDock
        {
            get
            {
                if (mDockOwner != null)
                {
                    // A top-level panel's Location is in screen coordinates, so it is converted to
                    // container client coordinates. A title-sized box at that point is then tested
                    // against mDockRegion. For example, region (0,0,300,40) and a point at (10,30)
                    // intersect.
                    Point p = mDockOwner.PointToClient(this.Location);
                    Rectangle re = new Rectangle(p, TitleBarRectangleContainsBorder.Size);
                    return mDockRegion.IntersectsWith(re);
                }

                return false;
            }
        }

        #endregion


        #endregion

        #region 绘图

        protected override void OnPaint(PaintEventArgs e)
        {
            // The title bar is filled first so the icon and text are drawn over it. The Region is
            // rebuilt on every paint so the rounded outline follows size changes.
            base.OnPaint(e);
            DrawTitleBar(e.Graphics);
            DrawFoldImage(e.Graphics);
            DrawIcon(e.Graphics);
            DrawText(e.Graphics);
            DrawDockImage(e.Graphics);
            SetWindowRegion();
        }

        /// <summary>
        /// 绘制标题栏
        /// </summary>
        /// <param name="g"></param>
        private void DrawTitleBar(Graphics g)
        {


            // The fill is skipped when it would match the background color anyway.
            if (mTitleBarColorDefault != BackColor)
            {

                Color c = mTitleBarColorDefault;

                using (
                    SolidBrush b =
                        new SolidBrush(c))
                {
                    g.FillRectangle(b, TitleBarRectangleContainsBorder);
                }

            }


        }

        /// <summary>
        /// Nothing is drawn with g. The picture box's image is swapped, and only when it differs,
        /// because each Image assignment repaints the picture box.
        /// </summary>
        private void DrawFoldImage(Graphics g)
        {
            Image img = mIsFold ? mFoldImage : mExpandImage;
            if (pbFold.Image != img)
            {
                pbFold.Image = img;
            }
        }

        private void DrawDockImage(Graphics g)
        {
            // The dock button shows mUnDockImage while docked and mDockImage while floating.
            Image img = mIsDock ? mUnDockImage : mDockImage;
            if (pbDock.Image != img)
            {
                pbDock.Image = img;
            }
        }

        /// <summary>
        /// 控件尺寸被改变
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // Each picture box is a square that fits the title bar minus its top margin on both
            // sides: pbFold (top 4) becomes 12 and pbDock (top 1) becomes 18. For width 365,
            // pbDock.Left is 365-10-18=337, and ckShowAll.Left is 337-72-5=260.
            pbFold.Height = pbFold.Width = mTitleBarHeight - pbFold.Top * 2;
            pbDock.Height = pbDock.Width = mTitleBarHeight - pbDock.Top * 2;
            pbDock.Left = Width - 10 - pbDock.Width;
            ckShowAll.Left = pbDock.Left - ckShowAll.Width - 5;
        }

        /// <summary>
        /// 绘制折叠/打开按钮

        /// </summary>
        /// <param name="g"></param>
        private void DrawFoldButton(Graphics g)
        {
            pbFold.Visible = mIsDock;
        }


        /// <summary>
        /// 绘制程序图标
        /// </summary>
        /// <param name="g"></param>
        private void DrawIcon(Graphics g)
        {
            g.DrawIcon(Icon, IconRectangle);
        }

        /// <summary>
        /// 绘制文本
        /// </summary>
        /// <param name="g"></param>
        private void DrawText(Graphics g)
        {
            if (!string.IsNullOrEmpty(Text))
            {
                // The format and brush are created for each paint and disposed right after
                // drawing.
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Near;
                sf.LineAlignment = StringAlignment.Center;
                sf.FormatFlags = StringFormatFlags.NoWrap;
                SolidBrush b = new SolidBrush(ForeColor);
                g.DrawString(Text, Font, b, TextRectangle, sf);
                b.Dispose();
                b = null;
                sf.Dispose();
                sf = null;
            }
        }

        #endregion

        #region 无标题栏窗体及辅助方法

        /// <summary>
        /// 使控件显示成特定的形状大小(圆角矩形)
        /// </summary>
        public void SetWindowRegion()
        {
            // The shape starts one pixel above and left of the client area, and its right edge
            // lies at Width. GetRoundedRectPath uses 24 as the side of each corner's arc box,
            // giving 12-pixel corner radii.
            Rectangle rect = new Rectangle(-1, -1, this.Width + 1, this.Height);
            GraphicsPath FormPath = GetRoundedRectPath(rect, 24);
            this.Region = new Region(FormPath);
        }

        /// <summary>
        /// 创建一个圆角矩形的路径
        /// </summary>
        /// <param name="rect">矩形框架</param>
        /// <param name="radius">圆弧角</param>
        /// <returns></returns>
        private GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            int diameter = radius;
            // arcRect moves clockwise through the corners: top-left, top-right, bottom-right,
            // bottom-left. CloseFigure joins the last arc back to the first with a straight edge.
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            GraphicsPath path = new GraphicsPath();
            path.AddArc(arcRect, 185, 90);
            arcRect.X = rect.Right - diameter;
            path.AddArc(arcRect, 275, 90);
            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 356, 90);
            arcRect.X = rect.Left;
            // The bottom-left box is 2 pixels larger than the others, so its arc reaches 2 pixels
            // further right and down.
            arcRect.Width += 2;
            arcRect.Height += 2;
            path.AddArc(arcRect, 90, 90);
            path.CloseFigure();

            return path;
        }


        private void DrawBorder(Graphics g)
        {
            // It strokes the same rounded path as SetWindowRegion in black, and only when
            // mIsDrawBorder is set.
            if (mIsDrawBorder)
            {
                g.SmoothingMode = SmoothingMode.HighQuality;
                Rectangle rect = new Rectangle(-1, -1, this.Width + 1, this.Height);
                GraphicsPath FormPath = GetRoundedRectPath(rect, 24);
                using (Pen p = new Pen(Color.Black))
                {
                    g.DrawPath(p, FormPath);
                }
            }
        }

        #endregion

        #region 事件

        /// <summary>
        ///进入容器的停靠区域时发生
        /// </summary>
        [Category("Custom"), Description(" 进入容器的停靠区域时发生")]
        public event EventHandler EnterDockRegion;

        /// <summary>
        /// 离开容器的停靠区域时发生
        /// </summary>
        [Category("Custom"), Description("离开容器的停靠区域时发生")]
        public event EventHandler LeaveDockRegion;

        /// <summary>
        /// 控件开始停靠时发生
        /// </summary>
        [Category("Custom"), Description("控件开始停靠时发生")]
        public event EventHandler StartDocking;

        /// <summary>
        /// 控件取消停靠时发生
        /// </summary>
        [Category("Custom"), Description("控件取消停靠时发生")]
        public event EventHandler StartUnDocking;

        #endregion

        #region  鼠标操作方法


        /// <summary>
        /// 位置被改变
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            // The events fire only on transitions, not on every move. mInDockRegion changes only
            // when the matching event has a subscriber. A panel inside the container (not
            // top-level) is placed in the container's coordinates, so its own moves leave the dock
            // as it is.
            if (mDockOwner != null && TopLevel)
            {
                if (CanDock)
                {
                    if (EnterDockRegion != null)
                    {
                        if (!mInDockRegion)
                        {
                            mInDockRegion = true;
                            EnterDockRegion(this, null);
                        }
                    }
                }
                else
                {
                    if (LeaveDockRegion != null)
                    {
                        if (mInDockRegion)
                        {
                            mInDockRegion = false;
                            // mIsDock is cleared directly, bypassing the IsDock setter, so neither
                            // SetChild nor StartUnDocking runs here.
                            mIsDock = false;
                            LeaveDockRegion(this, null);
                        }
                    }
                }
            }

        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                // The press point is in client coordinates. OnMouseMove measures the drag offset
                // from it.
                mTempMousePoint = e.Location;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // The title bar is repainted once each time the cursor enters it, not on every move.
            if (MouseEnterInTitleBarRegion)
            {
                InvalidateTitleBar();
            }

            // Dragging with the left button undocks first, at the same place on screen, so the move
            // is in screen coordinates. The offset is measured from the press point saved in
            // OnMouseDown, so the grab point stays under the cursor.
            if (e.Button == MouseButtons.Left)
            {
                if (mIsDock)
                {
                    Point screen = mDockOwner.PointToScreen(Location);
                    IsDock = false;
                    Location = screen;
                    // Undocking made the window anew, and the new one takes the mouse over to go
                    // on with the drag.
                    Capture = false;
                    Capture = true;
                }
                // The form moves with the cursor, so e stays relative to the form. For example,
                // pressed at (50,10) and now reported at (53,12), the form moves by (3,2), which
                // puts the grab point back under the cursor.
                Point p = new Point(e.X - mTempMousePoint.X, e.Y - mTempMousePoint.Y);
                Location = new Point(Location.X + p.X, Location.Y + p.Y);
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            InvalidateTitleBar();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Left)
            {
                if (e.Clicks < 2)
                {
                    // mInDockRegion is set by OnLocationChanged during the drag. Location is
                    // assigned after embedding, so mDockRegion.Location is read as a container
                    // client position.
                    if (mInDockRegion)
                    {
                        IsDock = true;
                        SetChild(mDockOwner, this, true);
                        Location = mDockRegion.Location;
                    }
                }
            }
            base.OnMouseUp(e);
        }
        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (e.Clicks < 2)
                {
                    // A single left click on the docked panel's own surface toggles fold. Clicks
                    // on pbFold arrive through pbFold_Click instead.
                    if (mIsDock)
                    {
                        IsFold = !IsFold;
                    }
                }
            }
            base.OnMouseClick(e);
        }

        #endregion

        #region 绘图辅助方法


        /// <summary>
        /// 设置是否嵌入容器
        /// </summary>
        /// <param name="child">子窗体</param>
        /// <param name="container">容器</param>
        /// <param name="isEmbedded">是否嵌入</param>
        private void SetChild(Control container, Form child, bool isEmbedded)
        {
            if (isEmbedded)
            {
                // TopLevel must be cleared before the form gets a Parent, because WinForms does
                // not accept a top-level form as a child control.
                child.TopLevel = false;
                child.Parent = container;
                container.Controls.Add(child);
                // ChidlIndex puts the panel at a set position among the container's children.
                this.Parent.Controls.SetChildIndex(child, this.ChidlIndex);
            }
            else
            {
                // This reverses the embedding order: the Parent is removed before the form becomes
                // top-level again.
                child.Parent = null;
                child.TopLevel = true;
                // Mono only stores the TopLevel flag and leaves the window where clearing Parent
                // put it, out of sight, so the window is made anew as a top-level one.
                if (IsHandleCreated) RecreateHandle();
                // The owner is restored from mOwner, kept since construction.
                child.Owner = mOwner;
            }
        }


        /// <summary>
        /// 无效化标题栏绘图区域，使标题栏区域重新绘制
        /// </summary>
        private void InvalidateTitleBar()
        {
            Invalidate(TitleBarRectangleContainsBorder);
        }

        #endregion

        private void pbFold_Click(object sender, EventArgs e)
        {
            // The IsFold setter does the resizing and invalidation.
            IsFold = !IsFold;
        }

        private void ckShowAll_CheckedChanged(object sender, EventArgs e)
        {
            // While folded, the checkbox change is ignored, matching the guard inside ShowAllSize.
            if (mIsFold) return;
            ShowAllSize = ckShowAll.Checked;
        }

        private void pbDock_Click(object sender, EventArgs e)
        {
            // IsDock now holds the new state. Docking through this button places the panel at the
            // region's origin inside the container, even when it was not dragged into the region.
            IsDock = !IsDock;
            if (IsDock)
            {

                Location = DockRegion.Location;
            }
            else
            {
                // The floating window appears below the region: x is the region's midpoint and y
                // is one region height below its bottom. For example, region (0,0,300,40) gives
                // client point (150,80), which is then converted to screen coordinates.
                Point location = new Point((mDockRegion.X + mDockRegion.Right) / 2, mDockRegion.Bottom + mDockRegion.Height);
                Point p = mDockOwner.PointToScreen(location);
                Location = p;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The images are released only in this branch, that is, when disposing and a
                // components container exists.
                ReleaseResource();
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #endregion


    }
}
