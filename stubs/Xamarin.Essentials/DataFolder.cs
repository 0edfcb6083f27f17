// Stands in for the phone's app-private storage behind Xamarin.Essentials: the folder on this
// machine where the stand-in keeps its files, and a small JSON key/value file store under it.
// The folder is $ESSENTIALS_DATA_DIR, else <local application data>/xamarin-essentials.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace Xamarin.Essentials
{
    internal static class DataFolder
    {
        public static string Path
        {
            get
            {
                var path = Environment.GetEnvironmentVariable("ESSENTIALS_DATA_DIR");
                if (string.IsNullOrEmpty(path))
                {
                    path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "xamarin-essentials");
                }

                Directory.CreateDirectory(path);
                return path;
            }
        }
    }

    /// <summary>One JSON file of string keys and string values, read and rewritten whole under a lock.</summary>
    internal sealed class JsonFileStore
    {
        private readonly string _fileName;
        private readonly object _lock = new object();

        public JsonFileStore(string fileName)
        {
            _fileName = fileName;
        }

        private string FilePath => System.IO.Path.Combine(DataFolder.Path, _fileName);

        public string Get(string key)
        {
            lock (_lock)
            {
                return Read().TryGetValue(key, out var value) ? value : null;
            }
        }

        public void Set(string key, string value)
        {
            lock (_lock)
            {
                var values = Read();
                values[key] = value;
                Write(values);
            }
        }

        private Dictionary<string, string> Read()
        {
            var path = FilePath;
            if (!File.Exists(path))
            {
                return new Dictionary<string, string>();
            }

            return JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(path))
                   ?? new Dictionary<string, string>();
        }

        private void Write(Dictionary<string, string> values)
        {
            var path = FilePath;
            var temp = path + ".tmp";
            File.WriteAllText(temp, JsonConvert.SerializeObject(values, Formatting.Indented));
            File.Move(temp, path, true);
        }
    }
}
