/*
 * Shows the legal terms as an HTML page and runs the agreement flow that follows a tap on agree.
 * The constructor builds the HTML once from embedded resources chosen by locale, and WebViewSource
 * wraps it for display. The agree command shows a two-checkbox alert when the country preference
 * is "kr" and a plain agree/disagree alert otherwise. Accepting with IsLogIn true pops this page,
 * logs in, stores a local agreement, asks for location permission, rebuilds the main page and
 * records acceptance in the cloud; with IsLogIn false it starts account creation instead. A
 * successful login completes the task that GetMetadata waits on before adding the party id to
 * analytics.
 */
using Elmedex.Atmo.Domain;
using Elmedex.Atmo.PageModels.Startup;
using Elmedex.Atmo.Pages.Startup;
using Elmedex.Atmo.Services;
using Elmedex.Atmo.Services.Persistence;
using Elmedex.Atmo.ViewModels;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.ConEx.Domain.ApiGateway;
using Elmedex.ConEx.Services;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Auth;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Permissions;
using Elmedex.ConEx.Services.Persistence;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Elmedex.Atmo.PageModels.Global
{
    /// <summary>
    /// Page model behind the terms screen; every command handler here is private and is reached
    /// only through the public command properties.
    /// </summary>
    public class AgreementPageModel : AtmoPageModel
    {
        public override string AnalyticsSection { get; } = "agreement";

        public override string AnalyticsDetail { get; } = "legal terms and conditions";

        /// <summary>
        /// Holds the final HTML built in the constructor. It is a plain auto-property with no
        /// change notification, so bindings are not told when it is assigned.
        /// </summary>
        public string TermsAndConditionsBody { get; set; }

        /// <summary>
        /// A new source is built on every read, so it always wraps the current
        /// TermsAndConditionsBody.
        /// </summary>
        public HtmlWebViewSource WebViewSource => new HtmlWebViewSource { Html = TermsAndConditionsBody };

        /// <summary>
        /// Set once in the constructor from the body length; see the worked example there.
        /// </summary>
        public double EstimatedContentHeight { get; set; }

        private bool _isLogIn;
        /// <summary>
        /// Raises change notification through SetProperty; the agree handlers read it to choose
        /// between logging in and creating an account.
        /// </summary>
        public bool IsLogIn { get => _isLogIn; set => SetProperty(ref _isLogIn, value); }

        /// <summary>
        /// The two Record commands are started with Execute(true) at the end of the login path and
        /// are not awaited, so cloud recording runs after the main page has been rebuilt.
        /// </summary>
        public IAsyncCommand RequestLocationPermissions { get; private set; }
        public IAsyncCommand RecordTermsAndConditionsAcceptance { get; private set; }
        public IAsyncCommand RecordPrivacyPolicyAcceptance { get; private set; }
        public ICommand AgreeClick { get; private set; }
        public ICommand OpenEmailClientClick { get; private set; }
        public ICommand RejectClick { get; private set; }
        public ICommand AgreementClick { get; private set; }
        public ICommand OpenPrivacyPolicy { get; private set; }

        private readonly IUserAgreementService _userAgreementService;
        private readonly IEmailService _emailService;
        private readonly IAuthService _authService;
        private readonly ICultureService _cultureService;
        private readonly IDeviceHelper _deviceHelper;
        private readonly AppUpdateViewModel _appUpdateViewModel;
        private readonly ILocationPermissionsService _locationPermissionsService;
        private readonly IAsyncCommandFactory _createCommand;
        private readonly ICloudAgreementService _cloudAgreementService;
        private readonly ICrashReportingService _crashReportingService;
        private readonly IErrorReportingService _errorReportingService;
        private readonly IExternalNavigator _externalNavigator;
        /// <summary>
        /// This and _baseContext are injected as separate parameters of the same type. The login
        /// path reads PartyId from _context, while the local agreement record is read and stored
        /// under _baseContext.PartyId, so keep both in mind when changing either.
        /// </summary>
        private readonly ConEx.Domain.BaseContext _context;
        private readonly IRegionService _regionService;

        private ConEx.Domain.BaseContext _baseContext;

        /// <summary>
        /// Created once per instance and completed only by a successful LogIn. TrySetResult ignores
        /// later calls, so the first party id wins, and GetMetadata stays pending until a login
        /// succeeds.
        /// </summary>
        private TaskCompletionSource<string> _partyIdTcs = new TaskCompletionSource<string>();

        /// <summary>
        /// Stores the services, wires the commands, then builds the terms HTML from embedded
        /// resources. Every resource is loaded from the Elmedex.Atmo assembly.
        /// </summary>
        public AgreementPageModel(INavigator navigator
            , IAlertService alertService
            , IAnalyticsService analyticsService
            , IAsyncCommandFactory createCommand
            , ConEx.Domain.BaseContext baseContext
            , IUserAgreementService userAgreementService
            , IEmailService emailService
            , IAuthService authService
            , IEmbeddedResourceService embeddedResourceService
            , IReplicatedContentService replicatedContentService
            , ICultureService cultureservice
            , IDeviceHelper deviceHelper
            , AppUpdateViewModel appUpdateViewModel
            , ILocationPermissionsService locationPermissionsService
            , ICloudAgreementService cloudAgreementService
            , ICrashReportingService crashReportingService
            , IErrorReportingService errorReportingService
            , IExternalNavigator externalNavigator
            , ConEx.Domain.BaseContext context
            , IRegionService regionService)
            : base(navigator, alertService, analyticsService, replicatedContentService)
        {
            _baseContext = baseContext;
            _userAgreementService = userAgreementService;
            _emailService = emailService;
            _authService = authService;
            _cultureService = cultureservice;
            _deviceHelper = deviceHelper;
            _appUpdateViewModel = appUpdateViewModel;
            _locationPermissionsService = locationPermissionsService;
            _createCommand = createCommand;
            _cloudAgreementService = cloudAgreementService;
            _crashReportingService = crashReportingService;
            _errorReportingService = errorReportingService;
            _externalNavigator = externalNavigator;
            _context = context;
            _regionService = regionService;
            AgreeClick = createCommand(Perform_AgreeClick);
            RejectClick = createCommand(Perform_RejectClick);
            OpenEmailClientClick = createCommand(Perform_OpenEmailClientClick);
            RequestLocationPermissions = createCommand(Perform_RequestLocationPermissions);
            OpenPrivacyPolicy = createCommand(Perform_OpenPrivacyPolicy);

            RecordTermsAndConditionsAcceptance = createCommand(Perform_RecordTermsAndConditionsAcceptance);
            // Registers Handle_RecordTermsAndConditionsAcceptance for ApiGatewayException raised
            // by this command; that handler returns true for every such exception.
            RecordTermsAndConditionsAcceptance.Allow<ApiGatewayException>(Handle_RecordTermsAndConditionsAcceptance);

            RecordPrivacyPolicyAcceptance = createCommand(Perform_RecordPrivacyPolicyAcceptance);
            RecordPrivacyPolicyAcceptance.Allow<ApiGatewayException>(Handle_RecordPrivacyPolicyAcceptance);

            var cultureInfo = _cultureService.GetCulturePreference();
            // The shared stylesheet is loaded first and later substituted into the terms template
            // by string.Format.
            var cssContent = TermsAndConditionsBody = embeddedResourceService.GetEmbeddedResourceString(Assembly.Load(new AssemblyName("Elmedex.Atmo")), "SharedStyles.css");
            var termsCssContent = string.Empty;
            var privacyCssContent = string.Empty;
            // A Korean country code loads both the terms page and the privacy page and joins them,
            // so one body shows both documents. Other locales load only the terms page.
            if (cultureInfo.Locale.CountryCode == "KR")
            {
                termsCssContent = embeddedResourceService.GetEmbeddedResourceString(Assembly.Load(new AssemblyName("Elmedex.Atmo")), "terms-ko-kr.html");
                privacyCssContent = embeddedResourceService.GetEmbeddedResourceString(Assembly.Load(new AssemblyName("Elmedex.Atmo")), "privacy-ko-kr.html");
                termsCssContent += privacyCssContent;
            }
            else
            {
                try 
                {
                    // The file name is built from the locale, with only the country code
                    // lowercased. For example, language "de" and country "DE" give
                    // "terms-de-de.html". If no such resource exists, the English EU terms are
                    // used instead.
                    termsCssContent = embeddedResourceService.GetEmbeddedResourceString(Assembly.Load(new AssemblyName("Elmedex.Atmo")), $"terms-{cultureInfo.Locale.LanguageCode}-{cultureInfo.Locale.CountryCode.ToLowerInvariant()}.html");
                }
                catch (ResourceNotFoundException)
                {
                    termsCssContent = embeddedResourceService.GetEmbeddedResourceString(Assembly.Load(new AssemblyName("Elmedex.Atmo")), $"terms-en-eu.html");
                }
            }

            // The HTML is the format string and the CSS is argument {0}. Any literal brace in the
            // HTML resources must therefore be doubled ({{ and }}), or string.Format throws
            // FormatException.
            TermsAndConditionsBody = string.Format(termsCssContent, cssContent);
            // Integer division counts rough lines of 35 characters at 17 units each. For example,
            // a 7000-character body gives 7000 / 35 = 200 lines and 200 * 17 = 3400. Any body
            // under 35 characters gives 0.
            EstimatedContentHeight = (TermsAndConditionsBody.Length / 35) * 17;
        }

        /// <summary>
        /// Hides the alert, returns to the root page, and then removes this page model from the
        /// navigator's stack, in that order.
        /// </summary>
        private async Task Perform_RejectClick(object parameter, CancellationToken cancellationToken)
        {
            HideAlert();
            await _navigator.PopToRootAsync();
            _navigator.RemoveFromStack<AgreementPageModel>(this);
        }

        /// <summary>
        /// Ignores any parameter that is not a bool. The acceptance is sent to the cloud first, and
        /// its result then decides the local timestamp. Only an existing local record is updated: a
        /// null PartyId or a missing record leaves local storage untouched.
        /// </summary>
        private async Task Perform_RecordTermsAndConditionsAcceptance(object parameter, CancellationToken cancellationToken)
        {
            if (!(parameter is bool))
            {
                return;
            }
            var accepted = (bool)parameter;
            var recordedToCloud = await _cloudAgreementService.RecordTermsAndConditionsAgreementAsync(accepted, cancellationToken);
            if (_baseContext.PartyId != null)
            {
                var userAgreement = _userAgreementService.GetUserAgreement(_baseContext.PartyId, AgreementType.TermsAndConditions);
                if (userAgreement != null)
                {
                    userAgreement.AgreementAccepted = accepted;
                    if (recordedToCloud)
                    {
                        // A successful cloud write is stamped in UTC, and a failed one clears the
                        // stamp, so the local record shows whether the cloud holds the latest
                        // answer.
                        userAgreement.DateTimeRecordedToCloud = DateTime.UtcNow;
                    }
                    else
                    {
                        userAgreement.DateTimeRecordedToCloud = null;
                    }
                    _userAgreementService.Update(userAgreement);
                }
            }
        }

        /// <summary>
        /// Sends the privacy choice to the cloud only. The result is discarded and nothing is
        /// stored locally.
        /// </summary>
        private async Task Perform_RecordPrivacyPolicyAcceptance(object parameter, CancellationToken cancellationToken)
        {
            if (!(parameter is bool))
            {
                return;
            }
            var accepted = (bool)parameter;
            await _cloudAgreementService.RecordPrivacyPolicyAgreementAsync(accepted, cancellationToken);
        }

        private async Task Perform_AgreeClick(object parameter, CancellationToken cancellationToken)
        {
            // Exact, case-sensitive comparison with lowercase "kr".
            if (_cultureService.GetCountryPreference() == "kr")
            {
                // Declared before the command so that the can-execute closure can capture it. It
                // is assigned right after the command is created, so that closure must not run
                // before then.
                CheckboxAlertViewModel alertViewModel = null;
                // Agree stays disabled until both checkboxes are ticked.
                var PrimaryCommand = _createCommand(async (arg1, arg2) =>
                {
                    HideAlert();
                    // The landing page becomes the main page before login, so a failed login in
                    // LogIn still leaves the user on the landing page.
                    await _navigator.SetMainPageModelAsync<LandingPageModel>();
                    if (IsLogIn)
                    {
                        // LogIn has already shown or reported the error when it returns false, so
                        // returning here skips all agreement recording.
                        if (!await LogIn()) { return; }
                        Application.Current.MainPage = new LoadingPage();
                        // An existing local terms record for the party marks a returning user, and
                        // only then is the login view tracked.
                        if (_userAgreementService.GetUserAgreement(_context.PartyId, AgreementType.TermsAndConditions) != null)
                        {
                            _analyticsService.TrackView("launch: login", new Dictionary<string, object>
                            {
                                ["page_name"] = "launch",
                                ["page_category"] = "login",
                                ["event_name"] = "abo_login"
                            });
                            Application.Current.MainPage = new LoadingPage();
                        }
                        // Stores the local terms agreement under _baseContext.PartyId.
                        _userAgreementService.SetUserAgreement(_baseContext.PartyId, AgreementType.TermsAndConditions);
                        // Awaited so the main page is rebuilt only after the location prompt has
                        // been dismissed, or skipped when no request is due.
                        await RequestLocationPermissions.ExecuteAsync(null);
                        await App.Initialization.SetMainPageAsync(false, _baseContext, _deviceHelper, _userAgreementService, _authService, _navigator, _appUpdateViewModel, _analyticsService, _cloudAgreementService, _crashReportingService, _cultureService, _regionService, IsLogIn);
                        // This path records acceptance of both the terms and the privacy policy;
                        // the non-Korean path records only the terms.
                        RecordTermsAndConditionsAcceptance.Execute(true);
                        RecordPrivacyPolicyAcceptance.Execute(true);
                    }
                    else
                    {
                        await CreateAccount();
                    }
                }, () => alertViewModel.IsChecked && alertViewModel.IsChecked2);
                alertViewModel = new CheckboxAlertViewModel("agreement", "terms and conditions agree")
                {
                    PrimaryButtonCommand = PrimaryCommand,
                    PrimaryButtonText = ReplicatedContentService.GetString("Button_Agree"),
                    CanClose = true,
                    Heading = ReplicatedContentService.GetString("Title_AgreementPage"),
                    Message = ReplicatedContentService.GetString("Label_TermsAndConditionsFooter"),
                    Checkbox = true,
                    CheckboxText = ReplicatedContentService.GetString("ListOption_TermsAndConditions"),
                    Checkbox2 = true,
                    Checkbox2Text = ReplicatedContentService.GetString("ListOption_PrivacyPolicy")
                };
                ShowAlert(alertViewModel);
                // Every property change on the alert, including each checkbox toggle, re-evaluates
                // can-execute, so Agree enables as soon as both boxes are ticked.
                alertViewModel.PropertyChanged += (sender,e) => PrimaryCommand.ChangeCanExecute();
            }
            else
            {
                // Other locales get a single agree/disagree alert. Disagree reuses RejectClick.
                // Agree is a plain Xamarin.Forms Command with an async lambda, so it has no
                // can-execute condition and no Allow handlers, unlike the commands made by the
                // factory.
                ShowAlert(new MultiOptionAlertViewModel("agreement", "terms and conditions agree")
                {
                    DefaultButtonCommand = RejectClick,
                    DefaultButtonText = ReplicatedContentService.GetString("Button_Disagree"),
                    PrimaryButtonCommand = new Command(async () =>
                    {
                        HideAlert();
                        await _navigator.SetMainPageModelAsync<LandingPageModel>();
                        if (IsLogIn)
                        {
                            if (!await LogIn()) { return; }
                            Application.Current.MainPage = new LoadingPage();
                            if (_userAgreementService.GetUserAgreement(_context.PartyId, AgreementType.TermsAndConditions) != null)
                            {
                                _analyticsService.TrackView("launch: login", new Dictionary<string, object>
                                {
                                    ["page_name"] = "launch",
                                    ["page_category"] = "login",
                                    ["event_name"] = "abo_login"
                                });
                                Application.Current.MainPage = new LoadingPage();
                            }
                            _userAgreementService.SetUserAgreement(_baseContext.PartyId, AgreementType.TermsAndConditions);
                            await RequestLocationPermissions.ExecuteAsync(null);
                            await App.Initialization.SetMainPageAsync(false, _context, _deviceHelper, _userAgreementService, _authService, _navigator, _appUpdateViewModel, _analyticsService, _cloudAgreementService, _crashReportingService, _cultureService, _regionService, IsLogIn);
                            RecordTermsAndConditionsAcceptance.Execute(true);
                        }
                        else
                        {
                            await CreateAccount();
                        }
                    })
                    {
                    },
                    PrimaryButtonText = ReplicatedContentService.GetString("Button_Agree"),
                    CanClose = true,
                    Checkbox = false,
                    Heading = ReplicatedContentService.GetString("Title_AgreementPage"),
                    Message = ReplicatedContentService.GetString("Label_TermsAndConditionsFooter")
                });
            }
        }

        /// <summary>
        /// The returned task finishes immediately when no permission request is due. Otherwise it
        /// finishes only after the user presses the alert button and the request completes. The
        /// alert cannot be closed, so the button is the only way forward.
        /// </summary>
        private async Task Perform_RequestLocationPermissions(object parameter, CancellationToken cancellationToken)
        {
            var tcs = new TaskCompletionSource<bool>();

            if (_locationPermissionsService.WillRequestLocationPermissions())
            {
                ShowAlert(new CommandAlertViewModel("agreement", "enable location", null)
                {
                    Heading = ReplicatedContentService.GetString("Alert_Title_EnableLocation"),
					Message = ReplicatedContentService.GetString("Location_Permission_Alert_Body"),
					CanClose = false,
					ButtonText = ReplicatedContentService.GetString("Page_Label_Setup_Next"),
                    ButtonCommand = new Command(async () =>
					{
						HideAlert();
                        // The request is awaited before the task is completed, so callers resume
                        // only after the system prompt has been answered.
                        await _locationPermissionsService.RequestLocationPermissionsAsync();
	                    tcs.TrySetResult(true);
					}),
                    AnalyticsLinkCategory = "enable location",
                    AnalyticsLinkDetail = "accepted",
				});
            }
            else
            {
                tcs.TrySetResult(true);
			}

            await tcs.Task;
        }

        /// <summary>
        /// Opens an email draft holding the terms. The text comes from replicated content, with the
        /// built HTML used when that string is empty; a null string is passed on unchanged.
        /// </summary>
        private async Task Perform_OpenEmailClientClick(object parameter, CancellationToken cancellationToken)
        {
            string body = ReplicatedContentService.GetString("Terms_And_Conditions");
            if (body == "") { body = TermsAndConditionsBody; }
            _emailService.OpenEmailClient(ReplicatedContentService.GetString("Label_TermsAndConditionsSubject"), body);
        }

        private async Task Perform_OpenPrivacyPolicy(object parameter, CancellationToken cancellationToken)
        {
            await _navigator.PushAsync<PrivacyPolicyPageModel>();
        }

        /// <summary>
        /// Pops this page and runs login, both inside the try, so a failing pop is handled as well.
        /// On success it completes _partyIdTcs with _context.PartyId and returns true. Network
        /// failures (WebException, HttpRequestException) show the no-internet alert before
        /// reporting; any other exception is only reported. Every failure ends on the landing page
        /// and returns false.
        /// </summary>
        private async Task<bool> LogIn()
        {
            try
            {
                await _navigator.PopAsync();
                await _authService.LogInAsync();
                _partyIdTcs.TrySetResult(_context.PartyId);
                return true;
            }
            catch (WebException ex)
            {
                await HandleWebException(ex);
            }
            catch (HttpRequestException ex)
            {
                await HandleHTTPException(ex);
            }
            catch (Exception ex)
            {
                await HandleException(ex);
            }
            return false;
        }
        /// <summary>
        /// Follows the same pop-then-call pattern and error handling as LogIn, but returns no
        /// result and never completes _partyIdTcs.
        /// </summary>
        private async Task CreateAccount()
        {
            try
            {
                await _navigator.PopAsync();
                await _authService.CreateAccountAsync();
            }
            catch (WebException ex)
            {
                await HandleWebException(ex);
            }
            catch (HttpRequestException ex)
            {
                await HandleHTTPException(ex);
            }
            catch (Exception ex)
            {
                await HandleException(ex);
            }
        }
        /// <summary>
        /// Waits for a successful login before adding the party id as a volatile analytics source.
        /// The ?. skips that step when no analytics service is set, and base metadata is returned
        /// in both cases.
        /// </summary>
        public override async Task<IDictionary<string, object>> GetMetadata()
        {
            var partyId = await _partyIdTcs.Task;
            _analyticsService?.AddVolatileDataSources(new Dictionary<string, object>()
            {
                ["visitor_partyID"] = partyId
            });
            return await base.GetMetadata();
        }

        /// <summary>
        /// Returns true for every ApiGatewayException, with no other action.
        /// </summary>
        private bool Handle_RecordTermsAndConditionsAcceptance(ApiGatewayException e)
        {
            return true;
        }

        private bool Handle_RecordPrivacyPolicyAcceptance(ApiGatewayException e)
        {
            return true;
        }

        /// <summary>
        /// The no-internet alert is shown first, then the error goes through the common reporting
        /// and navigation path.
        /// </summary>
        private async Task HandleWebException(WebException e)
        {
            ShowNoInternetAlert();
            await HandleException(e);
        }

        private async Task HandleHTTPException(HttpRequestException e)
        {
            ShowNoInternetAlert();
            await HandleException(e);
        }

        /// <summary>
        /// Reports the error with a fixed start-up tag, then makes the landing page the main page.
        /// </summary>
        private async Task HandleException(Exception ex)
        {
            _errorReportingService.SendError(ex, new Dictionary<string, string> { { "start up", "LAUNCH APP ERROR" } });
            await _navigator.SetMainPageModelAsync<LandingPageModel>();
        }

        /// <summary>
        /// The alert can be closed, and its button opens Wi-Fi settings through NavigateToSettings.
        /// </summary>
        private void ShowNoInternetAlert()
        {
            ShowAlert(new CommandAlertViewModel
            {
                CanClose = true,
                ButtonCommand = new Command(NavigateToSettings),
                Heading = ReplicatedContentService.GetString("Alert_Title_LogIn_NoInternet"),
                Message = ReplicatedContentService.GetString("Alert_Message_LogIn_NoInternet"),
                ButtonText = ReplicatedContentService.GetString("Alert_Button_LogIn_NoInternet")
            });
        }

        /// <summary>
        /// Hides the alert before leaving the app, so the alert is already gone when the user
        /// returns.
        /// </summary>
        private void NavigateToSettings()
        {
            HideAlert();
            _externalNavigator.NavigateToWiFiSettings();
        }
    }
}
