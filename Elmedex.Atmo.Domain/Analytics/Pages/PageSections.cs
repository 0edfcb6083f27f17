/*
 * Names the page sections for analytics page events as lowercase phrases; several, such as
 * dashboard, settings and scheduling, have the same text as ClickCategories entries.
 */
namespace Elmedex.Atmo.Domain.Analytics.Pages
{
    /// <summary>
    /// Const values are fixed in consuming assemblies at build time, so a change needs those
    /// assemblies recompiled.
    /// </summary>
    public static class PageSections
    {
        public const string CustomerSupport = "customer support";
        public const string Agreement = "agreement";
        public const string AppUpdate = "app update";
        public const string Dashboard = "dashboard";
        /// <summary>
        /// The value is "air quality", which is shorter than the name; OutdoorAirQuality keeps the
        /// full phrase.
        /// </summary>
        public const string IndoorAirQuality = "air quality";
        /// <summary>
        /// The two durables entries differ only in their last word, details or list.
        /// </summary>
        public const string DurablesDetails = "durables details";
        public const string DurablesList = "durables list";
        public const string FilterLowHealth = "filter low health";
        public const string FilterMissing = "filter missing";
        public const string FilterNoHealth = "filter no health";
        public const string Filters = "filters";
        public const string GettingStarted = "getting started";
        public const string Launch = "launch";
        public const string OutdoorAirQuality = "outdoor air quality";
        public const string Pairing = "pairing";
        public const string Settings = "settings";
        public const string Registration = "registration";
        public const string Voice = "voice";
        public const string RestoreFactorySettings = "restore factory settings";
        public const string RegionSelect = "region select";
        public const string Scheduling = "scheduling";
        public const string UnitSelection = "unit selection";
        public const string Walkthrough = "walkthrough";
    }
}
