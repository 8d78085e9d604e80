namespace Beaver.Install.Properties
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
                    resourceMan = new global::System.Resources.ResourceManager("Beaver.Install.Properties.Resources", typeof(Resources).Assembly);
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

        internal static System.Drawing.Bitmap hover
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("hover", resourceCulture); }
        }

        internal static System.Drawing.Bitmap normal
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("normal", resourceCulture); }
        }

        internal static System.Drawing.Bitmap cancel_down
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("cancel_down", resourceCulture); }
        }

        internal static System.Drawing.Bitmap cancel_hover
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("cancel_hover", resourceCulture); }
        }

        internal static System.Drawing.Bitmap cancel_normal
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("cancel_normal", resourceCulture); }
        }
    }
}
