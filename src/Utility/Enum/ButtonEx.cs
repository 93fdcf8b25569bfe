using System;
using System.Windows.Forms;
using zalsaTec.Utility.Enum;

namespace zalsaTec.Utility.Enum
{
    /// <summary>
    /// None is zero, so an unset HitTest means no hit.
    /// </summary>
    internal enum HitTest
    {
        None = 0,
        Button = 1,
        Splitter = 2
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
