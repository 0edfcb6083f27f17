/*
 * Newtonsoft.Json helpers that turn a token into a string-keyed dictionary and read a typed value
 * from a JObject without throwing when the key is absent.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
namespace Elmedex.Atmo.Services.Helpers
{
    public static class JsonExtensions
    {
        public static Dictionary<string, object> ToDictionary(this JToken token)
        {
            return token.ToObject<Dictionary<string, object>>();
        }

        public static bool TryGetProperty<T>(this JObject jObj, string key, out T value)
        {
            // SelectToken takes a JSON path, so a key such as "a.b" reaches a nested value.
            var token = jObj.SelectToken(key);
            if (token == null)
            {
                value = default(T);
                return false;
            }

            value = token.ToObject<T>();
            return true;
        }
    }
}
