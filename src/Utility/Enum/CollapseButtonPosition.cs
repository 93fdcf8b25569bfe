using System;

namespace zalsaTec.Utility.Enum
{
    /// <summary>
    /// 面板按钮在面板中的位置
    /// </summary>
    public enum CollapseButtonPosition
    {
        /// <summary>
        /// 无隐藏按钮
        /// </summary>
        None,

        /// <summary>
        /// 左边
        /// </summary>
        Left,

        /// <summary>
        /// 右边
        /// </summary>
        Right,

        /// <summary>
        /// 上
        /// </summary>
        Top,

        /// <summary>
        /// 下边
        /// </summary>
        Bottom
    }
}
