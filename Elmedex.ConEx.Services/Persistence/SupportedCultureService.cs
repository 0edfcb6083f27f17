/*
 * Picks a supported culture for a locale using a fixed fallback order, and lists the stored
 * languages and countries. Country codes are compared in lowercase, while language codes are
 * compared as given.
 */
using System.Collections.Generic;
using Elmedex.ConEx.Domain.Models.Culture;
using Elmedex.ConEx.Services.Implementation.Persistence;
using System;
using System.Linq;

namespace Elmedex.ConEx.Services.Persistence
{
    public class SupportedCultureService : PersistenceService<SupportedCulture>, ISupportedCultureService
    {
        public SupportedCultureService(ISession session) : base(session)
        {
        }

        /// <summary>
        /// The order is: exact language and country, then country only or language only depending
        /// on prioritizeCountry, then the other, then en-us, and null if even that is missing.
        /// Example: fr-CA with prioritizeCountry true and no fr/ca row takes the first ca culture,
        /// otherwise the first fr one.
        /// </summary>
        public SupportedCulture GetSupportedCultureOrDefault(Locale locale, bool prioritizeCountry)
        {
            var countryCode = locale.CountryCode.ToLowerInvariant();
            var allCultures = GetAll();
            SupportedCulture foundCulture = allCultures.FirstOrDefault(x => x.CountryCode == countryCode && x.LanguageCode == locale.LanguageCode);

            if (foundCulture == null)
            {
                if (prioritizeCountry)
                {
                    foundCulture = allCultures.FirstOrDefault(x => x.CountryCode == countryCode);
                }
                else
                {
                    foundCulture = allCultures.FirstOrDefault(x => x.LanguageCode == locale.LanguageCode);
                }
            }

            if (foundCulture == null)
            {
                if (prioritizeCountry)
                {
                    foundCulture = allCultures.FirstOrDefault(x => x.LanguageCode == locale.LanguageCode);
                }
                else
                {
                    foundCulture = allCultures.FirstOrDefault(x => x.CountryCode == countryCode);
                }
            }

            if (foundCulture == null)
            {
                countryCode = "US".ToLowerInvariant();
                foundCulture = allCultures.FirstOrDefault(x => x.LanguageCode == "en" && x.CountryCode == countryCode);
            }

            return foundCulture;
        }

        public List<string> GetSupportedLanguagesForCountry(string countryCode)
        {
            // Only the country is lowercased; the returned language codes are as stored.
            countryCode = countryCode.ToLower();
            return GetAll().Where(x => x.CountryCode == countryCode).Select(x => x.LanguageCode).ToList();
        }

        public List<string> GetSupportedCountries()
        {
            // Each country code appears once, even when several languages share it.
            return GetAll().Select(x => x.CountryCode).Distinct().ToList();
        }
    }
}
