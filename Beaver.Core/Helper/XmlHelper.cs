/*
 * Converts objects to and from XML text with XmlSerializer, building a new serializer on every
 * call.
 */
using System.IO;
using System.Xml.Serialization;

namespace Beaver.Core.Helper
{
    /// <summary>
    /// XML 序列化
    /// </summary>
    public static class XmlHelper
    {
        /// <summary>
        /// 由 XML 文本反序列化对象
        /// </summary>
        public static T XmlDeserialize<T>(string xml)
        {
            using (var reader = new StringReader(xml))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }

        /// <summary>
        /// 将对象序列化为 XML 文本
        /// </summary>
        public static string GetObjectToString(object obj)
        {
            using (var writer = new StringWriter())
            {
                // The runtime type is used, so a subclass is written as itself. A null obj throws
                // here. The StringWriter makes the XML declaration say utf-16.
                new XmlSerializer(obj.GetType()).Serialize(writer, obj);
                return writer.ToString();
            }
        }
    }
}
