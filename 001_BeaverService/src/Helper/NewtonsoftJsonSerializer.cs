/*
 * Lets RestSharp write request bodies with Newtonsoft.Json. Serialize hands the object to
 * JsonConvert with default settings, and Default offers one shared instance so callers need not
 * create their own.
 */
using Newtonsoft.Json;
using RestSharp.Serializers;

namespace Beaver.Service.Helper
{
    /// <summary>
    /// 基于 Newtonsoft.Json 的 RestSharp 请求体序列化器
    /// </summary>
    public class NewtonsoftJsonSerializer : ISerializer
    {
        /// <summary>
        /// 默认实例
        /// </summary>
        public static NewtonsoftJsonSerializer Default { get; } = new NewtonsoftJsonSerializer();

        public string ContentType { get; set; } = "application/json";

        public string Serialize(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
    }
}
