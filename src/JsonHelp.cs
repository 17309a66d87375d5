/*
 * Generic wrappers around Newtonsoft.Json's JsonConvert that turn an object into a JSON string and
 * back, passing no settings of their own.
 */
using Newtonsoft.Json;

namespace TorreDex
{
    public static class JsonHelp
    {
        /// <summary>
        /// 对象序列化为JSON字符串
        /// </summary>
        public static string SerializeObject<T>(T obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        /// <summary>
        /// JSON字符串反序列化为对象
        /// </summary>
        public static T DeserializeObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
