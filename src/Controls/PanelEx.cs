/*
 * A black user control that draws a CadetBlue line along any chosen edges and holds a hidden
 * corner label, by default a yellow 18-point "①". Painting runs through OnPaint into DrawFrame,
 * which reads the edge flags in mBoarderStyle. The label's visibility, text, colour, font and
 * corner are exposed as panel properties that write straight to the label. Selected and ShowLabel
 * share the label colour: red marks a selected panel and yellow an unselected one. The label is
 * raised above the other children whenever a control is added or the panel is clicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace zalsaTec.Controls
{
    [Designer("System.Windows.Forms.Design.ParentControlDesigner,   System.Design ")]
    public partial class PanelEx : UserControl
    {
        public PanelEx()
        {
            InitializeComponent();
            // Transparent back colour support is turned on, and all painting goes through WM_PAINT
            // into a double buffer, so the frame lines redraw without flicker.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // Runs after InitializeComponent, so the panel starts unselected and draws no frame
            // edges until BoarderStyle is set.
            InitMember();
        }
        private void InitMember()
        {
            mBoarderStyle = AnchorStyles.None;
            mSelected = false;
        }

        /// <summary>
        /// Each edge flag is tested on its own, so any combination of edges draws, and None draws
        /// nothing. The right and bottom lines sit at Width-1 and Height-1 because the pixel at
        /// Width or Height lies outside the client area. On the default 216x226 panel the right
        /// edge runs at x=215 from y=0 to y=225.
        /// </summary>
        private void DrawFrame(Graphics g)
        {
            Pen pen = new Pen(Color.CadetBlue);
            if ((mBoarderStyle & AnchorStyles.Left) == AnchorStyles.Left)
            {
                g.DrawLine(pen, 0, 0, 0, this.Height);
            }
            if ((mBoarderStyle & AnchorStyles.Top) == AnchorStyles.Top)
            {
                g.DrawLine(pen, 0, 0, this.Width, 0);
            }
            if ((mBoarderStyle & AnchorStyles.Right) == AnchorStyles.Right)
            {
                g.DrawLine(pen, this.Width - 1, 0, this.Width - 1, this.Height - 1);
            }
            if ((mBoarderStyle & AnchorStyles.Bottom) == AnchorStyles.Bottom)
            {
                g.DrawLine(pen, 0, this.Height - 1, this.Width - 1, this.Height - 1);
            }
            pen.Dispose();
            pen = null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The frame is drawn after the base paint, so its lines lie over the background.
            DrawFrame(e.Graphics);
        }
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // Keeps the label at the top of the z-order, so children added later cannot cover it.
            mLabel1.BringToFront();
        }
         
        

        #region Property

        #region ShowLabel
        [Category("Custom")]
        [Description("获取或设置是否显示序号标签")]
        [DefaultValue(false)]
        public bool ShowLabel
        {
            get
            {
                return mLabel1.Visible;
            }
            set
            {
                // Showing the label always sets it to yellow, even while Selected is true, and it
                // stays yellow until Selected changes. Hiding the label leaves its colour as it
                // is.
                if (value)
                {
                    mLabel1.ForeColor = Color.Yellow;
                }
                mLabel1.Visible = value;

            }
        }
        #endregion
        #region BoarderStyle
        [Category("Custom")]
        [Description("获取或设置绘制边框的边")]
        [DefaultValue(typeof(AnchorStyles), "AnchorStyles.Bottom | AnchorStyles.Right")]
        public AnchorStyles BoarderStyle
        {
            get
            {
                return mBoarderStyle;
            }
            set
            {
                // The panel redraws only when the value really changes, and the new edges appear
                // on the next paint.
                if (mBoarderStyle != value)
                {
                    mBoarderStyle = value;
                    this.Invalidate();
                }
            }
        }
        #endregion
        #region Font

        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                // The label gets a new font with the same family and style but a fixed size of 18
                // points, so changing the panel's font size never changes the label's size.
                value = new Font(value.Name, 18, value.Style);
                // The label's previous font was made for it alone, so it goes with the change.
                Font old = mLabel1.Font;
                mLabel1.Font = value;
                old.Dispose();
            }
        }
        #endregion
        #region LabelLocation
        [Category("Custom")]
        [Description("获取或设置序号标签的显示位置")]
        [DefaultValue(typeof(AnchorStyles), "Bottom, Right")]
        public AnchorStyles LabelLocation
        {
            get
            {
                return mLabel1.Anchor;
            }
            set
            {
                // The position is worked out from the current panel and label sizes. With the
                // default 216x226 panel and 34x24 label, Bottom|Right gives (182, 202). Any value
                // other than the four corner pairs leaves x and y at 0, which is the top-left
                // corner.
                int x = 0;
                int y = 0;
                switch (value)
                {
                    case AnchorStyles.Bottom | AnchorStyles.Right:
                        x = this.Width - mLabel1.Width;
                        y = this.Height - mLabel1.Height;
                        break;
                    case AnchorStyles.Top | AnchorStyles.Left:
                        x = 0;
                        y = 0;
                        break;
                    case AnchorStyles.Top | AnchorStyles.Right:
                        x = this.Width - mLabel1.Width;
                        y = 0;
                        break;
                    case AnchorStyles.Bottom | AnchorStyles.Left:
                        x = 0;
                        y = this.Height - mLabel1.Height;
                        break;
                }
                mLabel1.Location = new Point(x, y);
                // Anchor is set after the label is placed, so later resizes keep it the same
                // distance from the chosen edges.
                mLabel1.Anchor = value;

            }
        }

        #endregion
        #region LableText

        [Category("Custom")]
        [Browsable(true)]
        [Description("获取或设置控件的Text属性，实际是获取或设置标签的Text")]
        [DefaultValue(typeof(AnchorStyles), "①")]
        public String LableText
        {
            get
            {
                return mLabel1.Text;
            }
            set
            {
                mLabel1.Text = value;
            }
        }

        #endregion
        #region ForeColor
        [Category("Custom")]
        [Description("获取或设置控件的ForeColor属性，实际是获取或设置标签的ForeColor")]
        public override Color ForeColor
        {
            get
            {
                return mLabel1.ForeColor;
            }
            set
            {
                // Only the label's colour changes, and the panel's own inherited ForeColor is left
                // alone.
                mLabel1.ForeColor = value;
            }
        }
        #endregion
        #region Selected
        [Category("Custom")]
        [Description("获取或设置控件的ForeColor属性，实际是获取或设置标签的ForeColor")]
        [DefaultValue(false)]
        public bool Selected
        {
            get
            {
                return mSelected;
            }
            set
            {
                // The label is recoloured only when the value changes and only while the label is
                // visible: red when selected, yellow otherwise.
                if (mSelected != value)
                {
                    mSelected = value;
                    if (ShowLabel)
                    {
                        if (value)
                        {
                            mLabel1.ForeColor = Color.Red;
                        }
                        else
                        {
                            mLabel1.ForeColor = Color.Yellow;
                        }
                    }
                }
            }
        }
        #endregion


        public int Index { get; set; }
        #endregion

        #region Method
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Raises the label before normal mouse handling runs, putting it back above any child
            // that had been brought in front of it.
            mLabel1.BringToFront();
            base.OnMouseDown(e);
        }
        #endregion
    }

}
