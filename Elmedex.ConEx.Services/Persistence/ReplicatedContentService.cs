/*
 * Serves localized content strings from ReplicatedContent rows. On the first lookup, and again
 * after a CurrentCultureChanged message, Initialize loads every row and keeps those for the
 * preferred locale and those for US English, grouping them by ContentId into two caches. A lookup
 * takes the last preferred-locale row for an id, falls back to the last US English row, and
 * returns empty text when neither exists; the text is URL-decoded and then HTML-decoded.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Xml.Serialization;
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Domain.Models.Culture;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Implementation.Persistence;
using Elmedex.ConEx.Services.Messaging;

namespace Elmedex.ConEx.Services.Persistence
{
    public class ReplicatedContentService : PersistenceService<ReplicatedContent>, IReplicatedContentService
    {
        /// <summary>
        /// The caches and the lock are static, so all instances share one set of cached rows.
        /// </summary>
        private static object _initializationLock = new object();
        private static Dictionary<string, List<ReplicatedContent>> _contentCache = new Dictionary<string, List<ReplicatedContent>>();
        private static Dictionary<string, List<ReplicatedContent>> _defaultCache = new Dictionary<string, List<ReplicatedContent>>();

        /// <summary>
        /// Kept per instance and reset by the culture-change subscription, so the next lookup
        /// rebuilds the caches.
        /// </summary>
        private bool _isInitialized = false;
        private ICultureService _cultureService;

        public ReplicatedContentService(ISession session, ICultureService cultureService) : base(session)
        {
            _cultureService = cultureService;

            SafeMessagingCenter.Subscribe<ICultureService, CultureInfo>(this, "CurrentCultureChanged", (arg1, arg2) => _isInitialized = false);
        }

        /// <summary>
        /// Returns a string for the given content ID.
        /// </summary>
        /// <param name="contentId">The content ID to look up.</param>
        /// <param name="defaultText">The text to return in case the content is not found</param>
        public string GetStringOrDefault(string contentId, string defaultText)
        {
            // GetString returns empty text for a missing id, which this turns into defaultText;
            // content stored as empty text is treated the same way.
            var result = GetString(contentId);
            if (!string.IsNullOrEmpty(result))
                return result;

            return defaultText;
        }

        /// <summary>
        /// Returns a string for the given content ID.
        /// </summary>
        /// <param name="contentId">The content ID to look up.</param>
        public string GetString(string contentId)
        {
            if (string.IsNullOrEmpty(contentId))
            {
                return string.Empty;
            }

            // Once loaded, reads under the lock because another instance may be rebuilding the
            // shared caches; otherwise initialization is checked again under the lock so only one
            // caller rebuilds.
            if (_isInitialized)
            {
                lock (_initializationLock)
                {
                    return GetStringInternal(contentId);
                }
            }

            lock (_initializationLock)
            {
                if (!_isInitialized)
                {
                    Initialize();
                }

                return GetStringInternal(contentId);
            }
        }

        public bool DoesContentExist(string contentId)
        {
            if (string.IsNullOrEmpty(contentId))
            {
                return false;
            }

            lock (_initializationLock)
            {
                if (!_isInitialized)
                {
                    Initialize();
                }

                // Checks the preferred-locale cache and the US English fallback, matching what
                // GetString can return.
                return _contentCache.ContainsKey(contentId) || _defaultCache.ContainsKey(contentId);
            }
        }

        private string GetStringInternal(string contentId, string areaId = null)
        {
            var contentList = _contentCache.ContainsKey(contentId) ? _contentCache[contentId] : null;
            var defaultContentList = _defaultCache.ContainsKey(contentId) ? _defaultCache[contentId] : null;

            // LastOrDefault makes the latest row in GetAll order win when an id has several rows.
            var content = areaId == null ? contentList?.LastOrDefault() : contentList?.LastOrDefault(x => x.AreaId == areaId);
            var defaultContent = areaId == null ? defaultContentList?.LastOrDefault() : defaultContentList?.LastOrDefault(x => x.AreaId == areaId);
            if (content == null)
            {
                return defaultContent == null ? string.Empty : Normalize(defaultContent);
            }

            return Normalize(content);
        }

        private string Normalize(ReplicatedContent content)
        {
            // URL decoding runs first, so %26amp%3B becomes &amp; and then &; a plus sign also
            // becomes a space.
            return WebUtility.HtmlDecode(WebUtility.UrlDecode(content.Content));
        }

        private void Initialize()
        {
            // Clearing first drops the rows of the previous culture before the new set is loaded.
            _contentCache.Clear();
            _defaultCache.Clear();

            var culturePreference = _cultureService.GetCulturePreference();

            // && binds tighter than ||, so a row passes when it matches the preferred country and
            // language, or when it is US English; for example, a fr-CA preference keeps fr-CA and
            // en-US rows and drops fr-FR.
            var replicatedContents = GetAll().Where(x => _cultureService.CompareCountryCodes(x.CountryCode, culturePreference.Locale.CountryCode)
                                                      && _cultureService.CompareLanguageCodes(x.LanguageCode, culturePreference.Locale.LanguageCode)
                                                      || _cultureService.CompareCountryCodes(x.CountryCode, "US")
                                                      && _cultureService.CompareLanguageCodes(x.LanguageCode, "en"));

            foreach (var replicatedContent in replicatedContents)
            {
                // US English rows always go to the default cache, even when US English is the
                // preferred locale; in that case the content cache stays empty and lookups use the
                // fallback.
                if (_cultureService.CompareCountryCodes(replicatedContent.CountryCode, "US") && 
                    _cultureService.CompareLanguageCodes(replicatedContent.LanguageCode, "en"))
                {
                    if (!_defaultCache.ContainsKey(replicatedContent.ContentId))
                    {
                        _defaultCache[replicatedContent.ContentId] = new List<ReplicatedContent>();
                    }

                    _defaultCache[replicatedContent.ContentId].Add(replicatedContent);
                }
                else
                {
                    if (!_contentCache.ContainsKey(replicatedContent.ContentId))
                    {
                        _contentCache[replicatedContent.ContentId] = new List<ReplicatedContent>();
                    }

                    _contentCache[replicatedContent.ContentId].Add(replicatedContent);
                }
            }

            _isInitialized = true;
        }
    }
}
