namespace zalsaTec.Properties
{
    /// <summary>
    /// 强类型资源类，读取Properties/Resources.resx中的图片。每次读取都返回新的Bitmap。
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        /// <summary>
        /// 返回此类使用的缓存的ResourceManager实例。
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("zalsaTec.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// 查找时使用的区域性。
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        /// 标签按钮默认状态的图片。
        /// </summary>
        internal static global::System.Drawing.Bitmap tabdefault
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("tabdefault", resourceCulture))); }
        }

        /// <summary>
        /// 标签按钮经过或选中状态的图片。
        /// </summary>
        internal static global::System.Drawing.Bitmap tabover
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("tabover", resourceCulture))); }
        }
    }
}
