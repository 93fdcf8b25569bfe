/*
 * A horizontal strip of TabButton children that works as a single-choice selector. TabCount
 * creates or disposes buttons at the end of Controls, and ResizeTabButton lays them side by side
 * in equal widths; Text and Font are passed down to the buttons. A left click on an unselected
 * button makes it select itself and deselect its siblings, then OnTabButtonMouseClick records the
 * index and raises SelectedIndexChanged. Every member casts Controls entries to TabButton and
 * treats their order as tab order.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace zalsaTec.Controls
{
    [DefaultEvent("SelectedIndexChanged")]
    internal partial class TabBar : Control
    {
        #region 构造函数
        /// <summary>
        /// 初始化设置控件的属性值
        /// </summary>
        public TabBar()
        {

            InitializeComponent();

            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // InitializeComponent adds no children, so when InitMembers sets TabCount = 2 the
            // setter sees Controls.Count 0 and creates two buttons.
            InitMembers();
        }

        private void InitMembers()
        {
            // -1 means no tab is selected; at start no button is marked selected.
            mSelectedIndex = -1;
            TabCount = 2;
        }
        #endregion
        #region 属性
        /// <summary>
        /// 设置控件的标题文字
        /// </summary>
         [Category("Custom"), Description("设置控件显示的的文字，通过英文逗号分割")]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                // Splits on '|' and gives items to buttons in order. An empty item leaves that
                // button's text unchanged, and extra items are ignored. Example with three tabs:
                // "A||C" gives A, unchanged, C, while "A|B" leaves the third button as it was.
                string[] items = value.Split('|');
                int n = 0;
                for (int i = 0; i < mTabCount; i++)
                {
                    if (n >= items.Length)
                        return;
                    if (!string.IsNullOrEmpty(items[n]))
                    {
                        (this.Controls[i] as TabButton).Text = items[n];
                    }
                    n++;
                }
            }
        }

        /// <summary>
        /// 设置文字的字体
        /// </summary>
         [Category("Custom"), Description("设置控件的文字字体")]
        public override System.Drawing.Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                for (int i = 0; i < mTabCount; i++)
                    (this.Controls[i] as TabButton).Font = Font;
            }
        }

        /// <summary>
        /// 获取或设置当前选中的项的序号
        /// </summary>
         [DefaultValue(-1)]
        [Category("Custom"), Description("当前选中按钮的序号")]
        public int SelectedIndex
        {
            get { return mSelectedIndex; }
            set
            {
                if (mSelectedIndex != value)
                {
                    mSelectedIndex = value;
                    // Only the button at the new index is touched, and setting its Selected makes
                    // it deselect its siblings. An index outside 0..TabCount-1, such as -1, marks
                    // no button and leaves the buttons as they are, but the field and the event
                    // still change.
                    for (int i = 0; i < mTabCount; i++)
                    {
                        if (i == value)
                            (this.Controls[i] as TabButton).Selected = true;
                    }

                    if (SelectedIndexChanged != null)
                        SelectedIndexChanged(this, null);
                }
            }
        }
        /// <summary>
        /// 控件关联的选项个数
        /// </summary>
         [DefaultValue(2)]
        [Category("Custom"), Description("按钮个数")]
        public int TabCount
        {
            get { return mTabCount; }
            set
            {
                // The difference is taken against Controls.Count, not mTabCount. Example: going
                // from 2 to 5 adds three buttons at the end, and going from 5 to 3 removes and
                // disposes the last two.
                int changeVal = value - this.Controls.Count;
                if (changeVal == 0)
                    return;

                TabButton tb;
                if (changeVal > 0)
                {
                    for (int i = 0; i < changeVal; i++)
                    {
                        tb = new TabButton();
                        this.Controls.Add(tb);
                        tb.MouseClick += new MouseEventHandler(OnTabButtonMouseClick);
                    }
                }
                else
                {
                    for (int i = 0; i < Math.Abs(changeVal); i++)
                    {
                        tb = this.Controls[this.Controls.Count - 1] as TabButton;
                        this.Controls.Remove(tb);
                        tb.Dispose();
                        tb = null;
                    }
                }
                // Layout uses the new count before mTabCount is updated, so added buttons get
                // their positions immediately.
                ResizeTabButton(value);
                mTabCount = value;
                // A removed tab can no longer be the selected one.
                if (mSelectedIndex >= value) SelectedIndex = -1;
            }
        }
        #endregion

        #region 事件
        [Category("Custom"), Description("控件中的选中按钮改变后发生")]
        public event EventHandler SelectedIndexChanged = null;
        #endregion
        #region 函数

        /// <summary>
        /// 通过窗口大小调整内部子控件属性
        /// </summary>
        /// <param name="count">要调整的Button总数</param>
        private void ResizeTabButton(int count)
        {
            if (count > 0)
            {
                // This is integer division, so any remainder stays empty at the right: a 265-pixel
                // bar with 2 tabs gives two 132-pixel buttons at Left 0 and 132. A count of 0
                // skips layout and avoids dividing by zero.
                int width = this.Width / count;
                int height = this.Height;

                for (int i = 0; i < count; i++)
                {
                    TabButton tb = this.Controls[i] as TabButton;

                    tb.Size = new System.Drawing.Size(width, height);
                    tb.Left = i * width;
                }

            }
        }

        /// <summary>
        /// 当控件被调整大小后，重新调整内部子控件的大小。
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ResizeTabButton(this.mTabCount);
        }

        /// <summary>
        /// 按钮由ResizeTabButton按控件大小排列，因此缩放到字体时不再另行缩放它们。
        /// </summary>
        protected override bool ScaleChildren
        {
            get { return false; }
        }
        /// <summary>
        /// TabButton上的点击事件处理函数
        /// </summary>
        private void OnTabButtonMouseClick(object sender, MouseEventArgs e)
        {
            TabButton tb = sender as TabButton;
            // TabButton raises MouseClick only after a left click has selected it, so Selected is
            // already true for those clicks.
            if (tb.Selected)
            {
                for (int i = 0; i < mTabCount; i++)
                {
                    if ((this.Controls[i] as TabButton) == tb)
                    {
                        if (mSelectedIndex != i)
                        {
                            // The field is set directly rather than through SelectedIndex, because
                            // the button has already drawn its selected state and deselected its
                            // siblings. The event fires only when the index actually changes.
                            mSelectedIndex = i;

                            if (SelectedIndexChanged != null)
                                SelectedIndexChanged(this, null);
                        }
                    }
                }
            }
        }
        #endregion
        #region 数据成员
        /// <summary>
        /// 控件拥有的标题栏的数量。
        /// </summary>
        private int mTabCount;
        
        /// <summary>
        /// 当前处于选中状态的Item的索引值
        /// </summary>
        private int mSelectedIndex;
        #endregion
    }
}
