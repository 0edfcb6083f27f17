/*
 * Declares how the app stores and reads its language and country preference and reads the device's
 * own locale, plus helpers that compare two language codes or two country codes.
 */
namespace Elmedex.ConEx.Services.Culture
{
    using System.Collections.Generic;

    using Domain.Models.Culture;

    public interface ICultureService
    {
        void SetCulturePreference(Locale locale);
        CulturePreference GetCulturePreference();
        string GetLanguagePreference();
        string GetCountryPreference();
        /// <summary>
        /// Returns languages for the stored country preference, not for the device country.
        /// </summary>
        List<string> GetSupportedLanguagesForCountryPreference();
        string GetDeviceLanguage();
        string GetDeviceCountry();
        Locale GetDeviceLocale();
        bool CompareLanguageCodes(string first, string second);
        bool CompareCountryCodes(string first, string second);
    }
}
