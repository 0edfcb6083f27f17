/*
 * Provides culture preferences from the device culture, with a static CultureOverride that the
 * next GetCulturePreference call applies once and then clears. Only names shaped like "en-US" are
 * parsed. Other device names fall back to English and the US, and a non-matching override is
 * ignored. Changes made through SetCulturePreference are reported to the constructor's callback,
 * but an applied override is not.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Elmedex.ConEx.Domain.Models.Culture;
using Elmedex.ConEx.Services.Culture;

namespace Elmedex.Atmo.Services.Internationalization
{
    public class MockCultureService : ICultureService
    {
        private const string DEFAULT_LANGUAGE_CODE = "en";
        private const string DEFAULT_COUNTRY_CODE = "US";

        /// <summary>
        /// Two lowercase letters, a hyphen, then two uppercase letters; e.g. "es-MX" matches, but
        /// "en-us" and "zh-Hans-CN" do not.
        /// </summary>
        private const string CULTURE_REGEX_PATTERN = "^([a-z]{2})\\-([A-Z]{2})$";

        private CulturePreference _info;
        private readonly Action<CulturePreference> _onCultureChanged;

        /// <summary>
        /// Static, so one override is shared by every instance, and whichever instance reads it
        /// first consumes it.
        /// </summary>
        public static Locale CultureOverride { get; set; }

        public MockCultureService(Action<CulturePreference> onCultureChanged)
        {
            _onCultureChanged = onCultureChanged;

            var deviceLocale = GetDeviceLocale();
            // The preference starts from the device locale, and the callback is not invoked here.
            _info = new CulturePreference(deviceLocale, GetCultureInfo(deviceLocale.Name));
        }

        public void SetCulturePreference(Locale locale)
        {
            _info = new CulturePreference(locale, GetCultureInfo(locale.Name));
            _onCultureChanged(_info);
        }

        public CulturePreference GetCulturePreference()
        {
            // An override that doesn't match the pattern stays set and is tested again on every
            // call, while _info is returned unchanged.
            if (CultureOverride != null)
            {
                var match = Regex.Match(CultureOverride.Name, CULTURE_REGEX_PATTERN);
                if (match.Success)
                {
                    var language = match.Groups[1].Value;
                    var country = match.Groups[2].Value;

                    var locale = new Locale(language, country);
                    // GetCultureInfo runs while CultureOverride is still set, so its fallback can
                    // still use the override's language.
                    _info = new CulturePreference(locale, GetCultureInfo(CultureOverride.Name));
                    CultureOverride = null;
                }
            }

            return _info;
        }


        /// <summary>
        /// Both go through GetCulturePreference, so they also apply and clear a pending override.
        /// </summary>
        public string GetLanguagePreference() => GetCulturePreference().Locale.LanguageCode;
        public string GetCountryPreference() => GetCulturePreference().Locale.CountryCode;

        /// <summary>
        /// Fixed list, whatever the country preference.
        /// </summary>
        public List<string> GetSupportedLanguagesForCountryPreference()
            => new List<string>{DEFAULT_LANGUAGE_CODE,"es"};

        public Locale GetDeviceLocale()
        {
            var match = Regex.Match(CultureInfo.CurrentCulture.Name, CULTURE_REGEX_PATTERN);
            if (match.Success)
            {
                var language = match.Groups[1].Value;
                var country = match.Groups[2].Value;

                return new Locale(language, country);
            }
            return new Locale(DEFAULT_LANGUAGE_CODE, DEFAULT_COUNTRY_CODE);
        }

        public string GetDeviceLanguage()
        {
            var match = Regex.Match(System.Globalization.CultureInfo.CurrentCulture.Name, CULTURE_REGEX_PATTERN);
            if (match.Success)
            {
                return match.Groups[1].Value;
            }
            return DEFAULT_LANGUAGE_CODE;
        }

        public string GetDeviceCountry()
        {
            var match = Regex.Match(CultureInfo.CurrentCulture.Name, CULTURE_REGEX_PATTERN);
            if (match.Success)
            {
                return match.Groups[2].Value;
            }
            return DEFAULT_COUNTRY_CODE;
        }

        /// <summary>
        /// If the platform rejects the name, this falls back to the override's language-only
        /// culture when an override is set, otherwise to the current culture.
        /// </summary>
        private CultureInfo GetCultureInfo(string cultureName)
        {
            try
            {
                return new CultureInfo(cultureName);
            }
            catch
            {
                //accomodate testing with weird regions
                if (CultureOverride != null)
                {
                    var match = Regex.Match(CultureOverride.Name, CULTURE_REGEX_PATTERN);
                    if (match.Success)
                        return new CultureInfo(match.Groups[1].Value);
                }
            }

            return new CultureInfo(CultureInfo.CurrentCulture.Name);
        }

        /// <summary>
        /// Compares case-insensitively by upper-casing both strings; a null argument throws
        /// NullReferenceException.
        /// </summary>
        public bool CompareLanguageCodes(string first, string second)
            => first.ToUpperInvariant() == second.ToUpperInvariant();

        public bool CompareCountryCodes(string first, string second)
            => first.ToUpperInvariant() == second.ToUpperInvariant();
    }
}
