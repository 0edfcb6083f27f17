/*
 * Backs the settings screen: it builds the grouped option list, shows who is logged in and runs
 * the log-out flow. SetContent runs from the constructor and again on each culture change,
 * rebuilding Options from the current culture preference. The language and market group is left
 * out for the CN country code, and the privacy and terms entries are left out for KR. SettingClick
 * runs the command of whichever ListOption was last put in SelectedOption, and a culture change
 * also resubscribes cloud units to notifications.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Elmedex.Atmo.PageModels.Startup;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.ViewModels;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.ConEx.Domain;
using Elmedex.ConEx.Domain.Models.Culture;
using Elmedex.ConEx.Services.ApiGateway.Configuration;
using Elmedex.ConEx.Services.Auth;
using Elmedex.ConEx.Services.Auth.Configuration;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Messaging;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;
using Elmedex.ConEx.Services.Synchronization;
using Xamarin.Forms;
using System.Collections.Generic;
using System.Linq;

namespace Elmedex.Atmo.PageModels.Global
{
    /// <summary>
    /// Settings page model.
    /// </summary>
    public class SettingsPageModel : AtmoPageModel
    {
		/// <summary>
		/// Holds the row the list last reported as selected; SettingClick reads it.
		/// </summary>
		private ListOption _selectedOption;
		private string _loggedInUser;
		private string _debugAuthUrl;
		private string _debugPlatformUrl;
	    private readonly IAtmoUnitListService _atmoUnitListService;
        private readonly DrawerPageModel _drawerPageModel;
        private readonly ICultureService _cultureService;
		private readonly IExternalNavigator _externalNavigator;
	    private readonly IFeedbackService _feedbackService;
        private readonly ISyncService _syncService;
        private readonly ISurveyLogicService _surveyLogicService;
        private BaseContext _baseContext;
        private IAuthService _authService;
		private AuthConfig _authConfig;
		private ApiGatewayConfig _apiGatewayConfig;
		/// <summary>
		/// Token source for the resubscribe started by the latest culture change; it is replaced on
		/// each change so that a newer change can cancel an older one.
		/// </summary>
		private CancellationTokenSource _notificationTcs;
		 

		public override string AnalyticsSection => "settings";
		public override string AnalyticsDetail => "main";

		#region Commands

        /// <summary>
        /// Gets the setting click.
        /// </summary>
        public ICommand SettingClick { get; private set; }
        /// <summary>
        /// Gets or sets the log out.
        /// </summary>
        public ICommand LogOut { get; set; }

        #endregion

        #region ObservableProperties
        /// <summary>
        /// Gets the culture options.
        /// </summary>
        public IList<ListOption> CultureOptions { get; private set; }
        /// <summary>
        /// Gets the general options.
        /// </summary>
        public IList<ListOption> GeneralOptions { get; private set; }
        /// <summary>
        /// Gets the options.
        /// </summary>
        public ObservableCollection<OptionsGroup> Options { get; private set; } = new ObservableCollection<OptionsGroup>();

        /// <summary>
        /// Gets or sets the selected option.
        /// </summary>
        public ListOption SelectedOption
        {
            get { return _selectedOption; }
            set { _selectedOption=value; }
        }

        /// <summary>
        /// Gets or sets the logged in user.
        /// </summary>
        public string LoggedInUser
        {
            get { return _loggedInUser; }
            set { _loggedInUser=value; }
        }

        /// <summary>
        /// Gets or sets the debug authentication URL.
        /// </summary>
        public string DebugAuthUrl
        {
            get { return _debugAuthUrl; }
            set { _debugAuthUrl=value; }
        }

        /// <summary>
        /// Gets or sets the debug platform URL.
        /// </summary>
        public string DebugPlatformUrl
        {
            get { return _debugPlatformUrl; }
            set { _debugPlatformUrl=value; }
        }

        /// <summary>
        /// Gets the view model for checking app updates.
        /// </summary>
	    public AppUpdateViewModel AppUpdate { get; private set; }
		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="T:Elmedex.Atmo.PageModels.Global.SettingsPageModel"/> class.
		/// </summary>
		/// <param name="navigator">Navigator.</param>
		/// <param name="alertService">Alert service.</param>
        /// <param name="analyticsService">Analytics service.</param>
        /// <param name="baseContext">Base Context provided by Login.</param>
        /// <param name="authConfig">Auth Config provided by Login.</param>
        /// <param name="apiGatewayConfig">Apigateway Config provided by Login.</param>
        /// <param name="authService">Service involved with authentication.</param>
        /// <param name="atmoUnitListService">Unit list service.</param>
        /// <param name="replicatedContentService">Replicated content service.</param>
        /// <param name="drawerPageModel">Pagemodel for the left side drawer.</param>
        /// <param name="appUpdate">Represents the app about to be updated.</param>
        /// <param name="cultureService">Culture service</param>
        /// <param name="externalNavigator">External navigator.</param>
	    /// <param name="feedbackService">feedback service</param>
        /// <param name="syncService">Synchonization service.</param>
        /// <param name="surveyLogicService">Responsible service for all survey related logic.</param>
	    public SettingsPageModel(
	        INavigator navigator,
	        IAlertService alertService,
            IAnalyticsService analyticsService,
	        BaseContext baseContext,
	        AuthConfig authConfig,
	        ApiGatewayConfig apiGatewayConfig,
            IAuthService authService,
	        IAtmoUnitListService atmoUnitListService,
	        IReplicatedContentService replicatedContentService,
	        DrawerPageModel drawerPageModel,
	        AppUpdateViewModel appUpdate,
            ICultureService cultureService,
            IExternalNavigator externalNavigator,
            IFeedbackService feedbackService,
            ISyncService syncService,
            ISurveyLogicService surveyLogicService)
			: base(navigator, alertService, analyticsService, replicatedContentService)
		{
            _baseContext = baseContext;
            _authService = authService;
            _cultureService = cultureService;
		    _syncService = syncService;
            _surveyLogicService = surveyLogicService;
			_apiGatewayConfig = apiGatewayConfig;
			_authConfig = authConfig;
            _atmoUnitListService = atmoUnitListService;
            _drawerPageModel = drawerPageModel;
		    _externalNavigator = externalNavigator;
            _feedbackService = feedbackService;

            AppUpdate = appUpdate;

            // Runs only after every field is assigned, because SetContent reads _cultureService,
            // _baseContext and the content service.
            Initialize();

            // The log-out command only opens a confirmation alert; the teardown inside runs when
            // the alert's button is pressed.
            LogOut = new Command(() =>
                ShowAlert(new CommandAlertViewModel(
                    "settings",
                    "log out",
                    null)
                {
                    ButtonCommand = new Command<object>(async obj =>
                    {
                        //notify the drawer page that the user logged out
                        HideAlert();
	                    SafeMessagingCenter.Send(this, "LoggedOut");

						#pragma warning disable Elmedex1801 // EnsureUnsubscribeOccur
	                    // Switching the main page to the landing page and unsubscribing the cloud
	                    // units from notifications run concurrently, and both must finish before
	                    // the session is logged out below.
	                    await Task.WhenAll(
	                        _navigator.SetMainPageModelAsync<LandingPageModel>(),
	                        //release anything involving the cloud or notifications
	                        _atmoUnitListService.UnsubscribeAllCloudUnitsFromNotifications()
	                    );
						#pragma warning restore Elmedex1801 // EnsureUnsubscribeOccur

                        // From here the steps run in order after the awaited navigation: end the
                        // auth session, drop the party ID data source, reset sync and close the
                        // drawer.
                        _authService.LogOut(true);

                        //remove the Party ID from {.visitor_partyID}
                        RemovePartyID();

                        _syncService.Reset();

                        _drawerPageModel.CloseDrawer();

					    await _atmoUnitListService.DisconnectBleUnitsAsync();
                        // The unit list is cleared only after the BLE disconnect has completed.
                        _atmoUnitListService.Units.Clear();
                    }),
                    ButtonText=ReplicatedContentService.GetString("Alert_Button_Logout"),
                    CanClose = true,
                    Heading=ReplicatedContentService.GetString("Alert_Title_Logout"),
                    Message=ReplicatedContentService.GetString("Alert_Message_Logout"),
                    IsDestructive = true
                })
            );
		}

		/// <summary>
		/// Async void: the base handler and SetContent run first, then control returns to the
		/// caller at the first await, and any exception from the resubscribe is swallowed.
		/// </summary>
		protected override async void OnCultureChanged()
		{
			base.OnCultureChanged();
			SetContent();

		    //reboot SSNs to change the push language
		    try
		    {
		        // Cancelling the previous source signals an earlier resubscribe that may still be
		        // running, so two quick culture changes do not leave both going.
		        _notificationTcs?.Cancel();
		        var taskCts = _notificationTcs = new CancellationTokenSource();
                // Unsubscribe completes before subscribe starts, and both get the same token.
                await _atmoUnitListService.UnsubscribeAllCloudUnitsFromNotifications(taskCts.Token);
                await _atmoUnitListService.SubscribeAllCloudUnitsToNotifications(taskCts.Token);
            }
		    catch (Exception)
		    {
                // ignored
		    }
		}

        private void RemovePartyID()
        {
            // The null-conditional call means nothing happens when no analytics service is
            // present.
            _analyticsService?.RemovePersistentDataSources(new[] { "visitor_partyID" });
        }

        private void SetContent()
		{
		    var culturePref = _cultureService.GetCulturePreference();

			PopulateSettingsOptions();

			// The ?? binds tighter than ?:, so for CN the phone number is shown, while elsewhere
			// the preferred username is used, or the email when that is null.
			var loginname = culturePref.Locale.CountryCode == "CN" ? _baseContext.PhoneNumber : _baseContext.PreferredUsername ?? _baseContext.Email;

			_loggedInUser = $"{ReplicatedContentService.GetString("Label_LoggedInUser")}: {loginname}";

			_debugAuthUrl = String.Empty;
			_debugPlatformUrl = string.Empty;
		}

		private void PopulateSettingsOptions()
		{
            // Cleared first because this runs again on every culture change.
            Options.Clear();

            var culturePreference = _cultureService.GetCulturePreference();

            // Position of the legal group in Options: it stays 0 when the culture group is skipped
            // and becomes 1 after that group is added.
            int generalIndex = 0;

            if (culturePreference.Locale.CountryCode != "CN")
            {
                Options.Add(CreateLanguageAndMarketGroup());
                // OptionsGroup is an ObservableCollection of ListOption, so a group can be stored
                // directly as the IList.
                CultureOptions = Options[0];
                ++generalIndex;

                for (int i = 0; i < CultureOptions.Count; i++)
                {
                    // The first row keeps default(Color) as its divider color, and each later row
                    // gets a gray divider.
                    CultureOptions[i].DividerColor = i > 0 ? AtmoColor.Gray3 : default(Color);
                    CultureOptions[i].BackgroundColor = AtmoColor.White;
                    CultureOptions[i].NameTextColor = AtmoColor.Black;
                    CultureOptions[i].DisclosureIcon = "Arrow_Next_Gray.png";
                }
            }

            Options.Add(CreateLegalGroup());
            // For a CN preference only the legal group exists, so generalIndex is still 0 here.
            GeneralOptions = Options[generalIndex];

            for (int i = 0; i < GeneralOptions.Count; i++)
            {
                GeneralOptions[i].DividerColor = i > 0 ? AtmoColor.Gray3 : default(Color);
                GeneralOptions[i].BackgroundColor = AtmoColor.White;
                GeneralOptions[i].NameTextColor = AtmoColor.Black;
                GeneralOptions[i].DisclosureIcon = "Arrow_Next_Gray.png";
            }
		}

	    private OptionsGroup CreateLanguageAndMarketGroup()
	    {
            var culturePreference = _cultureService.GetCulturePreference();

            // Created with isFirstGroup set to true. The subheading keys are built from the
            // language code and the lower-cased country code, so country DE looks up
            // ListOption_Title_Country_de.
            var group = new OptionsGroup(ReplicatedContentService.GetString("Label_Language_Country"), "", true)
            {
                new ListOption
                {
                    Id = "Option_Language",
                    Name = ReplicatedContentService.GetString("ListOption_Setting_Language"),
                    SubHeading = ReplicatedContentService.GetString($"ListOption_Title_Language_{culturePreference.Locale.LanguageCode}"),
                    Command = new Command(() => _navigator.PushAsync<LanguagePageModel>())
                },
                new ListOption
                {
                    Id = "Option_Country",
                    Name = ReplicatedContentService.GetString("ListOption_Setting_Country"),
                    SubHeading = ReplicatedContentService.GetString($"ListOption_Title_Country_{culturePreference.Locale.CountryCode.ToLowerInvariant()}"),
                    Command = new Command(() => _navigator.PushAsync<CountryPageModel>())
                }
            };

            return group;
	    }

	    private OptionsGroup CreateLegalGroup()
	    {
            // Feedback is added in every market, so this group never ends up empty even when KR
            // removes the two legal entries.
            var isKoreanMarket = _cultureService.GetCulturePreference().Locale.CountryCode == "KR";

            var group = new OptionsGroup("");

            if (isKoreanMarket == false)
            {
                group.Add(new ListOption
                {
                    Id = "Option_Privacy",
                    Name = ReplicatedContentService.GetString("ListOption_PrivacyPolicy"),
                    Command = new Command(() => _navigator.PushAsync<PrivacyPolicyPageModel>())
                });
            }

	        if (isKoreanMarket == false)
	        {
	            group.Add(new ListOption
	            {
	                Id = "Option_Terms",
	                Name = ReplicatedContentService.GetString("ListOption_TermsAndConditions"),
	                Command = new Command(() => _navigator.PushAsync<TermsAndConditionsPageModel>())
	            });
	        }

	        group.Add(new ListOption
	        {
	            Id = "Option_Feedback",
	            Name = ReplicatedContentService.GetString("Alert_Title_AppFeedback"),
	            Command = new Command(() =>
	            {
	                //track the event
	                _surveyLogicService.IncrementEventCount("evProvFeedback");
	                _surveyLogicService.ShouldDisplaySurvey("evProvFeedback");
	                _feedbackService.DisplaySurvey();

                    //update the event
                    _surveyLogicService.UpdateSurveyEventInfo("evProvFeedback", true, true);
                    _analyticsService.TrackEvent("feedback_provided", new Dictionary<string, object>
	                {
	                    {"event_category", "settings"},
	                    {"event_name", "provide feedback"}
	                });
	            })
	        });

	        return group;
	    }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        private void Initialize()
		{
		    // Runs the selected option's command with a null parameter, so SelectedOption must be
		    // set before this command executes.
		    SettingClick = new Command(() =>
		    {
		        if (SelectedOption.Command != null)
		        {
		            SelectedOption.Command.Execute(null);
		        }
		    });

			SetContent();
		}
    }

    /// <summary>
    /// A titled group of rows for the grouped settings list; Option holds the title passed in, and
    /// IsFirstGroup is set only for the language and market group.
    /// </summary>
    public class OptionsGroup : ObservableCollection<ListOption>
    {
        public string Option { get; set; }
        public string Subtitle { get; set; }
        public bool IsFirstGroup { get; set; }
        public OptionsGroup(string option, string subtitle = "", bool isFirstGroup = false)
        {
            Option = option;
            Subtitle = subtitle;
            IsFirstGroup = isFirstGroup;
        }
    }
}
