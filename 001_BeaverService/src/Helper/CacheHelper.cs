using System.Configuration;

namespace Beaver.Service.Helper
{
    /// <summary>
    /// 全局缓存：接口地址与登录令牌
    /// </summary>
    public class CacheHelper
    {
        /// <summary>
        /// 共享实例
        /// </summary>
        public static CacheHelper Instance { get; } = new CacheHelper();

        /// <summary>
        /// 平台接口地址，初值取自运行程序配置的 appSettings 键 ClientApiUrl
        /// </summary>
        public string ClientApiUrl { get; set; } = ConfigurationManager.AppSettings["ClientApiUrl"];

        /// <summary>
        /// 登录或切换租户后得到的令牌
        /// </summary>
        public string Token { get; set; }
    }
}
