using System;

namespace zalsaTec.Utility.Enum
{
    /// <summary>
    /// 背景填充图片显示的区域
    /// </summary>
    public enum BackImageRect
    {
        /// <summary>
        /// 窗体整个区域，包括边界、标题栏
        /// </summary>
        WholeRect = 0,

        /// <summary>
        /// 窗体客户端区域，不包含边界、标题栏
        /// </summary>
        ClientRect = 1,

        /// <summary>
        /// 窗体标题栏区域
        /// </summary>
        TitleBarRect = 2
    }

    /// <summary>
    /// 背景绘制命令
    /// </summary>
    public enum BackgroundDrawMode
    {
        /// <summary>
        /// 背景颜色
        /// </summary>
        BackColor = 0,

        /// <summary>
        /// 渐变颜色
        /// </summary>
        LinearGradientColor = 1,

        /// <summary>
        /// 背景图片
        /// </summary>
        BackgroundImage = 2
    }

    /// <summary>
    /// MDI窗口的状态
    /// </summary>
    public enum WindowStage
    {
        /// <summary>
        /// 正常
        /// </summary>
        Normal = 0,

        /// <summary>
        /// 最大化
        /// </summary>
        Maximized,

        /// <summary>
        /// 全屏幕
        /// </summary>
        FullScreen,

        /// <summary>
        /// 最小化
        /// </summary>
        Minimized,

        /// <summary>
        /// 关闭
        /// </summary>
        Close
    }
}
