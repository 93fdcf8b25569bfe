/*
 * A button whose Text, Font, ForeColor and BackColor setters also pass their values to its own
 * tooltip object, which is turned on while the pointer is over the button and off when it leaves.
 * The tooltip is created in the constructor and kept for the button's life.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace zalsaTec.Controls
{
    [DefaultEvent("Click"), ToolboxBitmap(typeof(Button))]
    public class TipButton : oButton
    {
        //提示信息类 
        private ToolTipEx mTip;

        public TipButton()
            : base()
        {
            //属性在InitMembers方法中初始化 
            InitMembers();
        }

        private void InitMembers()
        {
            //初始化成员 
            mTip = new ToolTipEx();
        }

        private void ReleaseRes()
        {
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            //鼠标悬停事件 
            // Active first: the tooltip decides whether to show while MouseEnter is raised.
            mTip.Active = true;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            //鼠标离开事件 
            base.OnMouseLeave(e);
            // Turned off after the base handler runs, so the tip no longer shows once the pointer
            // is off the button.
            mTip.Active = false;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            //鼠标"移到上面"的时候激发 
            base.OnMouseMove(e);
        }

        [Category("Custom")]
        [Description("改变该控件的Text属性，实际设置的是控件的提示信息")]
        public override string Text
        {
            //重载Text属性 
            get { return base.Text; }
            set
            {
                base.Text = value;
                // The text is both registered as this button's tip and stored as the tooltip's own
                // Text, so setting it here keeps caption and tip the same.
                mTip.SetToolTip(this, value);
                mTip.Text = value;
            }
        }

        [Category("Custom")]
        [Description("改变该控件的Font属性，实际设置的提示信息的Font属性")]
        public override Font Font
        {
            //重载Font属性 
            get { return base.Font; }
            set
            {
                base.Font = value;
                // A reset passes null; the tooltip takes the font the button falls back to.
                mTip.Font = base.Font;
            }
        }

        [Category("Custom")]
        [Description("改变该控件的ForeColor属性，实际设置提示信息的ForeColor属性")]
        public override Color ForeColor
        {
            //重载ForeColor属性 
            get { return base.ForeColor; }
            set
            {
                base.ForeColor = value;
                // The colour goes to the tooltip unchanged; BackColor below does the same for the
                // button and its tip.
                mTip.ForeColor = value;
            }
        }

        [Category("Custom")]
        [Description("改变该控件的BackColor属性，设置控件本身以及的提示信息的BackColor属性")]
        public override Color BackColor
        {
            //重载BackColor属性 
            get { return base.BackColor; }
            set
            {
                base.BackColor = value;
                mTip.BackColor = value;
            }
        }
    }
}
