/*
 * Copies app strings for the user's locale from ContentStack into the local session store when the
 * base ContentUpdateService calls UpdateContentToVersion. Each remote entry is matched to a stored
 * ReplicatedContent record by title, country and language. A matched record gets the new text, and
 * an unmatched entry is saved as a new record. The local version is advanced only after a
 * non-empty fetch has been written.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Models.ContentStack;
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Domain.Models.ContentStack;
using Elmedex.ConEx.Domain.Models.Culture;
using Elmedex.ConEx.Services.ContentStack;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.Atmo.Services.Content
{
    public class AtmoContentUpdateService : ContentUpdateService
    {
        public AtmoContentUpdateService(ICultureService cultureService, ISession session, IContentStackService contentService) : base(cultureService, session, contentService)
        {
        }

        protected override string ShippedContentVersion => "1.0.5";

        protected override async Task UpdateContentToVersion(ContentVersion localVersion, ContentVersionEntry remoteVersion, CulturePreference culturePreference)
        {
            // The "app_strings" content type is queried with the lowercased locale string of the
            // current culture preference.
            var stringEntries = await _contentService.GetEntries<AppStringEntry>("app_strings", culturePreference.Locale.ToString().ToLower(), false);
            // A null or empty result leaves the stored strings and the local version untouched.
            if (stringEntries != null && stringEntries.Any())
            {
                // Every stored record, whatever its locale, is loaded once and then searched in
                // memory for each entry.
                var currentStrings = _session.Query<ReplicatedContent>().ToList();
                foreach (var newEntry in stringEntries)
                {
                    // Matching uses the culture preference's country and language codes, whereas
                    // new records take their codes from the entry's own Locale.
                    var existingRecord = currentStrings.FirstOrDefault(x => x.ContentId == newEntry.Title && x.CountryCode == culturePreference.Locale.CountryCode && x.LanguageCode == culturePreference.Locale.LanguageCode);
                    if (existingRecord != null)
                    {
                        existingRecord.Content = newEntry.Value;
                    }
                    else
                    {
                        var content = new ReplicatedContent
                        {
                            AreaId = newEntry.ScreenId,
                            ContentId = newEntry.Title,
                            CountryCode = newEntry.Locale.CountryCode,
                            LanguageCode = newEntry.Locale.LanguageCode,
                            Content = newEntry.Value
                        };
                        _session.Save(content);
                    }
                }
                // Matched records were changed only in memory, so every loaded record, including
                // those of other locales, is written back here.
                _session.UpdateAll(currentStrings);
                // Runs after all saves and updates, so the version moves forward only once the
                // strings are stored.
                UpdateLocalVersion(localVersion, remoteVersion, culturePreference);
            }
        }
    }
}
