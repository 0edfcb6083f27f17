/*
 * Builds the Autofac container for the app and connects it to the rest of the program. Run
 * configures and builds the container, starts crash reporting, and gives the container to the App.
 * It then fills three factories with view-model-to-view pairs, one each for pages, alert views and
 * plain views, and assigns resolved services to static properties of translators, converters and
 * behaviors. Run then starts setting the main page on a background task without awaiting it, and
 * registers persistent analytics data. The static properties assigned here are shared by every
 * instance of those classes, so they hold whatever service was assigned last.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Elmedex.Atmo.Bootstrapping.Modules;
using Elmedex.Atmo.Bootstrapping.Modules.Abstract;
using Elmedex.Atmo.Internationalization.Translators;
using Elmedex.Atmo.Pages.Global;
using Elmedex.Atmo.Pages.OutdoorAirQuality;
using Elmedex.Atmo.Pages.Provisioning;
using Elmedex.Atmo.Pages.Startup;
using Elmedex.Atmo.Pages.Unit;
using Elmedex.Atmo.Pages.Unit.AirQuality;
using Elmedex.Atmo.Pages.Unit.Details;
using Elmedex.Atmo.Pages.Unit.Filters;
using Elmedex.Atmo.PageModels;
using Elmedex.Atmo.PageModels.Global;
using Elmedex.Atmo.PageModels.OutdoorAirQuality;
using Elmedex.Atmo.PageModels.Provisioning;
using Elmedex.Atmo.PageModels.Startup;
using Elmedex.Atmo.PageModels.Unit;
using Elmedex.Atmo.PageModels.Unit.AirQuality;
using Elmedex.Atmo.PageModels.Unit.Details;
using Elmedex.Atmo.PageModels.Unit.Filters;
using Elmedex.Atmo.Services;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.Atmo.ViewModels.Global;
using Elmedex.Atmo.ViewModels.Provisioning;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.Atmo.Views;
using Elmedex.Atmo.Views.Alerts;
using Elmedex.Atmo.Views.Converters;
using Elmedex.Atmo.Views.Global;
using Elmedex.Atmo.Views.OutdoorAirQuality;
using Elmedex.Atmo.Views.Provisioning;
using Elmedex.Atmo.Views.Unit;
using Elmedex.ConEx.Domain;
using Elmedex.ConEx.Domain.Models.Culture;
using Elmedex.ConEx.Services;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Bootstrapping;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Internationalization;
using Elmedex.ConEx.Services.Persistence;
using Elmedex.ConEx.Services.Views;
using Elmedex.ConEx.Services.Views.Behaviors;
using Autofac;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using AccessibilityEffect = Elmedex.ConEx.Services.AccessibilityEffect;

namespace Elmedex.Atmo.Bootstrapping
{
    /// <summary>
    /// Holds the App it was created for. Run drives the whole setup; ConfigureContainer is static,
    /// so its registrations can be applied to any ContainerBuilder without a Bootstrapper instance.
    /// </summary>
    public class Bootstrapper
    {
        /// <summary>
        /// Receives the built container through SetContainer during Run.
        /// </summary>
        private readonly App _application;

        public Bootstrapper(App application)
        {
            _application = application;
        }

        /// <summary>
        /// The order of steps matters. The container must exist before anything is resolved. The
        /// factories are filled before the main-page task is started, so that task finds the
        /// mappings it needs. Because the main-page task is started without being awaited, Run can
        /// return, and the analytics data can be added, before the main page has been set.
        /// </summary>
        public void Run()
        {
            // build the container
            var builder = new ContainerBuilder();
            // All module and type registrations are made on the builder first. Build then turns
            // them into the container that every later step resolves from.
            ConfigureContainer(builder);
            var container = builder.Build();

            // start any services that need to
            container.Resolve<ICrashReportingService>().Start();

            // configure the page factory
            var pageFactory = container.Resolve<IViewFactory<Page>>();
            // Three separate factories are resolved, one for each visual base type: Page,
            // AlertView and View. Each one is filled by its own Register method below.
            var alertFactory = container.Resolve<IViewFactory<AlertView>>();
            var viewFactory = container.Resolve<IViewFactory<View>>();

            // The App is given the same container whose factories are filled in the next calls.
            _application.SetContainer(container);
            RegisterResources();
            RegisterPages(pageFactory);
            RegisterAlerts(alertFactory);
            RegisterViews(viewFactory);

            // configure translators
            var replicatedContentService = container.Resolve<IReplicatedContentService>();

            // These classes read their services from static properties rather than from the
            // container, so each property is assigned here. Most of the lines call Resolve again
            // for IReplicatedContentService; the later assignments reuse the one instance already
            // held in replicatedContentService.
            TrackedLinkBehavior.AnalyticsService = container.Resolve<IAnalyticsService>();
            TranslateExtension.ReplicatedContentService = container.Resolve<IReplicatedContentService>();
            SkyIndoorAirQualityLevelTranslator.ReplicatedContentService = container.Resolve<IReplicatedContentService>();
            AirQualityTranslator.ReplicatedContentService = container.Resolve<IReplicatedContentService>();
            PollutantTypeTranslator.ReplicatedContentService = container.Resolve<IReplicatedContentService>();
            PollenQualityTranslator.ReplicatedContentService = container.Resolve<IReplicatedContentService>();
            LocationTranslator.ReplicatedContentService = container.Resolve<IReplicatedContentService>();
            FilterStatusTranslator.ReplicatedContentService = container.Resolve<IReplicatedContentService>();
            PercentageStringConverter.ReplicatedContentService = container.Resolve<IReplicatedContentService>();
            SecondsToHoursConverter.ReplicatedContentService = container.Resolve<IReplicatedContentService>();
            OperatingModeTranslator.ReplicatedContentService = container.Resolve<IReplicatedContentService>();
            SecurityTypeTranslator.ReplicatedContentService = container.Resolve<IReplicatedContentService>();
            WeatherIconCodeTranslator.ReplicatedContentService = container.Resolve<IReplicatedContentService>();
            TemperatureTranslator.ReplicatedContentService = container.Resolve<IReplicatedContentService>();
            // TemperatureTranslator is the only translator here that gets both the replicated
            // content service and the culture service. AccessibilityEffect gets only the culture
            // service.
            TemperatureTranslator.CultureService = container.Resolve<ICultureService>();
            AccessibilityEffect.CultureService = container.Resolve<ICultureService>();
            // From here on, every converter and translator shares the single
            // replicatedContentService instance resolved before these assignments.
            RangeConverter.ReplicatedContentService = replicatedContentService;
            CompassPointConverter.ReplicatedContentService = replicatedContentService;
            ConcentrationUnitsTranslator.ReplicatedContentService = replicatedContentService;
            LastConnectedDateTranslator.ReplicatedContentService = replicatedContentService;
            TimeConverter.ReplicatedContentService = replicatedContentService;
            TwoLetterDayAbbreviationConverter.ReplicatedContentService = replicatedContentService;
            ScheduleSummaryDayConverter.ReplicatedContentService = replicatedContentService;
            ScheduleSummaryTimeConverter.ReplicatedContentService = replicatedContentService;
            MonthlySummaryMonthConverter.ReplicatedContentService = replicatedContentService;

            // set up the app
            Task.Factory.StartNew(async () => await App.Initialization.SetMainPageAsync(container, false));

            // add persistent analytics data
            AddPersistentAnalyticsInfo(container);
        }

        /// <summary>
        /// In Autofac, when two registrations provide the same service, the last one wins by
        /// default. So the order of modules here decides which implementations are used: the
        /// platform module and, in mock mode, MockModule come after the shared modules and can
        /// override them.
        /// </summary>
        public static void ConfigureContainer(ContainerBuilder builder)
        {
            builder.RegisterModule<ConExModule>();
            builder.RegisterModule<AwsModule>();
            builder.RegisterModule<DurablesModule>();
            builder.RegisterModule<AtmoModule>();
            builder.RegisterModule<ViewModelModule>();
            builder.RegisterModule<PresentationServiceModule>();
            builder.RegisterModule<ViewModule>();
            builder.RegisterModule<ConfigModule>();
            // AtmoUnitListService is registered as a single instance, so every resolver shares one
            // object. SkyFeedbackService keeps Autofac's default per-dependency lifetime, so each
            // resolve creates a new instance.
            builder.RegisterType<AtmoUnitListService>().As<IAtmoUnitListService>().SingleInstance();
            builder.RegisterType<SkyFeedbackService>().As<IFeedbackService>();

            // Xamarin.Forms DependencyService returns the PlatformModule implementation registered
            // by the running platform project. Its registrations are added after the shared
            // modules.
            var platformModule = DependencyService.Get<PlatformModule>();
            builder.RegisterModule(platformModule);

            // MockModule is registered only when IsMockMode is true. Because it comes last, its
            // registrations take precedence over those of every module above.
            if (MockModule.IsMockMode)
            {
                builder.RegisterModule<MockModule>();
            }
        }

        public void RegisterResources()
        {
        }

        /// <summary>
        /// Each Register call maps a page model type to the page type that presents it. The factory
        /// keys the mapping by model type, so registering the same model again leaves only the
        /// latest page type for it.
        /// </summary>
        public void RegisterPages(IViewFactory<Page> pageFactory)
        {
            // assign the page factory to the necessary behaviors
            ResolvePageBehavior.PageFactory = pageFactory;
            // Both behaviors are given the factory before any pair is registered. They hold a
            // reference to the same factory object, so the registrations made below are visible to
            // them.
            ResolveTitleBehavior.PageFactory = pageFactory;

            pageFactory.Register<LandingPageModel, LandingPage>();
            pageFactory.Register<RegionSelectPageModel, RegionSelectPage>();

            // The choice is made once, when pages are registered. On a tablet only the tablet unit
            // list pair is registered; any other idiom gets the phone pair.
            if (Device.Idiom == TargetIdiom.Tablet)
            {
                pageFactory.Register<UnitListPageModel_Tablet, UnitListPage_Tablet>();
            }
            else
            {
                pageFactory.Register<UnitListPageModel, UnitListPage>();
            }

            pageFactory.Register<AgreementPageModel, AgreementPage>();
            pageFactory.Register<SettingsPageModel, SettingsPage>();
            pageFactory.Register<LanguagePageModel, LanguagePage>();
            pageFactory.Register<CountryPageModel, CountryPage>();
            pageFactory.Register<PollutantDetailsPageModel, PollutantDetailsPage>();
            pageFactory.Register<AqiDetailsPageModel, AqiDetailsPage>();
            pageFactory.Register<OutdoorAirQualityPageModel, OutdoorAirQualityPage>();
            pageFactory.Register<OutdoorAirQualityExploreMapPageModel, OutdoorAirQualityExploreMapPage>();
            pageFactory.Register<CurrentWeatherPageModel, CurrentWeatherPage>();
            pageFactory.Register<NavigationMenuPageModel, NavigationMenuPage>();
            pageFactory.Register<LearnMorePageModel, LearnMorePage>();
            pageFactory.Register<CustomerServicePageModel, CustomerServicePage>();
            pageFactory.Register<GlobalTabletPageModel, GlobalTabletPage>();
            pageFactory.Register<AlexaTakeOverPageModel, AlexaTakeOverPage>();
            pageFactory.Register<DetailsListPageModel, DetailsListPage>();
            pageFactory.Register<SelectUnitPageModel, SelectUnitPage>();
            pageFactory.Register<AppWalkthroughPageModel, AppWalkthroughPage>();

            // Each closed generic SetupContainerPageModel type is a distinct key in the factory,
            // so every variant needs its own registration. All of them map to the same
            // SetupContainerPage.
            pageFactory.Register<SetupContainerPageModel, SetupContainerPage>();
            pageFactory.Register<SetupContainerPageModel<PhysicalAccessChallengePageModel>, SetupContainerPage>();
            pageFactory.Register<SetupContainerPageModel<BluetoothOnlyPageModel>, SetupContainerPage>();
            pageFactory.Register<SetupContainerPageModel<NetworkSelectionPageModel>, SetupContainerPage>();
            pageFactory.Register<SetupContainerPageModel<EnterNetworkPasswordPageModel>, SetupContainerPage>();
            pageFactory.Register<SetupContainerPageModel<EnterNetworkCredentialsPageModel>, SetupContainerPage>();

            pageFactory.Register<MockProvisioningSettingsPageModel, MockProvisioningSettingsPage>();
            pageFactory.Register<BluetoothInstructionsPageModel, BluetoothInstructionsPage>();
            pageFactory.Register<BluetoothConnectingPageModel, BluetoothConnectingPage>();
            pageFactory.Register<BluetoothDiscoveredPageModel, BluetoothDiscoveredPage>();
            pageFactory.Register<PhysicalAccessChallengeInstructionsPageModel, PhysicalAccessChallengeInstructionsPage>();
            pageFactory.Register<PhysicalAccessChallengePageModel, PhysicalAccessChallengePage>();
            pageFactory.Register<BluetoothConnectedPageModel, BluetoothConnectedPage>();
            pageFactory.Register<BluetoothOnlyPageModel, BluetoothOnlyPage>();
            pageFactory.Register<RestoreFactorySettingsPageModel, RestoreFactorySettingsPage>();
            pageFactory.Register<NetworkSelectionInstructionsPageModel, NetworkSelectionInstructionsPage>();
            pageFactory.Register<NetworkSelectionPageModel, NetworkSelectionPage>();
            pageFactory.Register<EnterNetworkPasswordPageModel, EnterNetworkPasswordPage>();
            pageFactory.Register<EnterNetworkCredentialsPageModel, EnterNetworkCredentialsPage>();

            pageFactory.Register<NetworkConnectingPageModel, NetworkConnectingPage>();
            pageFactory.Register<NetworkConnectedPageModel, NetworkConnectedPage>();
            pageFactory.Register<CustomizationPageModel, CustomizationPage>();
            pageFactory.Register<RegistrationProvisioningPageModel, RegistrationProvisioningPage>();
            pageFactory.Register<SetupSuccessPageModel, SetupSuccessPage>();

            // A page type can serve more than one model type: DashboardPage is registered for both
            // SkyDashboardPageModel and MiniDashboardPageModel.
            pageFactory.Register<SkyDashboardPageModel, DashboardPage>();
            pageFactory.Register<MiniDashboardPageModel, DashboardPage>();
            pageFactory.Register<IndoorAirQualityPageModel, IndoorAirQualityPage>();
            // The nested filter models declared inside the dashboard models are separate types
            // from MiniFiltersPageModel, so each is registered on its own. Both mini variants map
            // to MiniFiltersPage.
            pageFactory.Register<SkyDashboardPageModel.DashboardFiltersPageModel, FiltersPage>();
            pageFactory.Register<MiniFiltersPageModel, MiniFiltersPage>();
            pageFactory.Register<PrefilterCleaningPageModel, PrefilterCleaningPage>();
            pageFactory.Register<MiniDashboardPageModel.DashboardMiniFiltersPageModel, MiniFiltersPage>();
            pageFactory.Register<UnitDetailsPageModel, UnitDetailsPage>();
            pageFactory.Register<DetailsListPageModel, DetailsListPage>();
            pageFactory.Register<EditNameLocationPageModel, EditNameLocationPage>();
            pageFactory.Register<FirmwarePageModel, FirmwarePage>();
            pageFactory.Register<SkyUsagePageModel, SkyUsagePage>();
            pageFactory.Register<MiniUsagePageModel, MiniUsagePage>();
            pageFactory.Register<AboutPageModel, AboutPage>();
            pageFactory.Register<NetworkPageModel, NetworkPage>();
            pageFactory.Register<RegistrationPageModel, RegistrationPage>();
            pageFactory.Register<RegistrationInfoPageModel, RegistrationInfoPage>();
            pageFactory.Register<SchedulingPageModel, SchedulingPage>();
            pageFactory.Register<ScheduleModeListPageModel, ScheduleModeListPage>();
            pageFactory.Register<CreateSchedulePageModel, CreateSchedulePage>();
            pageFactory.Register<MonthlySummaryPageModel, MonthlySummaryPage>();
            pageFactory.Register<CertificationsPageModel, CertificationsPage>();

            pageFactory.Register<TermsAndConditionsPageModel, TermsAndConditionsPage>();
            pageFactory.Register<PrivacyPolicyPageModel, PrivacyPolicyPage>();

            pageFactory.Register<DrawerPageModel, ConEx.Services.Views.DrawerPage>();

            pageFactory.Register<FirmwareUpdatePageModel, FirmwareUpdatePage>();
            pageFactory.Register<AppUpdateDetailsPageModel, AppUpdateDetailsPage>();
        }

        /// <summary>
        /// Alert view models are registered with the AlertView factory, so an alert is resolved
        /// through alertFactory rather than through the page or view factory.
        /// </summary>
        public void RegisterAlerts(IViewFactory<AlertView> alertFactory)
        {
            alertFactory.Register<CommandAlertViewModel, CommandAlertView>();
            alertFactory.Register<MultiOptionAlertViewModel, MultiOptionAlertView>();
            alertFactory.Register<CheckboxAlertViewModel, CheckboxAlertView>();
            alertFactory.Register<AddOrEditFavoriteLocationAlertViewModel, AddOrEditFavoriteLocationAlertView>();
            alertFactory.Register<CustomerSupportAlertViewModel, CustomerSupportAlertView>();
            alertFactory.Register<DynamicAlertViewModel, DynamicAlertView>();
            alertFactory.Register<ConnectToBluetoothAlertViewModel, ConnectToBluetoothAlertView>();
            alertFactory.Register<CloudUnitOfflineAlertViewModel, CloudUnitOfflineAlertView>();
        }

        /// <summary>
        /// Registers reusable views that appear inside pages. ResolveViewBehavior is given the
        /// factory before any pair is added, the same way the page behaviors are in RegisterPages.
        /// </summary>
        public void RegisterViews(IViewFactory<View> viewFactory)
        {
            // assign the view factory to the necessary behaviors
            ResolveViewBehavior.ViewFactory = viewFactory;

            // The first group of pairs belongs to the provisioning view models; the group after it
            // belongs to the unit view models.
            viewFactory.Register<OtherUsersPairedViewModel, OtherUsersPairedView>();
            viewFactory.Register<ConfirmRemoveOtherUsersViewModel, ConfirmRemoveOtherUsersView>();
            viewFactory.Register<RemovingOtherUsersViewModel, RemovingOtherUsersView>();
            viewFactory.Register<TroubleConnectingViewModel, TroubleConnectingView>();

            viewFactory.Register<SkyRemoteViewModel, SkyRemoteView>();
            viewFactory.Register<MiniRemoteViewModel, MiniRemoteView>();
            viewFactory.Register<ScheduleViewModel, ScheduleCardView>();
            viewFactory.Register<FilterLifeStatusViewModel, FilterLifeStatusView>();
            viewFactory.Register<MiniFilterLifeStatusViewModel, MiniFilterLifeStatusView>();
            viewFactory.Register<ScheduleSummaryViewModel, ScheduleSummaryView>();
            viewFactory.Register<ScheduleStatusViewModel, ScheduleStatusView>();
            viewFactory.Register<AppWalkthroughViewModel, AppWalkthroughView>();
            viewFactory.Register<MonthlySummaryCarouselViewModel, MonthlySummaryCarouselView>();
        }

        /// <summary>
        /// Sends a fixed set of fields to the analytics service, combined with three values taken
        /// at run time: the platform, and the country and language of the stored culture
        /// preference. For example, a RuntimePlatform of "Android" is stored as "android" under
        /// site_type.
        /// </summary>
        private void AddPersistentAnalyticsInfo(IContainer container)
        {
            // The preference and its Locale must both be non-null, because their CountryCode and
            // LanguageCode are read when the dictionary is built.
            var culturePreference = container.Resolve<ICultureService>().GetCulturePreference();

            // The resolved BaseContext is not kept; only the act of resolving it takes place here.
            container.Resolve<BaseContext>();

            // The null-conditional call skips adding the data when the resolved analytics service
            // is null. All the keys from app_digitalProperty downward carry constant strings.
            container.Resolve<IAnalyticsService>()
                     ?.AddPersistentDataSources(new Dictionary<string, object>
                     {
                         {"site_type", Device.RuntimePlatform.ToLower()},
                         {"site_country", culturePreference.Locale.CountryCode},
                         {"site_language", culturePreference.Locale.LanguageCode},

                         {"app_digitalProperty", "sky app"},
                         {"site_prefix", "elmedex"},
                         {"site_region", "global"},
                         {"site_subRegion", "corporate"},
                         {"site_type_short", "app"},
                         {"site_webProperty", "atmosphere connect"},
                         {"site_webProperty_mod", "atmosphere connect | app"},
                     });
        }
    }
}
