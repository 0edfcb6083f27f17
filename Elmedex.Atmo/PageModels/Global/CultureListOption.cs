/*
 * A culture list row that adds a culture preference and the language and country codes it stands
 * for.
 */
using Elmedex.ConEx.Domain.Models.Culture;

namespace Elmedex.Atmo.PageModels.Global
{
    public class CultureListOption : ListOption
    {
        public CulturePreference CultureInfo { get; set; }

        public string LanguageCode { get; set; }

        public string CountryCode { get; set; }
    }
}
