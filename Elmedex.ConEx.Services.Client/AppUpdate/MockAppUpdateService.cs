/*
 * Stands in for the app update service with canned answers steered by static settings, so every
 * instance shares the same switches. GetAvailableAppVersionAsync waits three seconds and reads the
 * running version from the injected app info service. Depending on IsUpToDate, it returns that
 * version unchanged or with its build number raised by one. Release notes come from a static
 * string. The cache methods keep nothing: reading returns null and writing returns an empty
 * record.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Domain.Models.AppUpdate;
using Elmedex.ConEx.Services.AppUpdate;
using Elmedex.ConEx.Services.Helpers;

namespace Elmedex.ConEx.Services.Client.AppUpdate
{
    public class MockAppUpdateService : IAppUpdateService
    {
        private readonly IAppInfoService _appInfoService;

        public MockAppUpdateService(IAppInfoService appInfoService)
        {
            _appInfoService = appInfoService;
        }

        /// <summary>
        /// Static, so a change made anywhere affects every instance; false makes the reported
        /// version newer than the installed one.
        /// </summary>
        public static bool IsUpToDate { get; set; } = true;
        public static Urgency Urgency { get; set; } = Urgency.Minor;
        /// <summary>
        /// Evaluated once when the type is first initialized, so the value stays fixed at ten days
        /// before that moment, not before each call.
        /// </summary>
        public static DateTime ReleaseDate { get; set; } = DateTime.UtcNow.AddDays(-10);
        public static string ReleaseNotes { get; set; } = "This app update includes the ability to register your Sky unit with a single touch!\n\nTake advantage of these new features and various other enhancements!";

        public async Task<AppVersion> GetAvailableAppVersionAsync(string appName, string os, CancellationToken cancellationToken = default(CancellationToken))
        {
            await Task.Delay(TimeSpan.FromMilliseconds(3000));
            
            var currentVersion = new SoftwareVersion(_appInfoService.VersionName);
            // Example: if the current version has Major 2, Minor 4 and Build 7, the string built
            // is "2.4.8"; Major and Minor are carried over unchanged.
            var availableVersion = IsUpToDate ? currentVersion : new SoftwareVersion($"{currentVersion.Major}.{currentVersion.Minor}.{currentVersion.Build+1}");

            return new AppVersion { Id = 1, Version = availableVersion, Urgency = Urgency, ReleaseDate = ReleaseDate };
        }

        public async Task<string> GetReleaseNotesAsync(string appName, long id, CancellationToken cancellationToken = default(CancellationToken))
        {
            return ReleaseNotes;
        }

        public CachedAppVersion GetCachedAppVersion(string appName, string os)
        {
            return null;
        }

        public CachedAppVersion CacheAppVersion(string appName, string os, string culture, AppVersion version, string releaseNotes)
        {
            return new CachedAppVersion();
        }
    }
}
