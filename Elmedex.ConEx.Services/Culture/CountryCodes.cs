/*
 * Holds uppercase two-letter country code constants for the countries the app handles, kept in one
 * static class so every caller compares against the same values.
 */
namespace Elmedex.ConEx.Services.Culture
{
    public static class CountryCodes
    {
        public const string CANADA = "CA";
        public const string CHINA = "CN";
        public const string HONG_KONG = "HK";
        public const string INDIA = "IN";
        public const string INDONESIA = "ID";
        public const string JAPAN = "JP";
        public const string SOUTH_KOREA = "KR";
        public const string TAIWAN = "TW";
        public const string THAILAND = "TH";
        public const string UNITED_STATES = "US";
    }
}
