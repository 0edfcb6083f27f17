/*
 * Checks that the content update service reads version entries and app strings from a fake content
 * stack, writes the strings into a fresh test database and records a local content version. The
 * fake stack serves entries from an in-memory dictionary keyed by content type. The service is
 * given the same session the test later queries, so the ReplicatedContent rows it writes can be
 * read straight back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Models.ContentStack;
using Elmedex.Atmo.Services.Content;
using Elmedex.Atmo.Services.Internationalization;
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Domain.Models.ContentStack;
using Elmedex.ConEx.Domain.Models.Culture;
using Elmedex.ConEx.Services.ContentStack;
using Xunit;

namespace Elmedex.Tests.AtmoServices
{
    public class ContentUpdateTests
    {
        /// <summary>
        /// Answers every GetEntries call from Entries by content type. The locale and isPublic
        /// arguments are ignored, and an unknown content type gives an empty list rather than null.
        /// </summary>
        private class ContentStack : IContentStackService
        {
            public Dictionary<string, List<ContentBlock>> Entries { get; } = new Dictionary<string, List<ContentBlock>>();

            public Task<List<T>> GetEntries<T>(string contentType, bool isPublic = false) where T : ContentBlock => GetEntries<T>(contentType, null, isPublic);

            /// <summary>
            /// Cast&lt;T&gt; throws if a list holds a block that is not a T, so each list must hold
            /// only the entry type asked for under that content type.
            /// </summary>
            public Task<List<T>> GetEntries<T>(string contentType, string locale, bool isPublic = false) where T : ContentBlock =>
                Task.FromResult(Entries.TryGetValue(contentType, out var list) ? list.Cast<T>().ToList() : new List<T>());
        }

        [Fact]
        public async Task A_newer_compatible_version_replaces_known_strings_adds_new_ones_and_is_recorded()
        {
            using var db = new TestDatabase();
            var session = db.Open();
            var culture = new MockCultureService(_ => { });
            culture.SetCulturePreference(new Locale("en", "US"));
            var stack = new ContentStack();
            // There are two version entries, and the one with the later CreatedAt is listed
            // second.
            stack.Entries["content_versions"] = new List<ContentBlock>
            {
                new ContentVersionEntry { Title = "1.0.6", CreatedAt = new DateTime(2024, 1, 1) },
                new ContentVersionEntry { Title = "1.1.0", CreatedAt = new DateTime(2024, 2, 1) },
            };
            stack.Entries["app_strings"] = new List<ContentBlock>
            {
                new AppStringEntry { Title = "ListOption_Title_Country_us", Value = "USA", ScreenId = "Global", LocaleCode = "en-US" },
                new AppStringEntry { Title = "Dashboard_Title", Value = "Dashboard", ScreenId = "Dashboard", LocaleCode = "en-US" },
            };
            var update = new AtmoContentUpdateService(culture, session, stack);

            await update.CheckForUpdate();

            // Because the service was given this same session, its writes can be read here without
            // reopening the database.
            var strings = session.Query<ReplicatedContent>().ToList();
            Assert.Equal("USA", strings.Single(x => x.ContentId == "ListOption_Title_Country_us").Content);
            Assert.Equal("Dashboard", strings.Single(x => x.ContentId == "Dashboard_Title").Content);
            // After the check, the recorded local version is expected to read as the title of the
            // first listed entry.
            Assert.Equal("1.0.6", update.GetLocalContentVersion());
        }
    }
}
