/*
 * Keeps app settings in the Xamarin.Forms application property dictionary and saves it to storage
 * after every change. Reads fall back to a supplied default, and complex values can be read back
 * from JSON strings.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace Elmedex.ConEx.Services.Persistence
{
    public class FormsPropertiesService : IPropertiesService
    {
        public T GetProperty<T>(string key, T defaultValue = default(T))
        {
            object value;
            // The stored value must already be exactly a T; for example, a boxed long read as int
            // fails the is test and yields the default.
            if (Application.Current.Properties.TryGetValue(key, out value) && value is T)
                return (T)value;
            return defaultValue;
        }

        /// <summary>
        /// Expects the entry to be a JSON string; a missing entry, a non-string value or JSON that
        /// fails to deserialize all return the default.
        /// </summary>
        public T GetSerializedProperty<T>(string key, T defaultValue = default(T))
        {
            var jsonRepresentation = GetProperty<string>(key);
            if (jsonRepresentation == null) return defaultValue;

            try
            {
                return JsonConvert.DeserializeObject<T>(jsonRepresentation);
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Stores the value itself, not JSON, so values meant for GetSerializedProperty must be
        /// passed already serialized.
        /// </summary>
        public async Task<T> SetProperty<T>(string key, T value)
        {
            Application.Current.Properties[key] = value;
            await Application.Current.SavePropertiesAsync();
            return value;
        }

        public async Task RemoveProperty(string key)
        {
            Application.Current.Properties.Remove(key);
            await Application.Current.SavePropertiesAsync();
        }

        public async Task RemoveProperties(string[] keys)
        {
            foreach (var key in keys)
                Application.Current.Properties.Remove(key);

            await Application.Current.SavePropertiesAsync();
        }

        public async Task Clear()
        {
            Application.Current.Properties.Clear();
            await Application.Current.SavePropertiesAsync();
        }
    }
}
