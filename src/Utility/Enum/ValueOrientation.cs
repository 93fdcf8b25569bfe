using System;

namespace zalsaTec.Utility.Enum
{
    /// <summary>
    /// 数值指向方式
    /// </summary>
    public enum ValueOrientation
    {
        /// <summary>
        /// 从小到大
        /// </summary>
        MinToMax = 0,

        /// <summary>
        /// 从大到小
        /// </summary>
        MaxToMin = 1
    }
}
