using System;
using System.Text;

namespace Beaver.Core.Helper
{
    /// <summary>
    /// Base64 编码
    /// </summary>
    public static class Base64Helper
    {
        /// <summary>
        /// 将 UTF-8 文本编码为 Base64
        /// </summary>
        public static string Base64Encode(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        /// <summary>
        /// 将 Base64 解码为 UTF-8 文本
        /// </summary>
        public static string Base64Decode(string base64)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(base64));
        }
    }
}
