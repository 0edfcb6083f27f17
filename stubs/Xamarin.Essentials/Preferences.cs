// Stands in for Xamarin.Essentials' Preferences: the app's string preferences, kept in
// preferences.json in the stand-in's data folder.
namespace Xamarin.Essentials
{
    public static class Preferences
    {
        private static readonly JsonFileStore Store = new JsonFileStore("preferences.json");

        public static string Get(string key, string defaultValue) => Store.Get(key) ?? defaultValue;

        public static void Set(string key, string value) => Store.Set(key, value);
    }
}
