/*
 * Holds one file's sync state as plain settable properties with no logic, so sizes, counters and
 * their display strings are all assigned independently by callers.
 */
namespace AutoUpdate
{
    public class SynFileInfo
    {
        public int DocId { get; set; }

        public string DocName { get; set; }

        /// <summary>
        /// 已下载的大小 (字节)
        /// </summary>
        public long DownSize { get; set; } = 0;

        public long FileSize { get; set; }

        /// <summary>
        /// Nothing here keeps this text in step with FileSize; whoever changes one must update the
        /// other.
        /// </summary>
        public string FileSizeString { get; set; }

        public System.Drawing.Image Image { get; set; }

        /// <summary>
        /// 同步的大小 (字节)
        /// </summary>
        public long SynSize { get; set; } = 0;

        public long Size { get; set; }

        /// <summary>
        /// 网络同步速度
        /// </summary>
        public string SynSpeed { get; set; }

        /// <summary>
        /// 文档更新时间
        /// </summary>
        public string UpdateTime { get; set; }
    }
}
