/*
 * A palette control that lays a list of colors out in a row-major grid of equal boxes and lets a
 * click pick one. The list starts either from the nonzero-alpha static Color properties sorted by
 * brightness, or from a caller's array. Colors added later with AddCustomColor sit after the first
 * InitColorCount entries and are capped at four. SelectedIndex holds the selection: clicks,
 * SelectedColor and AddCustomColor all set it, and it repaints and raises
 * SelectedColorIndexChanged. The control keeps its size equal to TotalSize, which is derived from
 * columns, rows, box size, border and padding.
 */
using zalsaTec.Utility;
using zalsaTec.Utility.Enum;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;

namespace zalsaTec.Controls
{
    /// <summary>
    /// A color drawing component 
    /// used to select color
    /// </summary>
    [DefaultEvent("SelectedColorIndexChanged")]
    public class ColorTableEx : Control
    {
        /// <summary>
        /// Base colors come first, then up to four custom ones; boxes are drawn in list order, so
        /// reordering the list moves them on screen.
        /// </summary>
        private List<Color> mListColor;
        private int mColumns;
        private Size mSingleBoxSize;
        private ColorSortMode mColorSortMode;
        /// <summary>
        /// Index into mListColor of the highlighted box; SelectedColor reads the list at this
        /// index.
        /// </summary>
        private int mSelectedIndex;

        [Category("Custom"),
        Description("当选中的颜色索引改变时引发"),
        Browsable(true)]
        public event EventHandler SelectedColorIndexChanged;

        #region Constructor
        public ColorTableEx()
        {
            //set default background transparent
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            //to void flicker
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);

            InitMembers();
        }
        private void InitMembers()
        {
            mListColor = new List<Color>();
            mColumns = 0;
            mSingleBoxSize = new Size(12, 12);
            mSelectedIndex = 0;
            mColorSortMode = ColorSortMode.Brightness;

            // Every public static Color-typed property of Color is read by reflection, which
            // yields the named colors.
            PropertyInfo[] colorProperties = typeof(Color).GetProperties(BindingFlags.Public | BindingFlags.Static);
            foreach (PropertyInfo p in colorProperties)
            {
                if (p.PropertyType == typeof(Color))
                {
                    Color c = (Color)p.GetValue(typeof(Color), null);
                    //some default color value is 0.
                    if (c.A == 0)
                        continue;
                    mListColor.Add(c);
                }
            }

            mColumns = 16;
            // Recorded before any custom color is added, so it marks where custom colors begin;
            // the sort below leaves the count unchanged.
            InitColorCount = mListColor.Count;

            // The order matches mColorSortMode set above, so a later switch to Brightness is
            // skipped as already done.
            mListColor.Sort(CompareColorByBrightness);
        }
        public ColorTableEx(Color[] colors)
        {
            //set default background transparent
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            //to void flicker
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
            mSingleBoxSize = new Size(12, 12);

            // Fewer than three colors, or none, give the default table.
            if (colors == null || colors.Length < 3)
            {
                InitMembers();
                return;
            }

            // The list is a copy, so later changes to the caller's array do not reach the table.
            mListColor = new List<Color>(colors);
            mSelectedIndex = 0;

            InitColorCount = mListColor.Count;
            // Half the color count, truncated. Ten colors give 5 columns and 2 rows; seven colors
            // give 3 columns and 3 rows.
            mColumns = (colors.Length / 2);
        }
        #endregion

        #region Properties

        /// <summary>
        /// 颜色表总列数
        /// </summary>
        [Category("Custom"),
        Description("获取或设置颜色表的列总数"),
        DefaultValue(16)]
        public int Columns
        {
            get { return mColumns; }
            set
            {
                if (mColumns != value)
                {
                    mColumns = value;
                    // The rows follow the columns, so the control takes the new table size.
                    Size = TotalSize;
                    Invalidate();
                }
            }
        }

        [Category("Custom"),
        Description("获取或设置当前选中的颜色")]
        [DefaultValue(typeof(Color), "Black")]
        public Color SelectedColor
        {
            get { return mListColor[mSelectedIndex]; }
            set
            {
                Color oldColor = mListColor[mSelectedIndex];
                // A value that IsSameRGBColor matches to the current color, or one not found in
                // the list, leaves the selection as it is.
                if (!oldColor.IsSameRGBColor(value))
                {
                    // The first match wins, so a color listed twice is found at its lower index.
                    int index = this.GetColorIndexFromList(value);
                    if (index < 0) return;
                    SelectedIndex = index;
                }
            }
        }

        [Category("Custom"),
        Description("设置或获取每个颜色矩形框大小:默认12×12 像素"),
        DefaultValue(typeof(Size), "12, 12")]
        public Size SingleBoxSize
        {
            get { return mSingleBoxSize; }
            set { mSingleBoxSize = value; }
        }

        [Category("Custom"),
        Description("获取或设置颜色排序方式"),
        DefaultValue(typeof(ColorSortMode), "Brightness")]
        private ColorSortMode ColorSortMode
        {
            get { return mColorSortMode; }
            set
            {
                // This is reached only for a real change; SetColorSortMode repeats the check for
                // direct callers.
                if (mColorSortMode != value) SetColorSortMode(value);
            }
        }

        [Category("Custom"),
        Description("获取当前颜色表所有颜色")]
        public Color[] Colors
        {
            // A copy, so changes to the returned array leave the table unchanged.
            get { return mListColor.ToArray(); }
        }

        /// <summary>
        /// 初始化颜色表颜色总数
        /// </summary>
        private int InitColorCount { get; set; }
        #endregion

        #region Internal Properties

        private Padding Padding
        {
            get { return new Padding(2, 2, 2, 2); }
        }

        private int BorderWidth
        {
            get { return 1; }
        }

        private int Rows
        {
            get
            {
                // Ceiling division. Twenty colors in 16 columns give 1 full row plus a remainder
                // of 4, so 2 rows.
                int rows = mListColor.Count / mColumns;
                if ((mListColor.Count % mColumns) != 0)
                    rows++;
                return rows;
            }
        }

        /// <summary>
        /// 颜色表大小,包括Padding、Rect、Border
        /// </summary>
        private Size TotalSize
        {
            get
            {
                // With 16 columns and 2 rows of 12-pixel boxes, the size is 16×12 + 2 + 4 = 198
                // wide and 2×12 + 2 + 4 = 30 high.
                int totalWidth = mColumns * SingleBoxSize.Width + BorderWidth * 2 + Padding.Horizontal;
                int totalHeight = Rows * SingleBoxSize.Height + BorderWidth * 2 + Padding.Vertical;
                Size totalSize = new Size(totalWidth, totalHeight);
                return totalSize;
            }
        }

        /// <summary>
        /// 整个颜色表Border矩形区；
        /// 不包括Padding
        /// </summary>
        private Rectangle BorderRect
        {
            // Width and height are one less because DrawRectangle covers width + 1 pixels, so the
            // outline ends on the last column and row inside TotalSize.
            get { return new Rectangle(0, 0, TotalSize.Width - 1, TotalSize.Height - 1); }
        }

        /// <summary>
        /// 获取颜色表Border的颜色
        /// 根据控件背景色获取前景颜色即Border的颜色
        /// </summary>
        private Color BorderColor
        {
            // Derived from the back color through InvertColor and MiddleColor, so the border
            // follows changes to BackColor.
            get { return BackColor.MiddleColor(BackColor.InvertColor()); }
        }

        private int SelectedIndex
        {
            get { return mSelectedIndex; }
            set
            {
                // Equal values return early, so a click on the current box brings neither a
                // repaint nor the event.
                if (mSelectedIndex != value)
                {
                    // The index is stored before the repaint and the event, so both see the new
                    // value. Handlers get null event args and read the new state through
                    // SelectedColor.
                    mSelectedIndex = value;
                    Invalidate();

                    // 引发事件
                    if (SelectedColorIndexChanged != null)
                        SelectedColorIndexChanged(this, null);
                }
            }
        }

        /// <summary>
        /// 被选中颜色的原大小矩形区
        /// </summary>
        private Rectangle SelectedOrigRect
        {
            // Row-major position: index 18 with 16 columns is row 1, column 2, giving left 27 and
            // top 15 for 12-pixel boxes, as GetRectangle places that box.
            get
            {
                int selectedIndex = SelectedIndex;
                int row = selectedIndex / mColumns;
                int column = selectedIndex - row * mColumns;
                Size boxSize = SingleBoxSize;
                int left = column * boxSize.Width + BorderWidth + Padding.Left;
                int top = row * boxSize.Height + BorderWidth + Padding.Top;
                Rectangle origRect = new Rectangle(new Point(left, top), boxSize);
                return origRect;
            }
        }

        /// <summary>
        /// 被选中颜色让人注目的大矩形框
        /// </summary>
        private Rectangle SelectedBulgeRect
        {
            get
            {
                // Growing by 1 pixel on each side makes the highlight 14×14 for 12-pixel boxes,
                // overlapping the edges of neighbouring boxes.
                Rectangle rect = SelectedOrigRect;
                //向外扩大1个像素
                rect.Inflate(1, 1);
                return rect;
            }
        }

        /// <summary>
        /// 鼠标按下时的索引
        /// </summary>
        private int MouseDownIndex
        {
            get
            {
                // Takes the cursor's screen position at the time of the call, not an event
                // location, and converts it to client coordinates.
                Point clientPoint = this.PointToClient(Cursor.Position);
                Padding padding = this.Padding;
                int border = this.BorderWidth;
                Size boxSize = SingleBoxSize;
                // Integer division truncates toward zero, so a point less than one box left of or
                // above the grid still maps to column or row 0.
                int column = (clientPoint.X - padding.Left - border) / boxSize.Width;
                int row = (clientPoint.Y - padding.Top - border) / boxSize.Height;
                int index = row * mColumns + column;
                // A point past the last color, or right of the last column, keeps the current
                // selection, so a click in empty space or the padding changes nothing.
                if (index < 0 || index >= mListColor.Count || column >= mColumns)
                    return mSelectedIndex;
                else
                    return index;
            }
        }
        #endregion

        #region Definition for function invoked in 'OnPaint'
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // 绘制自定义颜色表的组成部分
            DrawBorder(g);
            // Order matters: colors fill the area inside the border, and the selected box is drawn
            // last so its enlarged square lies over its neighbours.
            DrawColors(g);
            DrawSelectedColor(g);
        }
        #endregion

        #region Invoked in OnPaint
        /// <summary>
        /// Draws the border of the color table.
        /// </summary>
        /// <param name="g">The Graphics object to draw with.</param>
        private void DrawBorder(Graphics g)
        {
            using (Pen borderPen = new Pen(BorderColor))
            {
                g.DrawRectangle(borderPen, BorderRect);
            }
        }
        /// <summary>
        /// 绘制默认颜色
        /// Draws the colors in the order they were given.
        /// </summary>
        /// <param name="g">The Graphics object to draw with.</param>
        private void DrawColors(Graphics g)
        {
            int index = 0;
            for (int i = 0; i < Rows; i++)
            {
                for (int j = 0; j < mColumns; j++)
                {
                    // This ends the last, partly filled row; the outer loop then stops because
                    // Rows counts that row as the last.
                    if (index >= mListColor.Count) break;
                    Rectangle colorRect = GetRectangle(i, j);
                    // index advances in step with the grid, so list position n lands at row n /
                    // mColumns, column n % mColumns.
                    using (SolidBrush b = new SolidBrush(mListColor[index++]))
                        g.FillRectangle(b, colorRect);
                }
            }
        }
        /// <summary>
        /// 绘制当前选中颜色
        /// Draws the selected color.
        /// </summary>
        /// <param name="g">The Graphics object to draw with.</param>
        private void DrawSelectedColor(Graphics g)
        {
            Color color = SelectedColor;
            SolidBrush brush = new SolidBrush(color);
            Rectangle rect = SelectedBulgeRect;
            g.FillRectangle(brush, rect);
            //draw dashed rect
            Pen pen = new Pen(color.InvertColor());
            pen.DashStyle = DashStyle.Dot;
            g.DrawRectangle(pen, rect);
            pen.Dispose();
            pen = null;

            brush.Dispose();
            brush = null;
        }
        #endregion

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Focus is taken first, and the focus handlers below repaint on both gain and loss.
            Focus();
            // A click inside the already selected box changes nothing.
            if (SelectedOrigRect.Contains(e.Location)) return;
            //only change selected index when mouse down
            this.SelectedIndex = MouseDownIndex;
        }

        #region Event Handler

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }
        protected override void OnResize(EventArgs e)
        {
            // Any resize is replaced by TotalSize, so the control's size follows columns, rows and
            // box size; the base handler then sees the corrected size.
            Size = TotalSize;
            base.OnResize(e);
        }
        #endregion

        #region Color Functions
        /// <summary>
        /// 从颜色表中获取指定颜色的索引
        /// </summary>
        /// <param name="c">想要查找的颜色</param>
        /// <returns>成功返回 >= 0,失败返回 -1</returns>
        private int GetColorIndexFromList(Color c)
        {
            // A linear scan that returns the first match, or -1 when there is none; SelectedColor
            // uses -1 to leave the selection alone.
            int ret = -1;

            for (int i = 0; i < mListColor.Count; ++i)
            {
                if (mListColor[i].IsSameRGBColor(c))
                {
                    ret = i;
                    break;
                }
            }
            return ret;
        }
        #region Sort Color
        
        private int CompareColorByBrightness(Color c1,Color c2)
        {
            // GetBrightness is the HSL lightness from 0 to 1, so this sort runs from dark to
            // light.
            float v1 = c1.GetBrightness();
            float v2 = c2.GetBrightness();
            if (v1 < v2) { return -1; }
            else if (v1 > v2) { return 1; }
            else { return 0; }
        }

        private int CompareColorByValue(Color c1, Color c2)
        {
            // Packs R, G and B into one 24-bit number, ignoring alpha, and sorts it descending.
            // For example, (1,0,0) packs to 65536 and (0,255,255) to 65535, so the first comes
            // before the second.
            int v1 = (c1.R << 16) | (c1.G << 8) | (c1.B);
            int v2 = (c2.R << 16) | (c2.G << 8) | (c2.B);
            if (v1 > v2) { return -1; }
            else if (v1 < v2) { return 1; }
            else { return 0; }
        }

        private int CompareColorByHue(Color c1, Color c2)
        {
            // GetHue gives degrees from 0 to 360, sorted ascending, so reds near 0 come first;
            // grays have hue 0 and sort with them.
            float v1 = c1.GetHue();
            float v2 = c2.GetHue();
            if (v1 < v2) { return -1; }
            else if (v1 > v2) { return 1; }
            else { return 0; }
        }        
        
        /// <summary>
        /// 设置颜色排序模式
        /// </summary>
        /// <param name="mode">排序模式</param>
        private void SetColorSortMode(ColorSortMode mode)
        {
            // The list is reordered in place while mSelectedIndex is kept, so the highlight stays
            // at the same grid position. List.Sort is not stable, so colors that compare equal can
            // come out in any order.
            if (mode == mColorSortMode) return;

            if (mode == ColorSortMode.Value)
                mListColor.Sort(this.CompareColorByValue);
            else if (mode == ColorSortMode.Brightness)
                mListColor.Sort(this.CompareColorByBrightness);
            else if (mode == ColorSortMode.Hue)
                mListColor.Sort(this.CompareColorByHue);
            mColorSortMode = mode;
            this.Invalidate();
        }
        #endregion
        #endregion

        #region Color Function used for Public

        /// <summary>
        /// 判断指定颜色是否在颜色表中存在
        /// </summary>
        /// <param name="c">指定的颜色</param>
        /// <returns>如果存在返回True</returns>
        public bool ColorExist(Color c)
        {
            // Unlike the other lookups, this compares alpha as well as R, G and B, and it searches
            // base and custom colors alike.
            foreach (Color temp in mListColor)
                if (temp.A == c.A && temp.R == c.R &&
                    temp.G == c.G && temp.B == c.B)
                    return true;
            return false;
        }

        /// <summary>
        /// 检测指定颜色是否存在于自定义颜色集
        /// </summary>
        /// <param name="c">想要检查的颜色</param>
        /// <returns>如果存在返回True,否则返回FALSE</returns>
        public bool ColorExsitsUserColors(Color c)
        {
            // Only the range after the base colors is searched, so a base color counts as absent
            // here.
            int start = InitColorCount;
            int end = mListColor.Count;

            for (int i = start; i < end; ++i)
            {
                if (mListColor[i].IsSameRGBColor(c))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 添加自定义颜色（当自定义颜色达到4种时，会自动删除第一次加入的颜色）
        /// </summary>
        /// <param name="color">自定义颜色值</param>
        public void AddCustomColor(Color color)
        {
            // This starts as the end of the list, which is where the new color is inserted.
            int index = mListColor.Count;

            //if color existence custom color
            if (ColorExsitsUserColors(color))
                return;

            //if custom color current >=  4 then remove first of custom color
            if (index >= InitColorCount + 4)
            {
                mListColor.RemoveAt(InitColorCount);
                // The new color goes last, so the oldest one is always first to go.
                index--;
            }
            mListColor.Insert(index, color);
            // The new color becomes the selection, which repaints and raises
            // SelectedColorIndexChanged.
            SelectedIndex = index;
        }

        /// <summary>
        /// 得到指定索引对应的颜色表的矩形区
        /// </summary>
        /// <param name="row">指定的行索引</param>
        /// <param name="column">指定的列索引</param>
        /// <returns>返回颜色表指定行列的矩形区；不包括Padding和Border</returns>
        private Rectangle GetRectangle(int row, int column)
        {
            Size boxSize = SingleBoxSize;
            // Uses the same arithmetic as SelectedOrigRect, which keeps the highlight over the box
            // that DrawColors fills.
            int x = column * boxSize.Width + BorderWidth + Padding.Left;
            int y = row * boxSize.Height + BorderWidth + Padding.Top;
            return new Rectangle(new Point(x, y), boxSize);
        }
        #endregion
    }
}
