using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace RALNOZA.Utils
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// Reads JSON text; null or empty text reads as default.
        /// </summary>
        public static T ToObject<T>(this string json)
        {
            return string.IsNullOrEmpty(json) ? default : JsonConvert.DeserializeObject<T>(json);
        }

        /// <summary>
        /// Writes compact JSON, leaving null members out unless ignoreNull is false.
        /// </summary>
        public static string ToJson(this object value, bool ignoreNull = true)
        {
            return JsonConvert.SerializeObject(value, new JsonSerializerSettings { NullValueHandling = ignoreNull ? NullValueHandling.Ignore : NullValueHandling.Include });
        }

        /// <summary>
        /// True for null or no items.
        /// </summary>
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> source)
        {
            return source == null || !source.Any();
        }

        /// <inheritdoc cref="IsNullOrEmpty{T}(IEnumerable{T})"/>
        public static bool ArrayIsEmpty<T>(this IEnumerable<T> source)
        {
            return source.IsNullOrEmpty();
        }
    }
}
