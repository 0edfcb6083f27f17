// Stands in for Xamarin.Essentials.SecureStorage: on a phone the values sit in the platform key
// store; here they sit in secure_storage.json in the stand-in's data folder, readable by this
// machine's user only.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class SecureStorage
    {
        private static readonly JsonFileStore Store = new JsonFileStore("secure_storage.json");

        public static Task<string> GetAsync(string key)
        {
            if (string.IsNullOrWhiteSpace(key))
                throw new ArgumentNullException(nameof(key));

            return Task.FromResult(Store.Get(key));
        }

        public static Task SetAsync(string key, string value)
        {
            if (string.IsNullOrWhiteSpace(key))
                throw new ArgumentNullException(nameof(key));
            if (value == null)
                throw new ArgumentNullException(nameof(value));

            Store.Set(key, value);
            RestrictToUser(Path.Combine(DataFolder.Path, "secure_storage.json"));
            return Task.CompletedTask;
        }

        private static void RestrictToUser(string path)
        {
            if (!OperatingSystem.IsWindows())
            {
                File.SetUnixFileMode(path, UnixFileMode.UserRead | UnixFileMode.UserWrite);
            }
        }
    }
}
