/*
 * Holds culture name constants that pair a language with a country, written as language-COUNTRY.
 */
namespace Elmedex.ConEx.Services.Culture
{
    public static class CultureNames
    {
        public const string ENGLISH_THAILAND = "en-TH";
        public const string THAI_THAILAND = "th-TH";
        public const string ENGLISH_UNITED_STATES = "en-US";
        public const string ENGLISH_CANADA = "en-CA";
    }
}
