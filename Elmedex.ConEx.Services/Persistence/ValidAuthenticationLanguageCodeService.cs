/*
 * Maps a country and language pair to a stored authentication language code. It falls back to any
 * entry for the language and then to the first entry overall. It also carries the same preference
 * lookup and upsert as UserPreferenceService. The parameterless overload takes the pair from the
 * current culture preference.
 */
using Elmedex.ConEx.Services.Implementation.Persistence;
using System.Collections.Generic;
using System.Linq;
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Services.Culture;

namespace Elmedex.ConEx.Services.Persistence
{
    public class ValidAuthenticationLanguageCodeService : PersistenceService<ValidAuthenticationLanguageCode>, IValidAuthenticationLanguageCodeService
    {
        readonly ICultureService _cultureService;

        public ValidAuthenticationLanguageCodeService(ISession session, ICultureService cultureService) : base(session)
        {
            _cultureService = cultureService;
        }

        public ValidAuthenticationLanguageCodeService()
        {
        }
        
        public UserPreference GetByUserPreferenceType(UserPreferenceType type)
        {
            return Session.Query<UserPreference>().Where(x => x.UserPreferenceType == type).FirstOrDefault();
        }

        public void SetUserPreference(UserPreferenceType type, string value)
        {
            UserPreference existing = GetByUserPreferenceType(type);
            if (existing != null)
            {
                existing.Value = value;
                Session.Update(existing);
            }
            else
            {
                UserPreference item = new UserPreference
                {
                    UserPreferenceType = type,
                    Value = value
                };
                Session.Save(item);
            }
        }
        
        /// <summary>
        /// Country is lowercased, but language must match exactly. Example: ("US", "es") with rows
        /// es/mx and es/us picks es/us; ("DE", "es") picks es/mx as the first Spanish row, and an
        /// unknown language takes the first row of all.
        /// </summary>
        public string GetValidAuthenticationLanguageCode(string countryCode, string languageCode)
        {
            countryCode = countryCode.ToLowerInvariant();
            string languageCodeToReturn = string.Empty;
            ValidAuthenticationLanguageCode language = null;

            IEnumerable<ValidAuthenticationLanguageCode> languageByLanguageCode = GetAll().Where(x =>
                x.LanguageCode == languageCode);

            if (languageByLanguageCode.Any(x => x.CountryCode == countryCode))
            {
                language = languageByLanguageCode.First(x => x.LanguageCode == languageCode && x.CountryCode == countryCode);
            }
            else if (languageByLanguageCode.Any())
            {
                language = languageByLanguageCode.First();
            }
            else
            {
                language = GetAll().FirstOrDefault();
            }

            // With no stored rows, the result is an empty string.
            if (language != null)
            {
                languageCodeToReturn = language.AuthenticationLanguageCode;
                
            }

            return languageCodeToReturn;
        }

        public string GetValidAuthenticationLanguageCode()
        {
            // Uses the culture service passed to the two-argument constructor.
            var currentPreference = _cultureService.GetCulturePreference();
            return GetValidAuthenticationLanguageCode(currentPreference.Locale.CountryCode,
                currentPreference.Locale.LanguageCode);
        }
    }
}
