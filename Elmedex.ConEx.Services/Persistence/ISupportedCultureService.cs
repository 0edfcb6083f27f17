/*
 * Extends the entity store for SupportedCulture: find the culture for a locale, with
 * prioritizeCountry choosing whether country is weighed first, and list supported countries and
 * languages.
 */
namespace Elmedex.ConEx.Services.Persistence
{
    using System.Collections.Generic;

    using Domain.Models.Culture;

    public interface ISupportedCultureService : IPersistenceService<SupportedCulture>
    {
        SupportedCulture GetSupportedCultureOrDefault(Locale locale, bool prioritizeCountry);
        List<string> GetSupportedLanguagesForCountry(string countryCode);
        List<string> GetSupportedCountries();
    }
}
