/*
 * An owner-drawn tooltip that paints its own Text in its own Font, not the caption given to
 * SetToolTip. On Popup it measures that text on the tooltip window's Graphics and sizes the tip to
 * fit. On Draw it fills a vertical gradient, draws the border and centres the text on one line.
 * Both handlers read the same txt and font fields, so a change to Text or Font shows on the next
 * popup.
 */
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Reflection;
using System.Windows.Forms;
using System;

namespace zalsaTec.Controls
{
    class ToolTipEx: ToolTip    
    {
        private Font font;
        private string txt ;

        public ToolTipEx()
        {
            // Only this constructor sets the defaults, Arial 10 and "tooltip". The Font
            // constructor leaves txt null until Text is set.
            InitMembers();
            base.UseFading = true;
            base.OwnerDraw = true;
            base.Draw += new DrawToolTipEventHandler(ToolTipEx_Draw);
            base.Popup += new PopupEventHandler(ToolTipEx_Popup);
        }

        public ToolTipEx(Font font)
        {
            base.UseFading = true;
            base.OwnerDraw = true;
            base.Draw += new DrawToolTipEventHandler(ToolTipEx_Draw);
            base.Popup += new PopupEventHandler(ToolTipEx_Popup);
            // The passed font becomes owned by this tooltip and is disposed with it.
            this.font = font;
        }
        #region 构造函数
        private void InitMembers()
        {
            this.font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            txt = "tooltip";
            
        }
        
        #endregion

        #region 析构函数
        protected override void Dispose(bool disposing)
        {
            // The font is disposed whichever constructor or setter supplied it, so a font shared
            // with other controls must not be handed to a tooltip that will be disposed.
            base.Dispose(disposing);
            if (disposing)
            {
                if (this.font != null)
                {
                    font.Dispose();
                    font = null;
                }
            }
        }
        #endregion
        
        #region 公开属性
        /// <summary>
        /// 设置tooltip显示的字体
        /// </summary>
        [Category("Custom"), Description("设置tooltip显示的字体")]
        [DefaultValue(typeof(Font), "Arial, 10, FontStyle.Regular")]
        public Font Font
        {
            get { return this.font; }
            set { this.font = value; }
        }

        /// <summary>
        /// 设置tooltip显示的文字
        /// </summary>
        [Category("Custom"), Description("设置tooltip显示的文字")]
        [DefaultValue("tooltip")]
        public string Text
        { 
            get { return txt; }
            set { this.txt  = value; }
        }
        #endregion

        #region 私有属性
 
        /// <summary>
        /// 通过反射获取的Tooltip内部控件句柄；使用该句柄获取Graphics对象
        /// </summary>
        private IntPtr Handle
        {
            get {
                // The tooltip window handle is read through ToolTip's non-public Handle property.
                // In design mode, or where ToolTip has no such property (Mono), IntPtr.Zero is
                // returned instead, which measures with the screen's Graphics.
                Type t = typeof(ToolTip);
                PropertyInfo pi = t.GetProperty("Handle", BindingFlags.NonPublic | BindingFlags.Instance);
                if (!base.DesignMode && pi != null)
                {
                    IntPtr c = (IntPtr)pi.GetValue(this, null);
                    return c;
                }
                return IntPtr.Zero;
             }
        }

        /// <summary>
        /// 绘制tooltip背景的渐变色
        /// </summary>
        private Color ColorLinear1 { get { return System.Drawing.Color.FromArgb(255, 121, 120, 120); } }
        /// <summary>
        /// These are the two gradient stops, a lighter grey and a darker one.
        /// </summary>
        private Color ColorLinear2 { get { return System.Drawing.Color.FromArgb(255, 47, 39, 37); } }
        #endregion

        #region 事件设置
        /// <summary>
        /// 该方法用户控制Tooltip显示的大小
        /// </summary>
        void ToolTipEx_Popup(object sender, PopupEventArgs e)
        {
            using (Graphics graphics = Graphics.FromHwnd(this.Handle))
            {
                SizeF sizeF = graphics.MeasureString(this.txt, this.font);
                // ToSize truncates, then 6 pixels are added to each dimension: a 57.8 x 15.4
                // measurement gives a 63 x 21 tip.
                Size size = sizeF.ToSize();
                size += new Size(6, 6);
                e.ToolTipSize = size;
            }
        }

        //该方法用于绘制Tooltip
        void ToolTipEx_Draw(object sender, DrawToolTipEventArgs e)
        {
            // An angle of -90 degrees runs the gradient vertically across the bounds.
            using (LinearGradientBrush linearGradientBrush = new LinearGradientBrush(e.Bounds, this.ColorLinear1, this.ColorLinear2, -90f))
            {
                // Focus 0.5 with scale 1 puts ColorLinear2 at the vertical middle and fades to
                // ColorLinear1 at both the top and bottom edges.
                linearGradientBrush.SetBlendTriangularShape(0.5f, 1f);
                e.Graphics.FillRectangle(linearGradientBrush, e.Bounds);
            }
            e.DrawBorder();
            // NoWrap keeps the text on one line, matching the unbounded measurement used in Popup.
            using (StringFormat stringFormat = new StringFormat(StringFormatFlags.NoWrap))
            {
                stringFormat.Alignment = StringAlignment.Center;
                stringFormat.LineAlignment = StringAlignment.Center;
                stringFormat.FormatFlags = StringFormatFlags.NoWrap;
                // The text colour comes from the tooltip's ForeColor, while the background colours
                // are fixed.
                using (Brush brush = new SolidBrush(ForeColor))
                {
                    e.Graphics.DrawString(this.txt, this.font, brush, e.Bounds, stringFormat);
                }
            }
        }

        #endregion
    }
}
