using System.Collections.Generic;

namespace Beaver.Core.Model
{
    /// <summary>
    /// 更新文件清单，即服务器上的 ClentFile.xml
    /// </summary>
    public class ClentFile
    {
        /// <summary>
        /// 要更新的文件
        /// </summary>
        public List<ClentFileItem> Files { get; set; }
    }

    /// <summary>
    /// 清单中的一个文件
    /// </summary>
    public class ClentFileItem
    {
        /// <summary>
        /// 相对更新目录的文件名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 文件大小(字节)
        /// </summary>
        public long Size { get; set; }

        /// <summary>
        /// 文件更新时间
        /// </summary>
        public string UpdateTime { get; set; }
    }
}
