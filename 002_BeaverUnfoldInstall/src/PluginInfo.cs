namespace Beaver.Unfold.Install
{
    /// <summary>
    /// 可安装的插件
    /// </summary>
    public class PluginInfo
    {
        /// <summary>
        /// 插件文件名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 插件描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 插件版本
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// 版本目录下存放插件的子目录
        /// </summary>
        public string Directory { get; set; }

        /// <summary>
        /// 列表显示的名称
        /// </summary>
        public string DisplayName => Description + "-" + Version;
    }
}
