/*
 * Keeps a per-locale content version record in the local session and moves it forward, first from
 * the version shipped with the app and then from remote content version entries. CheckForUpdate
 * makes sure the stored record exists and is at least the shipped version. It then fetches the
 * remote version list for the current locale and picks the newest compatible entry by creation
 * time. Subclasses do the actual content update in UpdateContentToVersion and can call
 * UpdateLocalVersion to record the new version and reapply the culture. ShouldUpdate holds the
 * version comparison rules for both steps.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.Models.ContentStack;
using Elmedex.ConEx.Domain.Models.Culture;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.ConEx.Services.ContentStack
{
    public abstract class ContentUpdateService : IContentUpdateService
    {
        private readonly ICultureService _cultureService;
        protected readonly ISession _session;
        protected readonly IContentStackService _contentService;

        protected ContentUpdateService(ICultureService cultureService, ISession session, IContentStackService contentService)
        {
            _cultureService = cultureService;
            _session = session;
            _contentService = contentService;
        }
        
        public string GetLocalContentVersion()
        {
            CulturePreference selectedCulture = _cultureService.GetCulturePreference();
            
            // Uses the last record matching both language and country codes; with no record the
            // result is an empty string.
            return _session.Query<ContentVersion>()
                .LastOrDefault(x => x.LanguageCode == selectedCulture.Locale.LanguageCode && x.CountryCode == selectedCulture.Locale.CountryCode)?.Version ?? string.Empty;
        }

        public async Task CheckForUpdate()
        {
            CulturePreference culturePreference = _cultureService.GetCulturePreference();
            ContentVersion localVersion = _session.Query<ContentVersion>().LastOrDefault(x => x.LanguageCode == culturePreference.Locale.LanguageCode && x.CountryCode == culturePreference.Locale.CountryCode);

            // First run for this locale: the record starts at the shipped version and is saved
            // before the remote check.
            if (localVersion == null)
            {
                localVersion = new ContentVersion()
                {
                    Version = ShippedContentVersion,
                    LanguageCode = culturePreference.Locale.LanguageCode,
                    CountryCode = culturePreference.Locale.CountryCode
                };
                localVersion = _session.Save(localVersion);
            }
            else if (ShouldUpdate(localVersion.Version, ShippedContentVersion, false))
            {
                // This check runs without the compatibility rule, so any newer shipped version
                // replaces the stored one, even one with a new major part.
                localVersion.Version = ShippedContentVersion;
                _session.Update(localVersion);
            }

            // Remote entries are compared against the local version, which may have just been
            // raised to the shipped one.
            ContentVersionEntry latestCompatibleVersion = await GetLatestCompatibleContentVersion(localVersion, culturePreference);
            if (latestCompatibleVersion != null)
            {
                await UpdateContentToVersion(localVersion, latestCompatibleVersion, culturePreference);
            }
        }
        
        private async Task<ContentVersionEntry> GetLatestCompatibleContentVersion(ContentVersion localVersion, CulturePreference culturePreference)
        {
            System.Collections.Generic.List<ContentVersionEntry> allVersions = await _contentService.GetEntries<ContentVersionEntry>("content_versions", culturePreference.Locale.ToString().ToLower(), false);
            ContentVersionEntry remoteContentVersion = null;

            // Get the latest valid content version
            if (allVersions != null && allVersions.Count > 0)
            {
                foreach(var entry in allVersions)
                {
                    // Keeps the newest CreatedAt among compatible entries only. Incompatible
                    // entries never become the candidate, so list order matters only for equal
                    // timestamps, where the first wins.
                    if (remoteContentVersion == null || entry.CreatedAt > remoteContentVersion.CreatedAt)
                    {
                        // If we have a valid version
                        if (ShouldUpdate(localVersion.Version, entry.Title, true))
                        {
                            remoteContentVersion = entry;
                        }
                    }
                }
            }
            
            return remoteContentVersion;
        }

        protected abstract Task UpdateContentToVersion(ContentVersion localVersion, ContentVersionEntry remoteVersion, CulturePreference culturePreference);

        protected void UpdateLocalVersion(ContentVersion localVersion, ContentVersionEntry remoteVersion, CulturePreference culturePreference)
        {
            // The remote entry's Title is stored as the version string, the same field
            // ShouldUpdate compares.
            localVersion.Version = remoteVersion.Title;
            _session.Update(localVersion);
            _cultureService.SetCulturePreference(culturePreference.Locale);
        }
        
        /// <summary>
        /// Compares dotted numeric versions part by part. Missing or non-numeric parts count as
        /// zero, and equal versions give false.
        /// </summary>
        protected bool ShouldUpdate(string localVersion, string remoteVersion, bool checkCompatability)
        {
            // versions are in the format  major.minor.patch.fix

            string[] localSplit = localVersion.Split('.');
            string[] remoteSplit = remoteVersion.Split('.');

            int maxSize = Math.Max(localSplit.Length, remoteSplit.Length);

            // With checkCompatability, the first differing part must be the third or fourth. Local
            // 1.2.3 against remote 1.2.5 gives true; 1.3.0 breaks out as incompatible, and 1.1.9
            // returns false.
            for (int idx = 0; idx < maxSize; idx++ )
            {
                int localInt = 0;
                if(localSplit.Length > idx)
                {
                    Int32.TryParse(localSplit[idx], out localInt);
                }

                int remoteInt = 0;
                if(remoteSplit.Length > idx)
                {
                    Int32.TryParse(remoteSplit[idx], out remoteInt);
                }

                if(localInt > remoteInt)
                {
                    // remote is older,  do nothing
                    return false;
                }

                if(localInt < remoteInt)
                {
                    if (checkCompatability)
                    {
                        if (idx > 1)
                        {
                            return true;
                        }
                        else
                        {
                            // Not compatible
                            break;
                        }
                    }
                    else
                    {
                        // remote is new, update
                        return true;
                    }
                }
            }
            
            return false;
        }

        protected abstract string ShippedContentVersion { get; }
    }
}
