/*
 * Keys for stored user preferences: culture, language, country, temperature unit and data sharing.
 */
namespace Elmedex.ConEx.Domain.Models
{
    public enum UserPreferenceType
    {
        SelectedCulture,
        SelectedLanguageCode,
        SelectedCountryCode,
        SelectedTemperatureUnit,
        AllowDataSharing
    }
}
