/*
 * Lays out four child panes inside one user control as one, two or four screens, separated by thin
 * label controls that act as draggable split lines. Changing SplitMode or TwoScreenOrientation, or
 * pressing where the lines cross, runs ResetToDefaultStatus. That method places the lines for the
 * mode, picks the panes to show from the lock state and the current selection, and sizes them
 * around the lines. Left-button and mouse-move messages for the control and its direct children
 * are caught by an application message filter and replayed into OnMouseDown, OnMouseMove and
 * OnMouseUp in client coordinates. A press on a line starts a drag that moves a preview line, and
 * the release copies the preview into the real line and lays the panes out again. A press
 * elsewhere selects the pane under the pointer.
 */
using System;
using System.Security.Permissions;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using zalsaTec.Utility;
using zalsaTec.Utility.Enum;

namespace zalsaTec.Controls
{
    /// <summary>
    /// ParentControlDesigner makes the designer treat the control as a container, so child controls
    /// can be dropped onto it.
    /// </summary>
    [Designer("System.Windows.Forms.Design.ParentControlDesigner,System.Design")]
    public class ScreenPanel : UserControl, IMessageFilter
    {
        /// <summary>
        /// When false, FrameWidth reports 0, so every layout calculation leaves no border even
        /// though mFrameWidth keeps its value.
        /// </summary>
        private bool mShowFrame;
        private int mFrameWidth;
        private SplitMode mSplitMode;
        /// <summary>
        /// The four panes in fixed order. InitMember sets each PanelEx.Index to its position here,
        /// and SetDisplayScreens pairs neighbours by this order.
        /// </summary>
        private PanelEx[] mScreens;
        /// <summary>
        /// Panes currently shown, in the order SetDisplayScreenPositions places them, with element
        /// 0 at the top-left in every mode. It must be rebuilt by SetDisplayScreens before
        /// positions are computed.
        /// </summary>
        private List<PanelEx> mDisplayScreens;
        /// <summary>
        /// Selected panes. Only element 0 is read when choosing which panes to show, and
        /// OnMouseDown and LockScreen rebuild the list from scratch.
        /// </summary>
        private List<PanelEx> mSelectedScreens;
        private bool mLockScreen;
        private Orientation mTwoScreenOrientation;
        /// <summary>
        /// True between a left press on a split-line band and the next left release. While it is
        /// set, mouse moves shift the preview line instead of updating the cursor.
        /// </summary>
        private bool mDraggingSplitLine;
        private bool mEnabledragSplitLine;
        /// <summary>
        /// Its Width is the split-line thickness used by the hit areas and by the centring and
        /// preview offsets.
        /// </summary>
        private Pen mPline;
        private Point mPreMs;
        /// <summary>
        /// Shared color for the split lines, their previews and the frame.
        /// </summary>
        private Color mLineColor;
        private PanelEx scrn2;
        private PanelEx scrn3;
        private PanelEx scrn4;
        /// <summary>
        /// ySplit is the horizontal split line, moved through Top, and xSplit is the vertical one,
        /// moved through Left. The Pre labels are the preview copies shown only during a drag.
        /// </summary>
        private Label ySplit;
        private Label xSplit;
        private Label ySplitPre;
        private Label xSplitPre;
        private PanelEx scrn1;
        private IContainer components = null;
      
        /// <summary>
        /// 构造函数
        /// </summary>
        public ScreenPanel()
        {
            // InitializeComponent must run first, because InitMember reads and positions the
            // labels and panes it creates.
            InitializeComponent();
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            DoubleBuffered = true;
            // AllPaintingInWmPaint skips the separate background-erase step and
            // OptimizedDoubleBuffer paints into a buffer first, so frame repaints do not flash.
            SetStyle(ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.UserPaint, true);
            InitMember();
        }

        private void InitMember()
        {
            mLineColor = Color.DimGray;
            mFrameWidth=1;
            mShowFrame = false;
            mSplitMode = SplitMode.OneScreen;
            mTwoScreenOrientation = Orientation.Horizontal;            
          
            mPline = new Pen(mLineColor, 1);
            xSplitPre.Visible = ySplitPre.Visible = false;
            // Preview lines start centred. With the designer size 278x250, no frame and a 1-pixel
            // pen, xSplitPre goes to x = (278 - 1) / 2 - 0 = 138 and ySplitPre to y = (250 - 1) /
            // 2 = 124.
            xSplitPre.Location = new Point((Width - (int)mPline.Width) / 2-FrameWidth, 0);
            ySplitPre.Location = new Point(0, (Height -(int)mPline.Width) / 2-FrameWidth);
            xSplitPre.BackColor = ySplitPre.BackColor = mLineColor;
            //分屏线   
            xSplit.Visible = ySplit.Visible = false;
            // In OneScreen mode this only hides both lines.
            ResetSplitLinePosition(mSplitMode);
            xSplit.BackColor = ySplit.BackColor = mLineColor;

            //拖动分屏
            mDraggingSplitLine = false;
            mEnabledragSplitLine = true;

            //屏幕
            mLockScreen = false;
            // These Index values overwrite the 0 that InitializeComponent gives every pane.
            scrn1.Index = 0;
            scrn2.Index = 1;
            scrn3.Index = 2;
            scrn4.Index = 3;
            mScreens = new PanelEx[] {scrn1, scrn2,scrn3,scrn4 };
            scrn1.Visible = true;
            scrn2.Visible = scrn3.Visible = scrn4.Visible = false;

            // Both lists start with scrn1, so index 0 of mDisplayScreens and mSelectedScreens
            // exists from here on. DrawOneScreenFlag and SetDisplayScreens read element 0 without
            // checking.
            mDisplayScreens = new List<PanelEx>(mScreens.Length);
            mDisplayScreens.Add(scrn1);
            mSelectedScreens = new List<PanelEx>(mScreens.Length);
            mSelectedScreens.Add(scrn1);
            // SetDisplayScreenPositions returns early while mScreens is null, so this call must
            // come after mScreens has been assigned.
            SetDisplayScreenPositions(mSplitMode);          
        }
      
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!DesignMode)
            {
                // The filter is added at run time only, once the control loads, and Dispose
                // removes it. From then on PreFilterMessage sees the messages pumped by the
                // application's message loop.
                Application.AddMessageFilter(this);
            }
        }

        #region 属性
        /// <summary>
        /// 获取或设置是否显示边框
        /// </summary>
        [Category("Custom")]
        [Description("获取或设置是否显示边框")]
        [DefaultValue(false)]        
        public bool ShowFrame
        {
            get { return mShowFrame; }
            set
            {
                // Only repaints. Pane positions account for the frame the next time
                // SetDisplayScreenPositions runs, because FrameWidth switches between 0 and
                // mFrameWidth with this flag.
                mShowFrame = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 获取或设置边框宽度
        /// </summary>
        [Category("Custom")]
        [Description("获取或设置边框宽度")]
        [DefaultValue(1)]
        public int FrameWidth
        {
            get
            {               
                // A hidden frame counts as zero width, so layout code can subtract FrameWidth
                // unconditionally.
                if (!mShowFrame)
                {
                    return 0;
                }
                return mFrameWidth;
            }
            set
            {                
                // The stored width is kept even while the frame is hidden and takes effect once
                // ShowFrame is true.
                if (mFrameWidth != value)
                {                    
                     mFrameWidth = value;
                     Invalidate();                    
                }
            }        
        }

        /// <summary>
        /// 获取分屏的数目        
        /// <para>4</para>
        /// </summary>       
        public PanelEx[] Screens
        {
            // Returns the internal array itself, so callers can replace its elements.
            // DispalyScreens and SelectedScreens return copies made by ToArray instead.
            get { return mScreens; }
        }

        /// <summary>
        /// 获取当前显示的分屏
        /// </summary>       
        public PanelEx[] DispalyScreens
        {
            get { return mDisplayScreens.ToArray(); }
        }

        /// <summary>
        /// 获取被选中的分屏
        /// </summary>       
        public PanelEx[] SelectedScreens
        {
            get { return mSelectedScreens.ToArray(); }
        }

        /// <summary>
        /// 获取或设置画面分割模式
        /// </summary>
        [Category("Custom")]
        [Description("获取或设置分屏模式")]
        [DefaultValue(SplitMode.OneScreen)]
        public SplitMode SplitMode
        {
            get { return mSplitMode; }
            set
            {
                if (mSplitMode != value)
                {
                    mSplitMode = value;
                    // The field is assigned first because ResetToDefaultStatus reads mSplitMode
                    // rather than its argument. Setting the same mode again does nothing and
                    // raises no event.
                    ResetToDefaultStatus(value);
                    if (SplitModeChanged != null)
                    {
                        // EventArgs is passed as null, so handlers should not read e.
                        this.SplitModeChanged(this,null);
                    }
                }              
            }
        }

        /// <summary>
        /// 二分屏时分屏排列方向 
        /// <para>写入：SplitMode=SplitMode.TwoScreen时有效</para>
        /// </summary>
        [Category("Custom")]
        [Description("获取或设置二分屏时分屏排列方向")]
        [DefaultValue(Orientation.Horizontal)]
        public Orientation TwoScreenOrientation
        {
            get { return mTwoScreenOrientation; }
            set
            {            
                // The split lines and pane positions are reset to the new orientation at once.
                if (mTwoScreenOrientation != value)
                {
                    mTwoScreenOrientation = value;
                    ResetToDefaultStatus(mSplitMode);
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 是否允许拖动分屏线
        /// </summary>
        [Category("Custom")]
        [Description("获取或设置是否允许拖动分屏线")]
        [DefaultValue(true)]
        public bool EnabledragingSplitLine
        {
            get
            {
                return mEnabledragSplitLine;
            }
            set
            {
                // Checked only when a press starts, so a drag already under way continues after
                // this is set to false.
                mEnabledragSplitLine = value;
            }
        }

        /// <summary>
        /// 分屏线宽度
        /// </summary>
        [Category("Custom")]
        [Description("获取或设置分屏线粗细")]
        [DefaultValue(1)]
        public float SplitLineWidth
        {
            get
            {
                return mPline.Width;
            }
            set
            {
                // Only visible lines are resized, and a hidden line keeps its old thickness. The
                // hit areas Rcc, Rcx and Rcy read the new pen width at once.
                if (mPline.Width != value)
                {
                    mPline.Width = value;
                    if (xSplit.Visible)
                    {
                        // The vertical line's thickness is its Width and the horizontal line's is
                        // its Height. The float is truncated, so 2.7 gives 2 pixels.
                        xSplit.Width=(int)value;
                    }
                    if (ySplit.Visible)
                    {
                        ySplit.Height = (int)value;
                    }
                }
            }
        }

        /// <summary>
        /// 单屏时是否绘制分屏标记
        /// </summary>
        [Category("Custom")]
        [Description("获取或设置单屏时是否绘制分屏标记")]
        [DefaultValue(false)]
        public bool DrawOneScreenFlag
        {
            get
            {
                // Reads the first selected pane, which in OneScreen mode while unlocked is also
                // the pane being shown.
                return mSelectedScreens[0].ShowLabel;
            }
            set
            {
                // Ignored outside OneScreen mode.
                if (mSplitMode == SplitMode.OneScreen)
                { 
                    mSelectedScreens[0].ShowLabel = value;
                }                
            }
        }

        /// <summary>
        /// 获取或设置是否锁定屏
        /// <para>二分屏锁定时操作：当单击分屏1，屏1；单机分屏3，屏3
        ///    未锁定时操作：当单击分屏1，屏1；单机分屏3，屏3,分屏4
        /// </para>
        /// </summary>
        public bool  LockScreen
        {
            get
            {
                return mLockScreen;
            }
            set
            {
                if (mLockScreen != value)
                {
                    mLockScreen = value;
                    // The selection is rebuilt from the panes on display. Which panes are
                    // displayed does not change here; SetDisplayScreens reads the new lock state
                    // on the next reset.
                    mSelectedScreens.Clear();
                    if (value)
                    {
                        // Locked: every displayed pane is selected, and OnMouseDown no longer
                        // changes the selection.
                        foreach (PanelEx item in mDisplayScreens)
                        {
                            item.Selected = true;
                        }
                        mSelectedScreens.AddRange(mDisplayScreens);
                    }
                    else
                    {
                        foreach (PanelEx item in mDisplayScreens)
                        {
                            // Equals compares references, so only mDisplayScreens[0] itself stays
                            // selected.
                            if (item.Equals(mDisplayScreens[0]))
                            {
                                item.Selected = true;// 激活
                            }
                            else
                            {
                                item.Selected = false;
                            }
                        }
                        // Unlocked: only the first displayed pane remains selected, so
                        // mDisplayScreens must not be empty here.
                        mSelectedScreens.Add(mDisplayScreens[0]);
                    }
                    // Raised on every change of the lock state, with null EventArgs.
                    if (SelectedSplitScreenIndexChanged != null)
                    {
                        this.SelectedSplitScreenIndexChanged(this, null);
                    }
                }
            }
        }
        #endregion//#属性

        #region 绘制
 
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The frame is drawn into a bitmap the size of the control and then copied to the
            // screen at (0,0). The bitmap is released after every paint.
            Bitmap bmp = new Bitmap(Width, Height);
            using (Graphics G = Graphics.FromImage(bmp))
            {
                DrawFrameLine(G);
            }

            e.Graphics.DrawImage(bmp, 0, 0);
            bmp.Dispose();
            bmp = null;
        }

        /// <summary>
        /// 绘制边框
        /// </summary>
        /// <param name="g"></param>
        private void DrawFrameLine(Graphics g)
        {
            if (mShowFrame)
            {
                // The rectangle is shrunk by the frame width so the right and bottom strokes stay
                // inside the control; with 278x250 and width 2 it is 0,0,276,248.
                Util.DrawFrame(g, new Rectangle(0, 0, this.Width-mFrameWidth, this.Height-mFrameWidth), 10f, mLineColor, mFrameWidth);
            }
        }

        
        #endregion

        

        #region 事件

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // In the designer the whole layout is reset, so the preview matches the chosen mode.
            // At run time the lines keep their offsets and only stretch to the new size.
            if (DesignMode)
            {
                ResetToDefaultStatus(mSplitMode);
            }
            else
            {
                // Example in FourScreen with lines at x 139 and y 125: widening from 278 to 378
                // keeps the left panes 139 wide and grows the right panes from 137 to 237 wide.
                SuspendLayout();
                xSplit.Height = Height;
                ySplit.Width = Width;
                SetDisplayScreenPositions(mSplitMode);
                ResumeLayout();
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 恢复默认状态
        /// </summary>
        private void ResetToDefaultStatus(SplitMode mode)
        {
            // Order matters. Lines are placed first because SetDisplayScreenPositions measures
            // panes from xSplit and ySplit, and the displayed list is rebuilt before positions
            // because positions index into it. Hiding all panes first and showing only the
            // displayed ones afterwards leaves panes that dropped out of the layout hidden.
            SuspendLayout();
            foreach (var item in mScreens)
            {
                item.Visible = false;
            }
            ResetSplitLinePosition(mSplitMode);
            SetDisplayScreens(mSplitMode);
            SetDisplayScreenPositions(mSplitMode);
            foreach (var item in mDisplayScreens)
            {
                item.Visible = true;
            }
            ResumeLayout();
        }

        //获取鼠标所在的位置
        private Cursor GetCursor(MouseEventArgs e)
        {         
            // The crossing square is tested first because it overlaps the four bands. Rcx bands
            // lie along the horizontal line and give the HSplit cursor, and Rcy bands lie along
            // the vertical line and give VSplit; SetPreviousSplitLinePosition later picks the line
            // from this cursor.
            if (Rcc.Contains(e.Location))
            {
                return Cursors.NoMove2D;
            }
            else if ((Rcx1.Contains(e.Location)) || (Rcx2.Contains(e.Location)))
            {
                return Cursors.HSplit;
            }
            else if ((Rcy1.Contains(e.Location)) || (Rcy2.Contains(e.Location)))
            {
                return Cursors.VSplit;
            }
            return Cursors.Default;
        }

        //绘制线的颜色
      
        private void DrawPreviousSplitLineColor(Label label,int xy)
        {
            // Draws straight onto the label's window outside any paint handler, so the dotted
            // stroke lasts only until the label repaints itself. The stroke runs corner to corner
            // across the label.
            Graphics g = Graphics.FromHwnd(label.Handle);
            Pen p = new Pen(Color.LightSlateGray, mPline.Width);
            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // The pen takes the label's thickness: its width for the vertical preview when xy is 0
            // and its height for the horizontal one when xy is 1. Any other xy keeps the
            // split-line pen width.
            if (xy == 0)
            {
                p.Width = label.Width;
            }
            else if (xy == 1)
            {
                p.Width = label.Height;
            }
            g.DrawLine(p, new Point(0, 0), new Point(label.Width, label.Height));
            p.Dispose();
            p = null;
            g.Dispose();
            g = null;
        }

        /// <summary>
        ///  设置前一条分屏线的位    
        /// </summary>
        private void SetPreviousSplitLinePosition(MouseEventArgs e)
        {
            // Chooses the line from the control's current cursor, which OnMouseDown set from
            // GetCursor before the first call; with the crossing cursor neither preview moves. The
            // preview is centred on the pointer, so with a 3-pixel pen and X = 200 its Left
            // becomes 200 - 3 / 2 = 199.
            if (Cursor.Equals(Cursors.VSplit))
            {
                xSplitPre.Left = e.X - (int)mPline.Width / 2;
                if (xSplitPre.Height != Height)
                {
                    xSplitPre.Height = Height;
                }
                xSplitPre.Visible = true;
                DrawPreviousSplitLineColor(xSplitPre, 0);
            }
            else if (Cursor.Equals(Cursors.HSplit))
            {
                ySplitPre.Top = e.Y - (int)mPline.Width / 2;
                if (ySplitPre.Width != Width)
                {
                    ySplitPre.Width = Width;
                }
                ySplitPre.Visible = true;
                DrawPreviousSplitLineColor(ySplitPre, 1);
            }
          
        }

        /// <summary>
        /// 重置分屏线位置
        /// </summary>
        private void ResetSplitLinePosition(SplitMode mode)
        {
            // Both lines are hidden first so only the ones the mode needs come back. Each visible
            // line is centred minus the frame and half the pen: in FourScreen at 278x250 with no
            // frame and a 1-pixel pen, xSplit.Left = 139 - 0 - 0 = 139 and ySplit.Top = 125.
            xSplit.Visible = ySplit.Visible = false;            
            switch (mode)
            {
                case SplitMode.OneScreen:
                    break;
                case SplitMode.TwoScreen:
                    if (mTwoScreenOrientation == Orientation.Horizontal)
                    {
                        // The hidden horizontal line is moved to y = Height. Rcc and the Rcx bands
                        // are computed from it, so they now sit along the bottom edge.
                        ySplit.Top = Height;
                        xSplit.Left = Width / 2 - FrameWidth-(int)mPline.Width / 2;
                        if (xSplit.Height != Height)
                        {
                            xSplit.Height = Height;
                        }
                        xSplit.Visible = true;
                    }
                    else if (mTwoScreenOrientation == Orientation.Vertical)
                    {
                        // Likewise the hidden vertical line moves to x = Width, taking Rcc and the
                        // Rcy bands to the right edge.
                        xSplit.Left = Width;
                        ySplit.Top = Height / 2 - FrameWidth-(int)mPline.Width / 2;
                        if (ySplit.Width != Width)
                        {
                            ySplit.Width = Width;
                        }
                        ySplit.Visible = true;
                    }
                    break;
                case SplitMode.FourScreen:
                    // The previews are synced with the real lines here because
                    // SetSplitLinePosition copies both previews back in FourScreen mode. An
                    // undragged preview must already hold its line's position, or releasing a drag
                    // of the other line would move it.
                    xSplitPre.Left= xSplit.Left = Width / 2 - FrameWidth-(int)mPline.Width / 2;
                    if (xSplit.Height != Height)
                    {
                        xSplit.Height = Height;
                    }
                    ySplitPre.Top=ySplit.Top = Height / 2 - FrameWidth-(int)mPline.Width / 2;
                    if (ySplit.Width != Width)
                    {
                        ySplit.Width = Width;
                    }
                    xSplit.Visible = true;
                    ySplit.Visible = true;                   
                    break;
                case SplitMode.TwoScreenAdd:
                    break;
            }
        }

        /// <summary>
        /// 设置分屏线位置
        /// </summary>
        private void SetSplitLinePosition(SplitMode mode)
        {
            // Commits a drag by copying the preview positions into the real lines. In TwoScreen
            // only the line matching the orientation is copied; in FourScreen both are. Example:
            // dropping the vertical preview at Left 200 at 278 wide gives left panes 200 wide and
            // right panes starting at 202, 76 wide.
            switch (mode)
            {
                case SplitMode.OneScreen:
                    break;
                case SplitMode.TwoScreen:
                    if (mTwoScreenOrientation == Orientation.Horizontal)
                    {
                        xSplit.Left = xSplitPre.Left;
                        if (xSplit.Height != Height)
                        {
                            xSplit.Height = Height;
                        }
                    }
                    else if (mTwoScreenOrientation == Orientation.Vertical)
                    {
                        ySplit.Top = ySplitPre.Top;
                        if (ySplit.Width != Width)
                        {
                            ySplit.Width = Width;
                        }
                    }
                    break;
                case SplitMode.FourScreen:
                    xSplit.Left = xSplitPre.Left;
                    if (xSplit.Height != Height)
                    {
                        xSplit.Height = Height;
                    }
                    ySplit.Top = ySplitPre.Top;
                    if (ySplit.Width != Width)
                    {
                        ySplit.Width = Width;
                    }
                    break;
                case SplitMode.TwoScreenAdd:
                    break;
            }
        }

        /// <summary>
        /// Not called anywhere.
        /// </summary>
        private void SetSplitLineVisible(SplitMode mode)
        {
            switch (mode)
            {
                case SplitMode.OneScreen:
                    break;
                case SplitMode.TwoScreen:
                    if (mTwoScreenOrientation == Orientation.Horizontal)
                    {
                        ySplit.Top = ySplitPre.Top;
                        if (ySplit.Width != Width)
                        {
                            ySplit.Width = Width;
                        }
                    }
                    else if (mTwoScreenOrientation == Orientation.Vertical)
                    {
                        xSplit.Left = xSplitPre.Left;
                        if (xSplit.Height != Height)
                        {
                            xSplit.Height = Height;
                        }
                    }
                    break;
                case SplitMode.FourScreen:
                    xSplit.Left = xSplitPre.Left;
                    if (xSplit.Height != Height)
                    {
                        xSplit.Height = Height;
                    }
                    ySplit.Top = ySplitPre.Top;
                    if (ySplit.Width != Width)
                    {
                        ySplit.Width = Width;
                    }
                    break;
                case SplitMode.TwoScreenAdd:
                    break;
            }
        }

        /// <summary>
        /// 设置显示的分屏
        /// </summary>       
        private void SetDisplayScreens(SplitMode mode)
        {
            // The list is cleared first, so in TwoScreenAdd mode it stays empty.
            mDisplayScreens.Clear();
            switch (mode)
            {
                case SplitMode.OneScreen:
                    // Locked shows pane 1. Unlocked shows the first selected pane, so switching
                    // from four screens with pane 3 selected to one screen shows pane 3 at full
                    // size.
                    if (mLockScreen)
                    {
                        mDisplayScreens.Add(mScreens[0]);
                    }
                    else
                    {
                        mDisplayScreens.Add(mSelectedScreens[0]);
                    }
                    break;
                case SplitMode.TwoScreen:
                    PanelEx sn1 = null;
                    PanelEx sn2 = null;
                    if (mLockScreen)
                    {
                        sn1 = mScreens[0];
                        sn2 = mScreens[1];
                    }
                    else
                    {
                        // Unlocked, two-screen mode pairs the selected pane with the next one:
                        // pane 1 gives 1 and 2, pane 2 gives 2 and 3, and pane 3 gives 3 and 4.
                        // Pane 4 has no successor, so it is shown with pane 3 before it.
                        if (mSelectedScreens[0].Equals(mScreens[3]))
                        {
                            sn1 = mScreens[2];
                            sn2 = mScreens[3];
                        }
                        else
                        {
                            // A match at index 3 was handled above, so when the loop finds a
                            // match, i + 1 stays within the array.
                            for (int i = 0; i < mScreens.Length; i++)
                            {
                                if (mSelectedScreens[0].Equals(mScreens[i]))
                                {
                                    sn1 = mScreens[i];
                                    sn2 = mScreens[i + 1];
                                    break;
                                }
                            }
                        }
                    }
                    mDisplayScreens.Add(sn1);
                    mDisplayScreens.Add(sn2);
                    break;
                case SplitMode.FourScreen:
                    // Shows all panes in array order, which SetDisplayScreenPositions maps to
                    // top-left, top-right, bottom-left and bottom-right.
                    foreach (PanelEx item in mScreens)
                    {
                        mDisplayScreens.Add(item);
                    }
                    break;
                case SplitMode.TwoScreenAdd:
                    break;
            }
  
        }


        /// <summary>
        /// 设置屏的位置
        /// </summary>
        /// <param name="scrn"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="w"></param>
        /// <param name="h"></param>
        private void SetScreenPosition(PanelEx scrn, int x,int y,int w,int h)
        {
            scrn.Location = new Point(x, y);
            scrn.Size = new Size(w, h);
        }
      
        /// <summary>
        /// 设置显示的分屏的位置
        /// </summary>       
        private void SetDisplayScreenPositions(SplitMode mode)
        {
            // OnSizeChanged fires while InitializeComponent sets the control's Size, before
            // InitMember has built mScreens, and this guard turns that call into a no-op.
            if (mScreens == null)
            {
                return;
            }
            int x = 0;
            int y = 0;
            int w = 0;
            int h = 0;
            // Panes are laid out from the real lines, not from the control's centre. A left or top
            // pane ends at the line's Left or Top and the next pane starts at its Right or Bottom,
            // so the line's thickness stays between them. LabelLocation puts each pane's label on
            // the side facing the split.
            switch (mode)
            {
                case SplitMode.OneScreen:
                    // The single pane fills the control inside the frame. With a 278x250
                    // control and no frame, it is 278x250.
                    x = y = FrameWidth;
                    w = this.Width - FrameWidth * 2;
                    h = this.Height - FrameWidth * 2;
                    mDisplayScreens[0].LabelLocation = AnchorStyles.Bottom | AnchorStyles.Right;
                    SetScreenPosition(mDisplayScreens[0], x, y, w, h);
                    break;
                case SplitMode.TwoScreen:
                    if (mTwoScreenOrientation == Orientation.Horizontal)
                    {
                        // Example at 278x250, no frame, with the line at 139 and two pixels thick:
                        // the left pane is 139x250 at 0,0 and the right pane is 137x250 at 141,0.
                        x =y= FrameWidth;
                        w=xSplit.Left- FrameWidth;
                        h=Height-FrameWidth-y;
                        mDisplayScreens[0].LabelLocation = AnchorStyles.Bottom | AnchorStyles.Right;
                        SetScreenPosition(mDisplayScreens[0], x, y, w, h);
                        
                        x = xSplit.Right;
                        w = Width - FrameWidth - x;
                        mDisplayScreens[1].LabelLocation = AnchorStyles.Bottom | AnchorStyles.Left;
                        SetScreenPosition(mDisplayScreens[1], x, y, w, h);
                    }
                    else if (mTwoScreenOrientation == Orientation.Vertical)
                    {
                        // Vertical stacks the panes: the top pane ends at ySplit.Top and the
                        // bottom one starts at ySplit.Bottom.
                        x = y = FrameWidth;
                        w = Width - FrameWidth - x;
                        h = ySplit.Top- FrameWidth;
                        mDisplayScreens[0].LabelLocation = AnchorStyles.Bottom | AnchorStyles.Right;
                        SetScreenPosition(mDisplayScreens[0], x, y, w, h);
                        
                        y = ySplit.Bottom;
                        h = Height - FrameWidth - y;
                        mDisplayScreens[1].LabelLocation = AnchorStyles.Top | AnchorStyles.Right;
                        SetScreenPosition(mDisplayScreens[1], x, y, w, h);
                    }
                    break;

                case SplitMode.FourScreen:
                    // With lines at 139 and 125, each two pixels thick, at 278x250, the panes are
                    // 139x125 at 0,0; 137x125 at 141,0; 139x123 at 0,127; and 137x123 at 141,127.
                    x = y = FrameWidth;
                    w = xSplit.Left-x;
                    h = ySplit.Top-y;
                    mDisplayScreens[0].LabelLocation = AnchorStyles.Bottom | AnchorStyles.Right;
                    SetScreenPosition(mDisplayScreens[0],x, y,w,h);
                    x = xSplit.Right;
                    w= this.Width -FrameWidth- x;
                    mDisplayScreens[1].LabelLocation = AnchorStyles.Bottom | AnchorStyles.Left;
                    SetScreenPosition(mDisplayScreens[1], x, y, w, h);

                    x = FrameWidth;
                    y = ySplit.Bottom;
                    w = xSplit.Left-x;
                    h = Height -FrameWidth- y;
                    mDisplayScreens[2].LabelLocation = AnchorStyles.Top | AnchorStyles.Right;
                    SetScreenPosition(mDisplayScreens[2], x, y, w, h);
                    
                    x = xSplit.Right;
                    y = ySplit.Bottom;
                    w = this.Width - FrameWidth-x;
                    h = this.Height -FrameWidth- y;
                    mDisplayScreens[3].LabelLocation = AnchorStyles.Top | AnchorStyles.Left;
                    SetScreenPosition(mDisplayScreens[3], x, y, w, h);                     
                    break;
                
                case SplitMode.TwoScreenAdd:
                    break;
            }
        }
 
        /// <summary>
        /// 画面分割模式
        /// </summary>
        /// <param name="mode"></param>
        private void SetSplitMode(SplitMode mode)
        {
            // Only invalidates, with an empty suspend and resume. Not called anywhere.
            Invalidate();
            if (!DesignMode)
            {
                this.SuspendLayout();
            }
     
            if (!DesignMode)
            {
                this.ResumeLayout();
            }
    
        }
        #endregion

        #region IMessageFilter 成员

        /// <summary>
        /// 查找窗口句柄
        /// </summary>
        private bool IsChildWindow(IntPtr hwndChild)
        {
            // Only the direct children in Controls are compared, so a message aimed at a control
            // nested inside a pane is not matched and passes through unfiltered.
            foreach (Control sChild in Controls)
            {
                if (sChild.Handle.Equals(hwndChild))
                {
                    return true;
                }
            }
            return false;
        }

        private bool IsChildWindow(IntPtr hwndParent, IntPtr hwndChild)
        {
            // Only the first child window of hwndParent is compared. This overload is not called
            // anywhere.
            if (Win32.FindWindowEx(hwndParent, IntPtr.Zero, null, null).Equals(hwndChild))
                return true;
            return false;
        }

        /// <summary>
        /// 过滤鼠标消息
        /// </summary>
        public virtual bool PreFilterMessage(ref Message m)
        {
            // A message is handled only when its target is this control or one of its direct
            // children and the pointer is inside the client area. The pointer comes from
            // Cursor.Position rather than from the message, converted to this control's client
            // coordinates, so a press on a pane is seen at the same point as on the control
            // itself.
            if (DesignMode)
                return false;

            if (m.HWnd == IntPtr.Zero)
                return false;
            if (!this.Handle.Equals(m.HWnd))
            {
                if (!IsChildWindow(m.HWnd))
                    return false;
            }

            Point p = Cursor.Position;
            p = this.PointToClient(p);
            if (!this.ClientRectangle.Contains(p))
                return false;

            // Returning true removes the message from dispatch, so the panes and this control's
            // own window never receive these left-button and move messages, and the OnMouse
            // overrides are called directly instead. Any other message returns false and goes on
            // as usual.
            switch (m.Msg)
            {
                case 0x201://鼠标左键按下 WM_LBUTTONDOWN
                    // Click count and wheel delta are 0 in the arguments built here.
                    this.OnMouseDown(new MouseEventArgs(MouseButtons.Left, 0, p.X, p.Y, 0));
                    return true;
                case 0x200://鼠标移动
                    // WParam holds the key and button state: 0 means nothing is held and 1 means
                    // only the left button, so a move with another button, Shift or Ctrl held is
                    // passed through unchanged.
                    if ((int)m.WParam != 0x1 && (int)m.WParam != 0x0)
                        return false;
                    MouseButtons b = MouseButtons.None;
                    if ((int)m.WParam == 0x01)
                        b = MouseButtons.Left;
                    this.OnMouseMove(new MouseEventArgs(b, 0,p.X, p.Y, 0));
                    return true;
                case 0x202://鼠标左键弹起
                    this.OnMouseUp(new MouseEventArgs(MouseButtons.Left, 0, p.X, p.Y, 0));
                    return true;
            }
            return false;
        }
        #endregion

        #region 鼠标操作事件
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            
            // The three branches below are tested in the same order as in GetCursor, so the
            // crossing square wins over the bands that overlap it.
            if (
                SplitMode == SplitMode.OneScreen ||
                SplitMode== SplitMode.TwoScreenAdd)
                return;
            if (e.Button != MouseButtons.Left)
                return;
            if (!mEnabledragSplitLine)
                return;

            // A press on the crossing point puts the lines back to their default positions for the
            // mode and rebuilds the displayed panes.
            if (Rcc.Contains(e.Location))
            {
                //复原
                ResetToDefaultStatus(mSplitMode);               
            }
            else if (Rcx1.Contains(e.Location)
                || Rcx2.Contains(e.Location)
                || Rcy1.Contains(e.Location)
                || Rcy2.Contains(e.Location))
            {
                // Cursor must be set before SetPreviousSplitLinePosition, which picks the line to
                // preview from it. The previews are brought in front of the panes so they show
                // over them while dragging.
                mDraggingSplitLine = true;
                // mPreMs is written here and never read.
                mPreMs = e.Location;
                this.Cursor = GetCursor(e);
                xSplitPre.BringToFront();
                ySplitPre.BringToFront();
                SetPreviousSplitLinePosition(e);

            }
            else
            {
                mDraggingSplitLine = false;
                if (!mLockScreen)
                {
                    // A click is a new selection. Only panes whose bounds contain the point stay
                    // selected, and a click on a gap, where no pane is, keeps the selection as it
                    // is. The event is raised even when nothing changed.
                    if (!mDisplayScreens.Exists(s => s.Bounds.Contains(e.Location))) return;
                    mSelectedScreens.Clear();
                    //判断是否选中了屏
                    for (int i = 0; i < mDisplayScreens.Count; i++)
                    {
                        // A rectangle from Location and Size covers the same area as the Bounds
                        // used in the check above, so at least one pane is added and
                        // mSelectedScreens[0] exists afterwards.
                        Rectangle rect = new Rectangle(mDisplayScreens[i].Location, mDisplayScreens[i].Size);
                        mDisplayScreens[i].Selected = rect.Contains(e.Location);
                        if (mDisplayScreens[i].Selected)
                        {
                            mSelectedScreens.Add(mDisplayScreens[i]);
                        }
                    }                    
                    if (SelectedSplitScreenIndexChanged != null)
                    {
                        this.SelectedSplitScreenIndexChanged(this, null);
                    }
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (SplitMode == SplitMode.OneScreen ||
                SplitMode == SplitMode.TwoScreenAdd)
                return;
            // Without a drag the move only updates the cursor shape over the hit areas. During a
            // drag it moves the preview line chosen by the cursor set at the press.
            if (!mDraggingSplitLine)
            {              
                Cursor = GetCursor(e);
            }
            else
            {
                SetPreviousSplitLinePosition(e);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left)
            {
                // A left release anywhere ends a drag: the preview is hidden, its position is
                // copied into the real line, and the panes are laid out again inside one layout
                // suspension. A release with no drag in progress does nothing here.
                if (mDraggingSplitLine)
                {
                    mDraggingSplitLine = false;
                    xSplitPre.Visible = ySplitPre.Visible = false;
                    SuspendLayout();
                    SetSplitLinePosition(mSplitMode);
                    SetDisplayScreenPositions(mSplitMode);
                    ResumeLayout();
                }
            }
        }

        /// <summary>
        /// 居中区域
        /// </summary>
        public Rectangle Rcc
        {
            get
            {
                // Square around the crossing point. For a 1-pixel pen with lines at 139,125 it is
                // 1x1 inflated by 6 on every side, giving 13x13 at 133,119.
                Rectangle rect1 = new Rectangle(xSplit.Left, ySplit.Top, (int)mPline.Width, (int)mPline.Width);
                rect1.Inflate(6, 6);
                return rect1;
            }
        }

        /// <summary>
        /// 拖动区域1
        /// </summary>
        public Rectangle Rcx1
        {
            get
            {
                int offset = 3;
                // Band along the horizontal line from its left end to Rcc.Left, 3 pixels taller on
                // each side; with the numbers above it is 133 wide and 7 tall at 0,122.
                Rectangle rect1 = new Rectangle(ySplit.Left, ySplit.Top, this.Rcc.Left, (int)mPline.Width);
                rect1.Inflate(0, offset);
                return rect1;
            }
        }

        /// <summary>
        /// 拖动区域2
        /// </summary>
        public Rectangle Rcx2
        {
            get
            {
                int offset = 3;
                // Continues the band from Rcc.Right to the right edge; at 278 wide it is 132 wide
                // at 146,122.
                Rectangle rect1 = new Rectangle(Rcc.Right, ySplit.Top, Width - Rcc.Right, (int)mPline.Width);
                rect1.Inflate(0, offset);
                return rect1;
            }
        }

        /// <summary>
        /// 拖动区域1
        /// </summary>
        public Rectangle Rcy1
        {
            get
            {
                int offset = 3;
                // Band along the vertical line from xSplit.Top down to Rcc.Top, 3 pixels wider on
                // each side; with the numbers above it is 7 wide and 119 tall at 136,0.
                Rectangle rect1 = new Rectangle(xSplit.Left, xSplit.Top, (int)mPline.Width, Rcc.Top);
                rect1.Inflate(offset, 0);
                return rect1;
            }
        }

        /// <summary>
        /// 拖动区域2
        /// </summary>
        public Rectangle Rcy2
        {
            get
            {
                int offset = 3;
                // Starts at ySplit.Top, inside Rcc, which callers test first. Its height is Height
                // - Rcc.Bottom, so at 250 tall it is 118 tall from y 125 and 7 wide at 136.
                Rectangle rect1 = new Rectangle(xSplit.Left, ySplit.Top, (int)mPline.Width, Height - Rcc.Bottom);
                rect1.Inflate(offset, 0);
                return rect1;
            }
        }

        #endregion

        #region 事件
        /// <summary>
        /// 分屏模式改变后发生
        /// </summary>
        [Category("Custom")]
        [Description("分屏模式改变后发生")]
        public event EventHandler SplitModeChanged;

        /// <summary>
        ///  选中的屏改变后发生
        /// </summary>
        [Category("Custom")]
        [Description("选中的屏改变后发生")]
        public event EventHandler SelectedSplitScreenIndexChanged;
        #endregion

        #region 释放资源
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The filter added in OnLoad would otherwise keep reaching a disposed control.
                Application.RemoveMessageFilter(this);
                if (mPline != null)
                {
                    mPline.Dispose();
                    // The pen is set to null after disposal so a second Dispose call skips it.
                    mPline = null;
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 组件设计器生成的代码
        /// <summary>
        /// Designer-generated setup. The colors, positions, sizes and zero Index values set here
        /// are replaced by InitMember and the layout methods, apart from the split labels' 2-pixel
        /// thickness and the pane labels and colors. Controls added first sit highest in the
        /// z-order, so the split lines are in front of the panes.
        /// </summary>
        private void InitializeComponent()
        {
            this.ySplit = new Label();
            this.xSplit = new Label();
            this.ySplitPre = new Label();
            this.xSplitPre = new Label();
            this.scrn4 = new PanelEx();
            this.scrn3 = new PanelEx();
            this.scrn2 = new PanelEx();
            this.scrn1 = new PanelEx();
            this.SuspendLayout();
            // 
            // ySplit
            // 
            this.ySplit.BackColor = Color.Yellow;
            this.ySplit.Location = new Point(0, 119);
            this.ySplit.Name = "ySplit";
            this.ySplit.Size = new Size(254, 2);
            this.ySplit.TabIndex = 1;
            // 
            // xSplit
            // 
            this.xSplit.BackColor = Color.Yellow;
            this.xSplit.Location = new Point(138, 0);
            this.xSplit.Name = "xSplit";
            this.xSplit.Size = new Size(2, 228);
            this.xSplit.TabIndex = 1;
            // 
            // ySplitPre
            // 
            this.ySplitPre.BackColor = Color.Yellow;
            this.ySplitPre.Location = new Point(0, 234);
            this.ySplitPre.Name = "ySplitPre";
            this.ySplitPre.Size = new Size(254, 2);
            this.ySplitPre.TabIndex = 1;
            // 
            // xSplitPre
            // 
            this.xSplitPre.BackColor = Color.Yellow;
            this.xSplitPre.Location = new Point(260, 0);
            this.xSplitPre.Name = "xSplitPre";
            this.xSplitPre.Size = new Size(2, 228);
            this.xSplitPre.TabIndex = 1;
            // 
            // scrn4
            // 
            this.scrn4.BackColor = Color.Chocolate;
            this.scrn4.BoarderStyle = AnchorStyles.None;
            this.scrn4.Index = 0;
            this.scrn4.LabelLocation = AnchorStyles.Bottom | AnchorStyles.Right;
            this.scrn4.LableText = "④";
            this.scrn4.Location = new Point(146, 131);
            this.scrn4.Name = "scrn4";
            this.scrn4.ShowLabel = true;
            this.scrn4.Size = new Size(102, 97);
            this.scrn4.TabIndex = 0;
            // 
            // scrn3
            // 
            this.scrn3.BackColor = Color.Tomato;
            this.scrn3.BoarderStyle = AnchorStyles.None;
            this.scrn3.Index = 0;
            this.scrn3.LabelLocation = AnchorStyles.Bottom | AnchorStyles.Right;
            this.scrn3.LableText = "③";
            this.scrn3.Location = new Point(29, 131);
            this.scrn3.Name = "scrn3";
            this.scrn3.ShowLabel = true;
            this.scrn3.Size = new Size(102, 97);
            this.scrn3.TabIndex = 0;
            // 
            // scrn2
            // 
            this.scrn2.BackColor = Color.DimGray;
            this.scrn2.BoarderStyle = AnchorStyles.None;
            this.scrn2.Index = 0;
            this.scrn2.LabelLocation = AnchorStyles.Bottom | AnchorStyles.Right;
            this.scrn2.LableText = "②";
            this.scrn2.Location = new Point(146, 19);
            this.scrn2.Name = "scrn2";
            this.scrn2.ShowLabel = true;
            this.scrn2.Size = new Size(102, 97);
            this.scrn2.TabIndex = 0;
            // 
            // scrn1
            // 
            this.scrn1.BackColor = Color.DarkRed;
            this.scrn1.BoarderStyle = AnchorStyles.None;
            this.scrn1.Index = 0;
            this.scrn1.LabelLocation = AnchorStyles.Bottom | AnchorStyles.Right;
            this.scrn1.LableText = "①";
            this.scrn1.Location = new Point(29, 19);
            this.scrn1.Name = "scrn1";
            this.scrn1.ShowLabel = true;
            this.scrn1.Size = new Size(102, 97);
            this.scrn1.TabIndex = 0;
            // 
            // ScreenPanel
            // 
            this.BackColor = Color.Black;
            this.Controls.Add(this.xSplit);
            this.Controls.Add(this.xSplitPre);
            this.Controls.Add(this.ySplitPre);
            this.Controls.Add(this.ySplit);
            this.Controls.Add(this.scrn4);
            this.Controls.Add(this.scrn3);
            this.Controls.Add(this.scrn2);
            this.Controls.Add(this.scrn1);
            this.Name = "ScreenPanel";
            this.Size = new Size(278, 250);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
