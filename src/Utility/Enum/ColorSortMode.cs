using System;

namespace zalsaTec.Utility.Enum
{
    /// <summary>
    /// 排列颜色的方式
    /// </summary>
    public enum ColorSortMode
    {
        /// <summary>
        /// 按照颜色值
        /// </summary>
        Value,

        /// <summary>
        /// 按照颜色明亮度
        /// </summary>
        Brightness,

        /// <summary>
        /// 按照颜色色调
        /// </summary>
        Hue
    }
}
