using System;

namespace zalsaTec.Utility.Enum
{
    /// <summary>
    /// 面板的收缩状态。
    /// </summary>
    public enum CollapseStatus
    {
        /// <summary>
        /// 已收缩。
        /// </summary>
        Collapsed,

        /// <summary>
        /// 已展开。
        /// </summary>
        Expanded
    }
}
