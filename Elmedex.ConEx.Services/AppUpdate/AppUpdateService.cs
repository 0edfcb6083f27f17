/*
 * Finds the newest released version of an app through the gateway, fetches its notes, and keeps
 * per-user cached copies of the result. GetAvailableAppVersionAsync makes two GET calls in a row:
 * first the release list, then the metadata of the first release already out. The cache methods
 * share QueryCachedVersions, which scopes rows to the context's party id, the app name and the OS.
 * CacheAppVersion either saves a new row or updates the newest row for the same release.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain;
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Domain.Models.AppUpdate;
using Elmedex.ConEx.Services.ApiGateway;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.ConEx.Services.AppUpdate
{
    public class AppUpdateService : IAppUpdateService
    {
        private readonly BaseContext _context;
        private readonly IAppInfoService _appInfoService;
        private readonly IApiGatewayService _gatewayService;
        private readonly ISession _session;

        public AppUpdateService(
            BaseContext context,
            IAppInfoService appInfoService,
            IApiGatewayService gatewayService,
            ISession session)
        {
            _context = context;
            _appInfoService = appInfoService;
            _gatewayService = gatewayService;
            _session = session;
        }

        public async Task<AppVersion> GetAvailableAppVersionAsync(
            string appName,
            string os,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            var currentSoftwareVersion = new SoftwareVersion(_appInfoService.VersionName);

            // GET /firmwarereleases
            var getAppReleasesUrl = GetAppReleases.BuildUrl(appName, os, _context.Cohort);

            // Releases dated after the current UTC time are dropped; a null response flows through
            // ?. as null.
            var firmwareReleases = (await _gatewayService.GetAsync<GetAppReleases.Response>(
                        getAppReleasesUrl,
                        cancellationToken))
                    ?.Where(x => x.FirmwareReleaseDate <= DateTime.UtcNow)
                    .ToList();

            // A null response and an empty filtered list both give null, meaning no version
            // information.
            if (firmwareReleases == null || !firmwareReleases.Any())
            {
                return null;
            }

            // The first remaining entry is taken as the latest, so the gateway's ordering decides
            // the winner; nothing is sorted here.
            var latestVersion = firmwareReleases.First();

            // GET /firmwarereleases/{id}/meta 
            var getAppReleaseMetadataUrl = GetAppReleaseMetadata.BuildUrl(appName, latestVersion.FirmwareReleaseId);

            var firmwareReleaseMetadata =
                    await _gatewayService.GetAsync<GetAppReleaseMetadata.Response>(
                        getAppReleaseMetadataUrl,
                        cancellationToken);

            // Without metadata the urgency is unknown, so the whole result is null rather than
            // partial.
            if (firmwareReleaseMetadata == null)
            {
                return null;
            }

            // Id, version and date come from the release list; only the urgency comes from the
            // metadata.
            return new AppVersion
            {
                Id = latestVersion.FirmwareReleaseId,
                Version = new SoftwareVersion(latestVersion.FirmwareVersion),
                ReleaseDate = latestVersion.FirmwareReleaseDate,
                Urgency = firmwareReleaseMetadata.Urgency
            };
        }

        public async Task<string> GetReleaseNotesAsync(
            string appName,
            long releaseId,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            var releaseNotesUrl = GetAppReleaseNotes.BuildUrl(appName, releaseId);

            var releaseNotesResponse = await _gatewayService.GetAsync<GetAppReleaseNotes.Response>(
                releaseNotesUrl,
                cancellationToken);

            var releaseNotes = releaseNotesResponse?.ReleaseNotes;

            // Missing notes become one empty string, so Join returns "" instead of failing on
            // null.
            if (releaseNotes == null)
            {
                releaseNotes = new[] { string.Empty };
            }

            // Lines are joined with "\n", e.g. ["a","b"] gives "a\nb".
            return string.Join("\n", releaseNotes);
        }

        public CachedAppVersion GetCachedAppVersion(string appName, string os)
        {
            // Returns the most recently refreshed row for this party, app and OS, or null when
            // there is none.
            return QueryCachedVersions(_context.PartyId, appName, os)
                .OrderByDescending(x => x.RefreshDate)
                    .FirstOrDefault();
        }

        public CachedAppVersion CacheAppVersion(
            string appName,
            string os,
            string culture,
            AppVersion version,
            string releaseNotes)
        {
            // Looks for a row for the same release so that caching it again updates it in place;
            // if several match, the newest refresh wins.
            var entity = QueryCachedVersions(_context.PartyId, appName, os)
                .Where(x => x.ReleaseId == version.Id)
                .OrderByDescending(x => x.RefreshDate)
                    .FirstOrDefault();

            if (entity == null)
            {
                // A new row is keyed by party, app and OS; the remaining fields are filled below
                // on both paths.
                entity = new CachedAppVersion
                {
                    PartyId = _context.PartyId,
                    AppName = appName,
                    OS = os
                };
            }

            entity.Culture = culture;
            entity.ReleaseId = version.Id;
            // Uses SoftwareVersion's explicit conversion to string.
            entity.Version = (string)version.Version;
            entity.Urgency = version.Urgency;
            entity.ReleaseDate = version.ReleaseDate;
            entity.ReleaseNotes = releaseNotes;
            // RefreshDate drives the ordering in GetCachedAppVersion, so the row written last is
            // the one returned next.
            entity.RefreshDate = DateTime.UtcNow;

            // An empty Guid marks a row that was never stored, so it is saved; otherwise it is
            // updated. Either way the session's entity is returned.
            if (entity.Id == default(Guid))
            {
                return _session.Save(entity);
            }
            else
            {
                return _session.Update(entity);
            }
        }

        private IQueryable<CachedAppVersion> QueryCachedVersions(string partyId, string appName, string os)
        {
            // Returned as a query so callers can add filters and ordering before it runs against
            // the session.
            return _session.Query<CachedAppVersion>()
                .Where(x => x.PartyId == _context.PartyId)
                .Where(x => x.AppName == appName && x.OS == os);
        }
    }
}
