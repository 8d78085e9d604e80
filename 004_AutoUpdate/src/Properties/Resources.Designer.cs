namespace Beaver.AutoUpdate.Properties
{
    /// <summary>
    /// 强类型资源类，用于查找本地化的字符串等
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// 返回此类使用的缓存的 ResourceManager 实例
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("Beaver.AutoUpdate.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// 重写当前线程的 CurrentUICulture 属性
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap hourglass
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("hourglass", resourceCulture); }
        }

        internal static System.Drawing.Bitmap hourglass_go
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("hourglass_go", resourceCulture); }
        }

        internal static System.Drawing.Bitmap tick
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("tick", resourceCulture); }
        }

        internal static System.Drawing.Bitmap cross
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("cross", resourceCulture); }
        }
    }
}
