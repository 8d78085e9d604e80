/*
 * Carries update settings as plain serializable properties; Application has no default and stays
 * null unless assigned.
 */
using System;

namespace AutoUpdate
{
    [Serializable]
    public class UpdateConfig
    {
        /// <summary>
        /// Starts with a fixed address that any later assignment replaces.
        /// </summary>
        public string ServerUrl
        {
            get;
            set;
        } = @"http://update.example/cad";

        /// <summary>
        /// 文件更新的客户端名称
        /// </summary>
        public string Application { get; set; }

        /// <summary>
        /// 是否仅启动应用程序
        /// </summary>
        public bool QuickLoad { get; set; } = false;
    }
}
