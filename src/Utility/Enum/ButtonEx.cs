using System;
using System.Windows.Forms;
using zalsaTec.Utility.Enum;

namespace zalsaTec.Utility.Enum
{
    /// <summary>
    /// None is zero, so an unset HistTest means no hit.
    /// </summary>
    internal enum HistTest
    {
        None = 0,
        Button = 1,
        Spliter = 2
    }
}

namespace zalsaTec.Controls
{
    internal enum ButtonType
    {
        Default,
        Minus,
        Plus
    }
}
