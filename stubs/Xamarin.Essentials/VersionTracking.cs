// Stands in for Xamarin.Essentials' VersionTracking: the versions of the app that have run, kept in
// versiontracking.json in the stand-in's data folder. The app's version is the version of the
// program that runs it.
using System.Linq;
using System.Reflection;

namespace Xamarin.Essentials
{
    public static class VersionTracking
    {
        private const string VersionsKey = "versions";
        private static readonly JsonFileStore Store = new JsonFileStore("versiontracking.json");

        static VersionTracking()
        {
            CurrentVersion = (Assembly.GetEntryAssembly()?.GetName().Version ?? new System.Version(1, 0)).ToString();

            var seen = Store.Get(VersionsKey);
            IsFirstLaunchEver = seen == null;
            var versions = (seen ?? string.Empty).Split('|').Where(v => v.Length > 0).ToList();
            if (!versions.Contains(CurrentVersion))
            {
                versions.Add(CurrentVersion);
                Store.Set(VersionsKey, string.Join("|", versions));
            }
        }

        /// <summary>Records this launch; the first use of any member does the same.</summary>
        public static void Track()
        {
        }

        public static string CurrentVersion { get; }

        public static bool IsFirstLaunchEver { get; }
    }
}
