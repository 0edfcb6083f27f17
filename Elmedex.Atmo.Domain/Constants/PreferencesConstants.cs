/*
 * Holds the preferences key that records the app build whose walkthrough was last seen.
 */
namespace Elmedex.Atmo.Domain.Constants
{
    public static class PreferencesConstants
    {
        public const string APP_VERSION_LAST_SEEN_WALKTHROUGH = "build_last_seen_waskthrough";
    }
}
