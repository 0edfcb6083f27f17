/*
 * Holds the fixed string identifiers for the app's screens, popups and views as public static
 * fields of one struct, grouped into regions for start-up, global navigation sub pages, unit
 * setup, the unit list and unit controls. Each value is a dotted number, an underscore and a
 * readable name. The leading number clusters related entries: 4.x values cover the setup flow, 6.x
 * values cover unit controls and 7.x values cover filters. Nothing here navigates or looks
 * anything up; the struct only supplies the strings. Every value is distinct, even where two share
 * a number prefix.
 */
namespace Elmedex.Atmo {
    public struct PageNames {
        /// <summary>
        /// Splash page.
        /// </summary>
        public static readonly string Splash = "0.0_Splash";

        /// <summary>
        /// Landing page.
        /// </summary>
        public static readonly string Landing = "0.1_Landing";

        /// <summary>
        /// Login page.
        /// </summary>
        public static readonly string Login = "0.2_Login";

        /// <summary>
        /// Region select page.
        /// </summary>
        public static readonly string RegionSelect = "0.3_Region_Select";


        #region Global Navigation Sub Pages


        /// <summary>
        /// Include Global Hamburger Menu in Navigation stack
        /// </summary>
        public static readonly string GlobalNavigation = "1.0_GlobalNavigation";

        /// <summary>
        /// Durable Resources page.
        /// </summary>
        public static readonly string DurableResources = "1.1_DurableResources";

        /// <summary>
        /// Learn more page.
        /// </summary>
        public static readonly string LearnMore = "1.1.1_LearnMore";

        /// <summary>
        /// Agreement page.
        /// </summary>
        public static readonly string Agreement = "0.1.2_Agreement";

        /// <summary>
        /// Customer support page.
        /// </summary>
        public static readonly string CustomerSupport = "1.2_CustomerSupport";

        /// <summary>
        /// Settings page.
        /// </summary>
        public static readonly string Settings = "1.3_Settings";

        /// <summary>
        /// Language page.
        /// </summary>
        public static readonly string Language = "1.3.1_Language";

        /// <summary>
        /// Country page.
        /// </summary>
        public static readonly string Country = "1.3.2_Country";

        /// <summary>
        /// App Update Details page.
        /// </summary>
        public static readonly string AppUpdateDetails = "1.3.2.1_UpdateNeeded";

        /// <summary>
        /// Survey prompt page.
        /// </summary>
        public static readonly string SurveyPrompt = "1.4.3_SurveyPrompt";

        
        #endregion Global Navigation Sub Pages

        #region Unit Setup Pages

        /// <summary>
        /// The bluetooth instructions page.
        /// </summary>
        public static readonly string BluetoothInstructions = "4.1.0_BluetoothInstructions";

        /// <summary>
        /// The bluetooth fail unit not found page.
        /// </summary>
        public static readonly string BluetoothFailUnitNotFound = "4.1.0e_BluetoothFail_UnitNotFound";

        /// <summary>
        /// The bluetooth connecting page.
        /// </summary>
        public static readonly string BluetoothConnecting = "4.1.1_BluetoothConnecting";

        /// <summary>
        /// The bluetooth discovered page.
        /// </summary>
        public static readonly string BluetoothDiscovered = "4.1.1.1_BluetoothDiscovered";

        /// <summary>
        /// Setup flow physical access page.
        /// </summary>
        public static readonly string PhysicalAccessChallengeInstructions = "4.1.1.2_PhysicalAccessChallengeInstructions";

        /// <summary>
        /// Setup flow physical access challenge.
        /// </summary>
        public static readonly string PhysicalAccessChallenge = "4.1.1.3_PhysicalAccessChallenge";

        /// <summary>
        /// The bluetooth connected page.
        /// </summary>
        public static readonly string BluetoothConnected = "4.1.1.4_BluetoothConnected";

        /// <summary>
        /// The network selection instructions page.
        /// </summary>
        public static readonly string NetworkSelectionInstructions = "4.1.2_NetworkSelectionInstructions";

        /// <summary>
        /// The Bluetooth only setup page.
        /// </summary>
        public static readonly string BluetoothOnly = "4.1.3_BluetoothOnly";

        /// <summary>
        /// The network selection page.
        /// </summary>
        public static readonly string NetworkSelection = "4.2.0_NetworkSelection";

        /// <summary>
        /// Enter network password page.
        /// </summary>
        public static readonly string EnterNetworkPassword = "4.2.0.1_EnterNetworkPassword";

        /// <summary>
        /// Enter wifi credentials.
        /// </summary>
        public static readonly string EnterNetworkCredentials = "4.2.0.1_EnterNetworkCredentials";

        /// <summary>
        /// The network connecting page.
        /// </summary>
        public static readonly string NetworkConnecting = "4.2.1_NetworkConnecting";

        /// <summary>
        /// The network connected page.
        /// </summary>
        public static readonly string NetworkConnected = "4.2.2_NetworkConnected";

        /// <summary>
        /// The unit fail not found page.
        /// </summary>
        public static readonly string WifiFailNotFound = "4.2.3e_WifiFailNotFound";

        /// <summary>
        /// The wifi failed with an error popup dialog.
        /// </summary>
        public static readonly string WifiFail_PlatformError = "4.4.1e_WifiFail_PlatformError";

        /// <summary>
        /// The customization page.
        /// </summary>
        public static readonly string Customization = "4.3.0_Customization";

        /// <summary>
        /// The registration prompt page.
        /// </summary>
        public static readonly string RegistrationPrompt = "4.6.1_RegistrationPrompt";

        /// <summary>
        /// The setup success page.
        /// </summary>
        public static readonly string SetupSuccess = "4.9.0_SetupSuccess";

        #endregion Unit Setup Pages

        /// <summary>
        /// The unit list page.
        /// </summary>
        public static readonly string UnitList = "5.0.0_UnitList";

        /// <summary>
        /// The unit details page.
        /// </summary>
        public static readonly string UnitDetails = "5.x.x_UnitDetails";

        /// <summary>
        /// The Edit unit name and location page.
        /// </summary>
        public static readonly string EditNameLocation = "5.x.x_EditNameLocation";

        /// <summary>
        /// The Unit fail bluetooth not enabled page.
        /// </summary>
        public static readonly string UnitFail_BluetoothNotEnabled = "5.1.0e_UnitFail_BluetoothNotEnabled";


        #region Unit Controls Pages

        /// <summary>
        /// Dashboard view.
        /// </summary>
        public static readonly string Dashboard = "6.0.0_Dashboard";

        /// <summary>
        /// Remote view.
        /// </summary>
        public static readonly string Remote = "6.0.0_Remote";

        /// <summary>
        /// The Unit failed with a Wifi Not Found error screen.
        /// </summary>
        public static readonly string DashboardFail_WifiNotFound = "6.1.0e_DashboardFail_WifiNotFound";

        /// <summary>
        /// Dashboard - Nighttime view.
        /// </summary>
        public static readonly string DashBoardNight = "6.4.0_DashBoardNight";


        /// <summary>
        /// Dashboard - Indoor Air Quality screen - live view.
        /// </summary>
        public static readonly string DashboardInsideAirQuality_Live = "6.5.1_DashboardInsideAirQuality_Live";

        /// <summary>
        /// Dashboard - Indoor Air Quality screen - summary/history view.
        /// </summary>
        public static readonly string DashboardInsideAirQuality_Summary = "6.5.2_DashboardInsideAirQuality_Summary";

        /// <summary>
        /// Unit Deletion Confirmation.
        /// </summary>
        public static readonly string UnitDelete = "6.6.1e_UnitDelete";

        /// <summary>
        /// Unit firmware.
        /// </summary>
        public static readonly string Firmware = "6.6.2_Firmware";

        /// <summary>
        /// Unit usage.
        /// </summary>
        public static readonly string UnitUsage = "6.6.3_UnitUsage";

        /// <summary>
        /// Unit about.
        /// </summary>
        public static readonly string UnitAbout = "6.6.4_UnitAbout";

        /// <summary>
        /// Unit about diagnostics.
        /// </summary>
        public static readonly string UnitDiagnostics = "6.6.4.1_UnitDiagnostics";

        /// <summary>
        /// Unit register.
        /// </summary>
        public static readonly string UnitRegistration = "6.6.7_UnitRegistration";

        /// <summary>
        /// Unit registration info.
        /// </summary>
        public static readonly string UnitRegistrationInfo = "6.6.7_UnitRegistrationInfo";

        /// <summary>
        /// Wifi status.
        /// </summary>
        public static readonly string WifiStatus = "6.6.5.1_WifiStatus";

        /// <summary>
        /// Legal.
        /// </summary>
        public static readonly string Legal = "6.6.6.1_Legal";

        /// <summary>
        /// Legal document.
        /// </summary>
        public static readonly string LegalDocument = "6.6.6.1_LegalDocument";

        /// <summary>
        /// Terms & Conditions.
        /// </summary>
        public static readonly string Terms = "6.6.6.2_Terms";

        /// <summary>
        /// Certifications page.
        /// </summary>
        public static readonly string Certifications = "6.6.6.1.1_Certifications";

        /// <summary>
        /// FanSpeedContainer.
        /// </summary>
        public static readonly string FanSpeedContainer = "6.0.0_FanSpeedContainer";

        /// <summary>
        /// Filters page.
        /// </summary>
        public static readonly string Filters = "7.0.0_Filters";

        /// <summary>
        /// Filters (overlay).
        /// </summary>
        public static readonly string FiltersView = "7.0.0_FiltersView";

        /// <summary>
        /// Prefilter cleaning page.
        /// </summary>
        public static readonly string PrefilterCleaning = "7.1.0_PrefilterCleaning";

        /// <summary>
        /// Filter contact page.
        /// </summary>
        public static readonly string FilterContact = "7.1.0_FilterContact";

        /// <summary>
        /// Outdoor Air Quality page.
        /// </summary>
        public static readonly string OutdoorAirQuality = "8.1_OutdoorAirQuality";


        /// <summary>
        /// The location list (via nav menu).
        /// </summary>
        public static readonly string LocationList = "8.5_LocationList";

        #endregion Unit Controls Pages
    }
}
