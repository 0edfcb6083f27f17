/*
 * Lists the click category strings for analytics link events, each a lowercase phrase except the
 * three favorites entries, which start with a capital letter.
 */
namespace Elmedex.Atmo.Domain.Analytics.Links
{
    /// <summary>
    /// A constant's value, not its name, is the text that gets matched: FirmwarePage holds
    /// "firmware details" and SurveySnooze holds "not now".
    /// </summary>
    public static class ClickCategories
    {
        /// <summary>
        /// As const members, these values are copied into calling assemblies at compile time, so an
        /// edit takes effect only after those assemblies are rebuilt.
        /// </summary>
        public const string AppUpdate = "app update";
        public const string AtmosphereResources = "atmosphere resources";
        public const string CleanFilter = "clean filter";
        public const string CustomerSupport = "customer support";
        public const string Dashboard = "dashboard";
        public const string DurableDetails = "durable details";
        public const string Durables = "durables";
        public const string EditNameLocation = "edit name location";
        public const string EnableLocation = "enable location";
        public const string Error = "error";
        public const string FactoryReset = "factory reset";
        public const string FilterHealthLow = "filter health low";
        public const string FilterMissing = "filter missing";
        public const string FilterNoHealth = "filter no health";
        public const string FilterRegistration = "filter registration";
        public const string Filters = "filters";
        public const string FirmwarePage = "firmware details";
        /// <summary>
        /// Holds the full phrase "indoor air quality", while PageSections.IndoorAirQuality holds
        /// just "air quality"; the two are separate strings.
        /// </summary>
        public const string IndoorAir = "indoor air quality";
        public const string LanguageSelected = "language selected";
        public const string LocationCurrent = "current location";
        public const string LocationDenied = "location denied";
        public const string LocationList = "location list";
        /// <summary>
        /// Both location list entries begin with the same "outdoor air quality" text that
        /// OutdoorAir holds on its own.
        /// </summary>
        public const string LocationListNumberRecentlyViewed = "outdoor air quality location list number recently viewed";
        public const string LocationListSelection = "outdoor air quality location list selection";
        public const string LearnMore = "learn more";
        public const string MultipleCommandFailures = "multiple command failures";
        public const string Notifications = "notifications";
        public const string OutdoorAir = "outdoor air quality";
        public const string Provisioning = "provisioning";
        public const string UnitList = "unit list";
        public const string YourAbo = "your abo";
        public const string Registration = "registration";
        public const string RegistrationProvisioning = "provisioning registration";
        public const string Settings = "settings";
        public const string SurveyAskAgain = "do not ask again";
        public const string SurveyShown = "survey shown";
        public const string SurveySnooze = "not now";
        public const string PrefilterNeedsClean = "prefilter needs clean";
        /// <summary>
        /// The hepa and carbon alerts add the filter type in parentheses after a shared phrase, so
        /// the six values stay distinct even though three phrases repeat.
        /// </summary>
        public const string HepaMissing = "filter missing (hepa)";
        public const string HepaWarning = "filter warning (hepa)";
        public const string HepaNeedsReplacement = "filter needs replacement (hepa)";
        public const string CarbonMissing = "filter missing (carbon)";
        public const string CarbonWarning = "filter warning (carbon)";
        public const string CarbonNeedsReplacement = "filter needs replacement (carbon)";
        public const string UnitAlreadyPaired = "unit already paired";
        public const string UnitAndFilterRegistration = "unit and filter registration";
        public const string ConfigureAlexa = "configure alexa";
        /// <summary>
        /// Same text as Metadata.Keys.Startup.
        /// </summary>
        public const string StartUp = "start up";

        /// <summary>
        /// The underscored names set these three apart; their values start with a capital letter
        /// and end in "viewed".
        /// </summary>
        public const string Favorites_Favorites = "Favorites viewed";
        public const string Favorites_RecentlyViewed = "Recently viewed favorites viewed";
        public const string Favorites_UnitsSection = "Units in favorites viewed";

        public const string Scheduling = "scheduling";
    }
}
