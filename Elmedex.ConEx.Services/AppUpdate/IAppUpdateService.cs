/*
 * Contract for fetching the newest app version and its release notes for an app and OS, and for
 * reading and storing a cached copy.
 */
using Elmedex.ConEx.Domain.Models.AppUpdate;
using System.Threading;
using System.Threading.Tasks;

namespace Elmedex.ConEx.Services.AppUpdate
{
    public interface IAppUpdateService
    {
        Task<AppVersion> GetAvailableAppVersionAsync(string appName, string os, CancellationToken cancellationToken = default);
        Task<string> GetReleaseNotesAsync(string appName, long id, CancellationToken cancellationToken = default);
        CachedAppVersion GetCachedAppVersion(string appName, string os);
        CachedAppVersion CacheAppVersion(string appName, string os, string culture, AppVersion version, string releaseNotes);
    }
}
