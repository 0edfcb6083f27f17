/*
 * Holds analytics metadata key strings; Metadata is partial, and Values.cs adds the sibling Values
 * class that holds the value strings.
 */
namespace Elmedex.Atmo.Domain.Analytics
{
    public static partial class Metadata
    {
        /// <summary>
        /// Most keys share a prefix before the first underscore, such as app, click, device, event,
        /// page, search, site and visitor, which names the group the key belongs to.
        /// </summary>
        public static class Keys
        {
            /// <summary>
            /// These are const, so their text is compiled into every assembly that reads them;
            /// changing one requires rebuilding those assemblies.
            /// </summary>
            public const string AppDigitalProperty = "app_digitalProperty";
            public const string ClickCategory = "click_category";
            public const string ClickDetail = "click_detail";
            public const string DeviceConnectionType = "device_connectionType";
            public const string DeviceFirmwareVersion = "device_firmwareVersion";
            public const string DeviceHardwareModel = "device_hardwareModel";
            public const string DeviceModelType = "device_modelType";
            public const string DevicePairedDurables = "device_pairedDurables";
            public const string DeviceSerialNumber = "device_serialNumber";
            public const string EventCategory = "event_category";
            public const string EventName = "event_name";
            public const string PageCategory = "page_category";
            public const string PageName = "page_name";
            public const string PerformanceTiming = "performance_timing";
            public const string RecentlyViewed = "recently_viewed";
            public const string SearchKeyword = "search_keyword";
            public const string SearchResults = "search_results";
            public const string SiteCountry = "site_country";
            public const string SiteLanguage = "site_language";
            public const string SitePrefix = "site_prefix";
            public const string SiteRegion = "site_region";
            public const string SiteSubRegion = "site_subRegion";
            public const string SiteType = "site_type";
            public const string SiteTypeShort = "site_type_short";
            public const string SiteWebProperty = "site_webProperty";
            public const string SiteWebPropertyMod = "site_webProperty_mod";
            /// <summary>
            /// This key has a space and no group prefix; its text is the same as
            /// ClickCategories.StartUp.
            /// </summary>
            public const string Startup = "start up";
            public const string VisitorPartyID = "visitor_partyID";
        }
    }
}
