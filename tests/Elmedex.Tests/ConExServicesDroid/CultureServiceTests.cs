/*
 * Checks that the culture service reports the language and country of the phone's locale, not the
 * user's saved preferences. Each case sets the device locale, builds the service over two small
 * in-test stores and reads both values. The device locale and the four culture settings are saved
 * first and put back in the finally block, so any change made while the service is built or read
 * does not reach later tests.
 */
using System.Collections.Generic;
using System.Globalization;
using Android.Host;
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Domain.Models.Culture;
using Elmedex.ConEx.Services.Droid.Culture;
using Elmedex.ConEx.Services.Persistence;
using Xunit;

namespace Elmedex.Tests.ConExServicesDroid
{
    /// <summary>
    /// Tests in the Phone collection share one device and its static state, so xUnit runs them one
    /// at a time rather than in parallel.
    /// </summary>
    [Collection("Phone")]
    public class CultureServiceTests
    {
        [Theory]
        [InlineData("en-GB", "en", "GB")]
        [InlineData("id-ID", "id", "ID")]
        public void Reads_the_phone_locale(string phoneCulture, string language, string country)
        {
            var before = (AndroidDevice.Locale, CultureInfo.DefaultThreadCurrentCulture, CultureInfo.DefaultThreadCurrentUICulture, CultureInfo.CurrentCulture, CultureInfo.CurrentUICulture);
            try
            {
                AndroidDevice.Locale = new CultureInfo(phoneCulture);
                var service = new CultureService(new Preferences(), new SupportedCultures());

                Assert.Equal(language, service.GetDeviceLanguage());
                Assert.Equal(country, service.GetDeviceCountry());
            }
            finally
            {
                (AndroidDevice.Locale, CultureInfo.DefaultThreadCurrentCulture, CultureInfo.DefaultThreadCurrentUICulture, CultureInfo.CurrentCulture, CultureInfo.CurrentUICulture) = before;
            }
        }

        sealed class Preferences : Store<UserPreference>, IUserPreferenceService
        {
            /// <summary>
            /// Answers "en" for the selected language and "US" for any other preference type, so a
            /// result of "id" or "GB" can only have come from the device locale.
            /// </summary>
            public UserPreference GetByUserPreferenceType(UserPreferenceType type) =>
                new UserPreference { UserPreferenceType = type, Value = type == UserPreferenceType.SelectedLanguageCode ? "en" : "US" };
            public void SetUserPreference(UserPreferenceType type, string value) { }
        }

        sealed class SupportedCultures : Store<SupportedCulture>, ISupportedCultureService
        {
            public SupportedCulture GetSupportedCultureOrDefault(Locale locale, bool prioritizeCountry) =>
                new SupportedCulture { LanguageCode = locale.LanguageCode, CountryCode = locale.CountryCode.ToLowerInvariant() };
            public List<string> GetSupportedLanguagesForCountry(string countryCode) => new List<string>();
            public List<string> GetSupportedCountries() => new List<string>();
        }
    }
}
