using System;

namespace zalsaTec.Utility.Enum
{
    /// <summary>
    /// 面板收缩时填充区域面板。
    /// </summary>
    public enum CollapsePanel
    {
        /// <summary>
        /// 无任何填充面板。
        /// </summary>
        None,

        /// <summary>
        /// 面板1填充。
        /// </summary>
        Panel1,

        /// <summary>
        /// 面板2填充。
        /// </summary>
        Panel2
    }
}
