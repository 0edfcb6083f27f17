/*
 * Drives the launch screen through three commands: one opens the learn-more page, and two both
 * lead into the shared region-select page. Those two differ only in the IsLogIn flag set on that
 * page model before it is pushed. The log-in and create-account paths first check internet
 * connectivity; when offline they show an alert whose button hides the alert and opens the device
 * Wi-Fi settings. Any exception on those paths is reported with a start-up tag, and the landing
 * page model is then set as the main page. The create-account entry is hidden for the CN locale.
 */
using Elmedex.Atmo.PageModels.Global;
using Elmedex.Atmo.PageModels.Startup;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Auth;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Elmedex.Atmo.PageModels.Startup
{
    public class LandingPageModel : AtmoPageModel
    {
        private readonly IAuthService _authService;
        private readonly IDeviceHelper _deviceHelper;
        private readonly IExternalNavigator _externalNavigator;
        private readonly IErrorReportingService _errorReportingService;
        /// <summary>
        /// A single region-select page model is injected once and reused for both flows; every push
        /// overwrites its IsLogIn value, so it reflects the last button tapped.
        /// </summary>
        private RegionSelectPageModel _regionSelectPageModel;
        public override string AnalyticsSection { get { return "launch";} }
        public override string AnalyticsDetail { get { return "launch screen"; } }

        bool _isCreateAccountVisible;
        public bool IsCreateAccountVisible
        {
            get { return _isCreateAccountVisible; }
            set { SetProperty(ref _isCreateAccountVisible, value); }
        }

        public ICommand LearnMore { get; private set; }
        
        public IAsyncCommand LogIn { get; private set; }
        public IAsyncCommand CreateAccount { get; private set; }

        public LandingPageModel(INavigator navigator,
            IAlertService alertService,
            IAnalyticsService analyticsService,
            IAuthService authService,
            IAsyncCommandFactory createCommand,
            IExternalNavigator externalNavigator,
            IReplicatedContentService replicatedContentService,
            IDeviceHelper deviceHelper,
            IErrorReportingService errorReportingService,
            RegionSelectPageModel regionSelectPageModel,
            ICultureService cultureService) : base(navigator, alertService, analyticsService, replicatedContentService)
        {
            _authService = authService;
            _externalNavigator = externalNavigator;
            _regionSelectPageModel = regionSelectPageModel;
            // The country code of the stored culture preference decides visibility: "CN" hides the
            // create-account option, and any other code, for example "US", shows it. The
            // comparison is exact, so a lower-case "cn" would show it.
            if (cultureService.GetCulturePreference().Locale.CountryCode == "CN")
            {
                IsCreateAccountVisible = false;
            }
            else
            {
                IsCreateAccountVisible = true;
            }

            LearnMore = createCommand.Invoke(PerformLearnMore);
            LogIn = createCommand.Invoke(PerformLogIn);
            // Each async command gets a handler registered through Allow<Exception>; both handlers
            // return true for any exception they receive.
            LogIn.Allow<Exception>(Login_Handle);
            CreateAccount = createCommand.Invoke(PerformCreateAccount);
            CreateAccount.Allow<Exception>(CreateAccount_Handle);

            _deviceHelper = deviceHelper;
            _errorReportingService = errorReportingService;
        }


        async Task PerformLearnMore(object parameter, CancellationToken cancellationToken)
        {
            await _navigator.PushAsync<LearnMorePageModel>();
        }

        async Task PerformLogIn(object parameter, CancellationToken cancellationToken)
        {
            try
            {

                // Checked before touching the shared region page, so an offline tap leaves IsLogIn
                // unchanged and navigates nowhere.
                if (!_deviceHelper.IsInternetConnected())
                {
                    ShowNoInternetAlert();
                    return;
                }
                // Set before the push because the region page's Next command reads this flag to
                // start the agreement page in the log-in flow.
                _regionSelectPageModel.IsLogIn = true;
                await _navigator.PushAsync(_regionSelectPageModel);
            }
            catch (Exception ex)
            {
                // Failures are reported under a fixed "start up" key, and then the landing page
                // model is made the main page again.
                _errorReportingService.SendError(
                    ex,
                    new System.Collections.Generic.Dictionary<string, string>() { { "start up", "LAUNCH APP ERROR" } });
                await _navigator.SetMainPageModelAsync<LandingPageModel>();
            }
        }

        async Task PerformCreateAccount(object parameter, CancellationToken cancellationToken)
        {
            try
            {

                if (!_deviceHelper.IsInternetConnected())
                {
                    ShowNoInternetAlert();
                    return;
                }
                // Same flow as log-in except the flag is false, which the region page passes on to
                // the agreement page.
                _regionSelectPageModel.IsLogIn = false;
                await _navigator.PushAsync(_regionSelectPageModel);
            }
            catch (Exception ex)
            {
                _errorReportingService.SendError(
                    ex,
                    new System.Collections.Generic.Dictionary<string, string>() { { "start up", "LAUNCH APP ERROR" } });
                await _navigator.SetMainPageModelAsync<LandingPageModel>();
            }
        }
        /// <summary>
        /// Bound to the no-internet alert's button: the alert is hidden first, then the device
        /// Wi-Fi settings are opened outside the app.
        /// </summary>
        private void NavigateToSettings()
        {
            HideAlert();
            _externalNavigator.NavigateToWiFiSettings();
        }
        private bool Login_Handle(Exception ex)
        {
            return true;
        }

        private bool CreateAccount_Handle(Exception ex)
        {
            return true;
        }
        /// <summary>
        /// Builds the offline alert from replicated content strings keyed for the log-in case; the
        /// create-account path shows this same alert.
        /// </summary>
        private void ShowNoInternetAlert()
        {
            ShowAlert(new CommandAlertViewModel()
            {
                CanClose = true,
                ButtonCommand = new Command(NavigateToSettings),
                Heading = ReplicatedContentService.GetString("Alert_Title_LogIn_NoInternet"),
                Message = ReplicatedContentService.GetString("Alert_Message_LogIn_NoInternet"),
                ButtonText = ReplicatedContentService.GetString("Alert_Button_LogIn_NoInternet")
            });
        }
    }
}
