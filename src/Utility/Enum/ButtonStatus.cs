using System;

namespace zalsaTec.Utility.Enum
{
    /// <summary>
    /// 按钮状态的枚举。
    /// </summary>
    public enum ButtonStatus
    {
        /// <summary>
        /// 缺省状态
        /// </summary>
        Default,

        /// <summary>
        /// 选中状态,或单击后按下状态
        /// </summary>
        Selected_Down,

        /// <summary>
        /// 经过状态
        /// </summary>
        Over,

        /// <summary>
        /// 禁用状态
        /// </summary>
        Dsiable
    }
}
