/*
 * Resolves, stores and applies the app's culture: a locale is taken from saved user preferences,
 * else the device, else en-US, checked against the supported-culture service, turned into a
 * CultureInfo and applied to the thread. The result is cached in _currentCulturePreference, which
 * the constructor fills through GetCulturePreference, and reads return that cache until
 * SetCulturePreference replaces it. SetCulturePreference also saves the language and country codes
 * and broadcasts the new CultureInfo on the main thread. Platform subclasses supply the device
 * locale, the valid cultures and how the thread culture is set.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Domain.Models.Culture;
using Elmedex.ConEx.Services.Messaging;
using Elmedex.ConEx.Services.Persistence;
using Xamarin.Forms;

namespace Elmedex.ConEx.Services.Culture
{
    public abstract class BaseCultureService : ICultureService
    {
        protected CulturePreference _currentCulturePreference;
        private readonly IUserPreferenceService _preferenceService;
        private readonly ISupportedCultureService _supportedCultureService;

        public abstract Locale GetDeviceLocale();
        public abstract string GetDeviceLanguage();
        public abstract string GetDeviceCountry();
        protected abstract IEnumerable<CultureInfo> GetAllValidCultures();
        protected abstract void SetThreadCultureInfo(CultureInfo cultureInfo);

        protected BaseCultureService(IUserPreferenceService preferenceService, ISupportedCultureService supportedCultureService)
        {
            _preferenceService = preferenceService;
            _supportedCultureService = supportedCultureService;

            // This runs from the base constructor, so the subclass overrides GetDeviceLocale and
            // SetThreadCultureInfo are called before the subclass constructor body and must not
            // rely on fields it assigns.
            GetCulturePreference();
        }

        public void SetCulturePreference(Locale locale)
        {
            if (locale == null)
            {
                return;
            }

            // Load the default supported culture If current isn't supported
            var supportedCulture = _supportedCultureService.GetSupportedCultureOrDefault(locale, true);
            // The supported country code is compared with the lower-cased input, so en-US against
            // a supported en/us keeps the locale as given; any difference swaps in the supported
            // codes.
            if (supportedCulture.LanguageCode != locale.LanguageCode || supportedCulture.CountryCode != locale.CountryCode.ToLowerInvariant())
            {
                locale = new Locale(supportedCulture.LanguageCode, supportedCulture.CountryCode);
            }

            if (supportedCulture != null)
            {
                _currentCulturePreference = new CulturePreference(locale, GetCultureInfo(locale));
                // The locale's own codes are saved, so a kept locale stores its country code in
                // its original case.
                _preferenceService.SetUserPreference(UserPreferenceType.SelectedLanguageCode, locale.LanguageCode);
                _preferenceService.SetUserPreference(UserPreferenceType.SelectedCountryCode, locale.CountryCode);
                SetThreadCultureInfo(_currentCulturePreference.CultureInfo);
                // Exceptions from queuing the broadcast are swallowed; the preference is already
                // cached, saved and applied by this point.
                try
                {
                    SendCurrentCultureChanged();
                }
                catch (Exception)
                {
                    //do nothing
                }
            }
        }

        public CulturePreference GetCulturePreference()
        {
            // Only the first call does the lookup; later calls return the cache even if stored
            // preferences change.
            if (_currentCulturePreference == null)
            {
                var languagePreference = _preferenceService.GetByUserPreferenceType(UserPreferenceType.SelectedLanguageCode);
                var countryPreference = _preferenceService.GetByUserPreferenceType(UserPreferenceType.SelectedCountryCode);
                Locale locale;
                // Stored preferences are used only when both language and country are present;
                // either missing falls through to the device locale.
                if (languagePreference?.Value != null && countryPreference?.Value != null)
                {
                    locale = new Locale(languagePreference.Value, countryPreference.Value);
                }
                else
                {
                    locale = GetDeviceLocale() ??
                             new Locale("en", "US"); // Default to US English if device locale could not be resolved
                }

                // A null result resets to en-US; otherwise the same lower-case country comparison
                // as in SetCulturePreference decides whether to adopt the supported codes.
                var supportedCulture = _supportedCultureService.GetSupportedCultureOrDefault(locale, false);

                // reset to "en-US" if the country preference isn't supported
                if (supportedCulture == null)
                {
                    locale = new Locale("en", "US");
                }
                // reset to orginal supported cutlure if current isn't supported 
                else if (supportedCulture.LanguageCode != locale.LanguageCode || supportedCulture.CountryCode != locale.CountryCode.ToLowerInvariant())
                {
                    locale = new Locale(supportedCulture.LanguageCode, supportedCulture.CountryCode);
                }

                // Unlike SetCulturePreference, nothing is saved or broadcast here; only the cache
                // and the thread culture are set.
                _currentCulturePreference = new CulturePreference(locale, GetCultureInfo(locale));
                SetThreadCultureInfo(_currentCulturePreference.CultureInfo);
            }

            return _currentCulturePreference;
        }

        /// <summary>
        /// Falls back from the cached preference to the stored one to the device language; a stored
        /// entry whose value is null is returned as null rather than falling through.
        /// </summary>
        public string GetLanguagePreference()
        {
            if (_currentCulturePreference != null)
            {
                return _currentCulturePreference.Locale.LanguageCode;
            }

            var languagePreference = _preferenceService.GetByUserPreferenceType(UserPreferenceType.SelectedLanguageCode);
            if (languagePreference != null)
            {
                return languagePreference.Value;
            }

            return GetDeviceLanguage();
        }

        public string GetCountryPreference()
        {
            if (_currentCulturePreference != null)
            {
                return _currentCulturePreference.Locale.CountryCode;
            }

            var countryPreference = _preferenceService.GetByUserPreferenceType(UserPreferenceType.SelectedCountryCode);
            if (countryPreference != null)
            {
                return countryPreference.Value;
            }

            return GetDeviceCountry();
        }

        public List<string> GetSupportedLanguagesForCountryPreference()
        {
            var countryCode = GetCountryPreference();
            return _supportedCultureService.GetSupportedLanguagesForCountry(countryCode);
        }

        private void SendCurrentCultureChanged()
        {
            // The closure reads _currentCulturePreference when it runs on the main thread, so a
            // newer preference set before then is the one sent.
            Device.BeginInvokeOnMainThread(() =>
                //added to be sure the message is sent from the main thread
                SafeMessagingCenter.Send<ICultureService, CultureInfo>(this, "CurrentCultureChanged",
                    _currentCulturePreference.CultureInfo));
        }

        private CultureInfo GetCultureInfo(Locale locale)
        {
            try
            {
                // A null locale throws, and so may a name the platform does not recognise; either
                // way an approximate culture is returned instead.
                return new CultureInfo(locale?.Name);
            }
            catch (Exception)
            {
                return GetApproximateCultureInfo(locale);
            }
        }

        private CultureInfo GetApproximateCultureInfo(Locale locale)
        {
            // Try to approximate a region-specific culture such as en-US based on language code
            CultureInfo approximateCulture = null;
            if (!string.IsNullOrEmpty(locale?.Name))
            {
                // Takes the first valid culture whose two-letter language matches, so the
                // subclass's enumeration order decides the region, such as en-GB or en-US for en.
                approximateCulture = GetAllValidCultures().FirstOrDefault(
                    cultureInfo => cultureInfo.TwoLetterISOLanguageName == locale.LanguageCode);
            }

            // Otherwise return a default culture if it's not found
            if (approximateCulture == null)
            {
                approximateCulture = new CultureInfo("en-US");
            }

            return approximateCulture;
        }

        /// <summary>
        /// Case-insensitive through invariant upper-casing; a null argument throws
        /// NullReferenceException.
        /// </summary>
        public bool CompareLanguageCodes(string first, string second)
        {
            return first.ToUpperInvariant() == second.ToUpperInvariant();
        }

        public bool CompareCountryCodes(string first, string second)
        {
            return first.ToUpperInvariant() == second.ToUpperInvariant();
        }
    }
}
