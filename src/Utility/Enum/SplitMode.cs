using System;

namespace zalsaTec.Utility.Enum
{
    /// <summary>
    /// 演示模式
    /// </summary>
    public enum SplitMode
    {
        /// <summary>
        /// 单屏
        /// </summary>
        OneScreen = 0,

        /// <summary>
        /// 横竖变化
        /// </summary>
        TwoScreen,

        /// <summary>
        /// 多窗口
        /// </summary>
        FourScreen,

        /// <summary>
        /// 两屏
        /// </summary>
        TwoScreenAdd
    }
}
