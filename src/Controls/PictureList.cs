using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace zalsaTec.Controls
{
    internal partial class PictureList : ControlEx
    {
        public PictureList()
        {

            this.InitializeComponent();

            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);

            this.mListImage = new List<Image>();
            // Defaults are four columns, 100×100 px cells, no rows until Columns is set, and -1
            // for no selection.
            this.mColumns = 4;
            this.mRows = 0;
            this.mImgWidth = 100;
            this.mImgHeight = 100;
            this.mImgLeft = 0;
            this.mImgTop = 0;
            this.mSelectedIndex = -1;
        }

        public PictureList(System.Drawing.Image[] image)
            : this()
        {
            // The images are added after this() has created the list.
            this.mListImage.AddRange(image);
        }

        /// <summary>
        /// 删除资源
        /// </summary>
        private void DeleteRes()
        {
            this.mListImage.Clear();
        }

        #region 成员字段

        /// <summary>
        /// 图片列表
        /// </summary>
        private List<Image> mListImage;
        /// <summary>
        /// 图片列表显示列数
        /// </summary>
        private int mColumns;
        /// <summary>
        /// 图片列表显示行数
        /// </summary>
        private int mRows;
        /// <summary>
        /// 图片显示的宽度
        /// </summary>
        private int mImgWidth;
        /// <summary>
        /// 图片显示的高度
        /// </summary>
        private int mImgHeight;
        /// <summary>
        /// 图片显示的横向位置
        /// </summary>
        private int mImgLeft;
        /// <summary>
        /// 图片显示的纵向位置
        /// </summary>
        private int mImgTop;
        /// <summary>
        /// 图片选择项的序号
        /// </summary>
        private int mSelectedIndex;

        #endregion

        /// <summary>
        /// 鼠标单机事件
        /// </summary>
        /// <param name="e">事件参数</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // The hit area is one cell at each cell's origin.
            var rect = new Rectangle(0, 0, mImgWidth, mImgHeight);

            // Every cell of the grid is tested. The last cell containing the pointer wins, and a
            // press outside all cells leaves the index unchanged.
            for (int i = 0; i < mRows; i++)
            {
                for (int j = 0; j < mColumns; j++)
                {
                    rect.X = j * mImgWidth + mImgLeft;
                    rect.Y = i * mImgHeight + mImgTop;
                    if (rect.Contains(this.PointToClient(Control.MousePosition)))
                    {
                        // The index is row-major: row 1, column 2 with 4 columns gives 6. Cells in
                        // a partial last row can give an index past the image count, and
                        // SelectedImage then returns null.
                        this.mSelectedIndex = i * mColumns + j;
                    }
                }
            }

            // Repaints and raises SelectedIndexChanged on every press, even when the index did not
            // change.
            this.Invalidate();

            //发生选择项改变事件
            if (this.SelectedIndexChanged != null)
                this.SelectedIndexChanged(this, null);
        }

        /// <summary>
        /// 鼠标离开事件
        /// </summary>
        /// <param name="e">事件参数</param>
        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// 绘制当前选择框
        /// </summary>
        private void DrawSelectedBorder(Graphics g, int index)
        {
            // -1 means no selection, so nothing is drawn.
            if (index < 0) return;

            var rect = new Rectangle(0, 0, mImgWidth, mImgHeight);

            for (int i = 0; i < mRows; i++)
            {
                for (int j = 0; j < mColumns; j++)
                {
                    rect.X = j * mImgWidth + mImgLeft;
                    rect.Y = i * mImgHeight + mImgTop;
                    if (mSelectedIndex == (i * mColumns + j))
                    {
                        using (var pen = new Pen(Color.Blue, 5f))
                            g.DrawRectangle(pen, rect);
                    }
                }
            }
        }

        /// <summary>
        /// 绘画事件
        /// </summary>
        /// <param name="e">事件参数</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // With no images only the base painting happens, and the selection frame is not drawn
            // either.
            if (this.mListImage.Count <= 0) return;

            // Setting Columns recomputes rows and centring from the current size and image count,
            // so each paint lays out the grid, in the columns set, for resizes and new image lists.
            this.Columns = this.mColumns;
            
            // The grid and frame are composed on an off-screen bitmap the size of the control,
            // then copied in a single draw.
            var bmp = new Bitmap(this.Width, this.Height);
            var g = Graphics.FromImage(bmp);
            
            //绘制图片列表到临时bmp
            int index = 0;
            for (int i = 0; i < mRows; i++)
            {
                for (int j = 0; j < mColumns; j++)
                {
                    // Drawing stops at the image count, so the last row may be partial.
                    if (index >= mListImage.Count) 
                        break;
                    g.DrawImage(mListImage[index++], mImgLeft + j * mImgWidth, mImgTop + i * mImgHeight,
                        mImgWidth, mImgHeight);
                }
            }

            //绘制选择边框
            this.DrawSelectedBorder(g, mSelectedIndex);

            //将临时bmp绘画到指定区域
            e.Graphics.DrawImage(bmp, this.ClientRectangle);
            bmp.Dispose();
            g.Dispose();
        }

        #region 公共属性

        /// <summary>
        /// 设置或获取图片列表
        /// </summary>
        [Category("Custom"), Description("图片列表")]
        public Image[] Images
        {
            set
            {
                if (this.mListImage != null)
                {
                    this.mListImage.Clear();
                    // The list is replaced with a copy of the array, and a null value throws.
                    // Layout is recomputed on the next paint.
                    this.mListImage = new List<Image>(value);
                    this.Invalidate();
                }
            }
            get
            {
                // Returns a copy, so changing the array does not reach the list.
                return this.mListImage.ToArray();
            }
        }

        /// <summary>
        /// 设置或获取图片列表显示列数
        /// </summary>
        [Category("Custom"), Description("图片列表的列数")]
        public int Columns
        {
            get
            {
                return this.mColumns;
            }
            set
            {
                this.mColumns = value;

                //根据当前显示列数，计算行数
                this.mRows = this.mListImage.Count / this.mColumns;
                // Columns must be non-zero. Rows round up: 10 images in 4 columns give 2 full rows
                // plus 1 for the remainder, 3 in total.
                if (this.mListImage.Count % this.mColumns != 0)
                    this.mRows++;

                // Centres the grid, and the offset is negative when the grid is larger than the
                // control. For example, a width of 500 with four 100 px columns gives (500 - 400)
                // / 2 = 50.
                this.mImgLeft = (this.Width - this.mImgWidth * this.mColumns) / 2;
                this.mImgTop = (this.Height - this.mImgHeight * this.mRows) / 2;
            }
        }

        /// <summary>
        /// 设置或获取图片列表选择项的序号
        /// </summary>
        [Category("Custom"), Description("当前选择序号")]
        public int SelectedIndex
        {
            get
            {
                return this.mSelectedIndex;
            }
            set
            {
                // Unlike a mouse press, this raises the event only when the value changes. Any int
                // is accepted, and SelectedImage treats out-of-range values as no image.
                if (this.mSelectedIndex != value)
                {
                    this.mSelectedIndex = value;
                    this.Invalidate();

                    //发生选择项改变事件
                    if (this.SelectedIndexChanged != null)
                        this.SelectedIndexChanged(this, null);
                }
            }
        }

        /// <summary>
        /// 获取列表当前选择的图片
        /// </summary>
        [Category("Custom"), Description("当前选择图片")]
        public Image SelectedImage
        {
            get
            {
                // Null for -1 or any index beyond the list.
                return (this.mSelectedIndex < 0 || this.mSelectedIndex >= this.mListImage.Count) ? null : this.mListImage[this.mSelectedIndex];
            }
        }

        #endregion

        #region 公共事件

        /// <summary>
        /// 选择序号改变发生
        /// </summary>
        [Category("Custom"), Description("选择项序号改变后发生")]
        public event EventHandler SelectedIndexChanged;

        #endregion
    }
}
