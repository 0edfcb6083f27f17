/*
 * Holds lowercase language code constants; Indonesian is listed under two codes, so both are kept.
 */
namespace Elmedex.ConEx.Services.Culture
{
    public static class LanguageCodes
    {
        public const string ENGLISH = "en";
        public const string INDONESIAN = "id";
        public const string INDONESIAN_ALT = "in";
        public const string JAPAN = "ja";
    }
}
