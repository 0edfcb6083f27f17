/*
 * Holds analytics value strings, the partner of Keys within the partial Metadata class, ranging
 * from event names to site and connection labels.
 */
namespace Elmedex.Atmo.Domain.Analytics
{
    public static partial class Metadata
    {
        /// <summary>
        /// The format varies from entry to entry: most use snake_case, some use spaces, and
        /// LaunchAppError is upper case, so matching needs the exact text.
        /// </summary>
        public static class Values
        {
            public const string ABOLogin = "abo_login";
            public const string Elmedex = "elmedex";
            public const string BeginEditing = "begin_editing";
            public const string Bluetooth = "bluetooth";
            public const string BluetoothPairingComplete = "bluetooth_pairing_complete";
            public const string BluetoothPairingStart = "bluetooth_pairing_start";
            public const string ClickAction = "click_action";
            public const string DeleteSchedule = "delete_schedule";
            public const string FeedbackProvided = "feedback_provided";
            public const string LaunchAppError = "LAUNCH APP ERROR";
            public const string NotificationReceived = "notification_received";
            public const string OpenedNotification = "opened_notification";
            public const string OutOfDate = "out_of_date";
            public const string ProvisioningStatus = "provisioning_status";
            public const string RegistrationError = "registration_error";
            public const string RegistrationSubmitted = "registration_submitted";
            public const string ResetPrefilter = "reset_prefilter";
            public const string Search = "onsite_search";
            /// <summary>
            /// "app" is the text that appears after the bar in SiteWebPropertyModAtmoConnect.
            /// </summary>
            public const string SiteTypeShortApp = "app";
            public const string SkyApp = "sky app";
            public const string SiteRegionCorporate = "corporate";
            public const string SiteRegionGlobal = "global";
            public const string SiteWebPropertyAtmoConnect = "atmosphere connect";
            /// <summary>
            /// Its text is SiteWebPropertyAtmoConnect followed by " | " and SiteTypeShortApp,
            /// written as one literal instead of being built from them, so editing either of those
            /// leaves this value unchanged.
            /// </summary>
            public const string SiteWebPropertyModAtmoConnect = "atmosphere connect | app";
            public const string UpdateUnitInfo = "update_unit_info";
            /// <summary>
            /// Written with spaces, while OutOfDate uses underscores; each is matched as its own
            /// exact string.
            /// </summary>
            public const string UpToDate = "up to date";
            public const string Wifi = "wifi";
            public const string WifiConnectionStart = "wifi_connection_start";
            public const string WifiOutOfRange = "wifi_out_of_range";
            public const string WifiPairingComplete = "wifi_pairing_complete";
        }
    }
}
