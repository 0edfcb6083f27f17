/*
 * Typed lookup in a string-keyed object dictionary.
 */
using System.Collections.Generic;


namespace Elmedex.ConEx.Domain.Extensions
{
    public static class DictionaryExtensions
    {

        public static bool TryGetProperty<T>(this IDictionary<string, object> dict, string key, out T value)
        {
            object obj;
            if (dict.TryGetValue(key, out obj))
            {
                // A direct cast, so a stored value of another type throws InvalidCastException
                // instead of returning false.
                value = (T)obj;
                return true;
            }
            value = default(T);
            return false;
        }
    }
}
