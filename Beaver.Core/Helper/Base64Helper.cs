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
    }
}
