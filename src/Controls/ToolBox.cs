/*
 * A user control that only applies its designer layout and size.
 */
using System.Windows.Forms;

namespace zalsaTec.Controls
{
    internal partial class ToolBox : UserControlEx
    {
        public ToolBox()
        {
            InitializeComponent();
        }
    }
}
