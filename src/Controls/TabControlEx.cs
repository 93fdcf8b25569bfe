/*
 * A TabControl that hides its tab strip and shows only the page area, so pages are switched
 * through SelectedTab. The constructor shrinks the tab headers to one pixel in height. ToAutoSize
 * runs again when the handle is created and on every resize, and it clips the control's Region to
 * the first page's bounds. How the background is painted depends on the hosting SynchroForm's
 * BackgroundDrawMode: either the normal back colour or the parent's own painting shown through.
 */
namespace zalsaTec.Controls
{
    using zalsaTec.Utility.Enum;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class TabControlEx : TabControl
    {
       
        public TabControlEx()
        {
            this.Appearance = TabAppearance.FlatButtons;
            // Flat buttons with an item height of one pixel leave the headers almost no space, and
            // the Region set in ToAutoSize cuts off what is left.
            this.ItemSize = new Size(base.ItemSize.Width, 1);
            this.Multiline = true;
            this.Padding = new Point(0, 0);
            this.Margin = new Padding(0, 0, 0, 0);
            this.SetStyles();
        }
        #region Override

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            this.ToAutoSize();
        }

        private void SetStyles()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();

        }

        protected Color BackColor
        {
            get
            {
                return Color.Yellow;
            }
            set
            {
                this.Invalidate();
            }
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.ToAutoSize();
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // If the control is not on a SynchroForm, or the form's mode is neither of the two
            // values, no background is painted at all.
            Forms.SynchroForm pForm = this.FindForm() as Forms.SynchroForm;
            if (pForm != null)
            {
                if (pForm.BackgroundDrawMode == Utility.Enum.BackgroundDrawMode.BackColor)
                {
                    base.OnPaintBackground(pevent);
                }
                else if (pForm.BackgroundDrawMode == Utility.Enum.BackgroundDrawMode.BackgroundImage)
                {
                    this.PaintTransparentBackground(pevent.Graphics, base.ClientRectangle);
                }
            }
        }
        protected void PaintTransparentBackground(Graphics g, Rectangle clipRect)
        {
            if (this.Parent != null)
            {
                // The clip rectangle is moved into the parent's coordinates while the graphics are
                // shifted back by the control's location, so the parent paints exactly the part
                // that lies behind this control. The saved state is restored afterwards so the
                // shift and the smoothing mode do not carry into the control's own painting.
                clipRect.Offset(this.Location);
                PaintEventArgs e = new PaintEventArgs(g, clipRect);
                GraphicsState state = g.Save();
                g.SmoothingMode = SmoothingMode.HighSpeed;
                g.TranslateTransform(-this.Location.X, -this.Location.Y);
                this.InvokePaintBackground(this.Parent, e);
                this.InvokePaint(this.Parent, e);
                g.Restore(state);
            }
        }

        #region Method
       

        private void ToAutoSize()
        {
            if (TabPages.Count > 0)
            {
                // Region uses control coordinates, and a page's Left and Top give its offset
                // inside the control, so everything outside the first page, including the tab
                // strip, is clipped away. With no pages the Region is left unchanged.
                this.Region = new Region(new RectangleF(this.TabPages[0].Left, this.TabPages[0].Top,this.TabPages[0].Width,this.TabPages[0].Height));
                foreach (TabPage tp in this.TabPages)
                {
                    tp.Padding = new Padding(0, 0, 0, 0);
                }
            }
        }
        #region Property

        /// <summary>
        /// Passes straight through to the base property and is declared again so it shows the
        /// Custom category and description in the property grid.
        /// </summary>
        [Category("Custom"),Browsable(true), DefaultValue(typeof(TabPage), "TabPage1"), Description("获取或设置当前显示的页")]
        public new TabPage SelectedTab
        {
            get
            {
                return base.SelectedTab;
            }
            set
            {
                base.SelectedTab = value;
            }
        }
        #endregion
  

        #endregion

      

        #endregion
    }
}
