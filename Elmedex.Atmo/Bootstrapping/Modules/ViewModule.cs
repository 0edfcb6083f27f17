/*
 * Registers the app's navigation services, pages and views with the Autofac container. The three
 * view factories, one for each of the view base types Page, AlertView and View, and the Navigator
 * are single shared instances. INavigation and Page come from lambdas that read
 * Application.Current.MainPage when resolved, so the main page must be set before either is first
 * requested. Every page and view registered after them is created anew per resolve, and which unit
 * list page is registered depends on the device idiom read at build time.
 */
using Elmedex.Atmo.Pages.Global;
using Elmedex.Atmo.Pages.OutdoorAirQuality;
using Elmedex.Atmo.Pages.Provisioning;
using Elmedex.Atmo.Pages.Startup;
using Elmedex.Atmo.Pages.Unit;
using Elmedex.Atmo.Pages.Unit.AirQuality;
using Elmedex.Atmo.Pages.Unit.Details;
using Elmedex.Atmo.Pages.Unit.Filters;
using Elmedex.Atmo.Views;
using Elmedex.Atmo.Views.Alerts;
using Elmedex.Atmo.Views.Global;
using Elmedex.Atmo.Views.Provisioning;
using Elmedex.Atmo.Views.Unit;
using Elmedex.ConEx.Services.Bootstrapping;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Views;
using Autofac;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Elmedex.Atmo.Bootstrapping.Modules
{
    /// <summary>
    /// Autofac module for views. Like the view model module, it acts only once added to a
    /// ContainerBuilder before Build.
    /// </summary>
    public class ViewModule : Module
    {
        /// <summary>
        /// Override to add registration components.
        /// </summary>
        /// <param name="builder">The builder through which components can be
        /// registered.</param>
        protected override void Load(ContainerBuilder builder)
        {
            base.Load(builder);

            // AtmoNavigationPage is exposed only as ConexNavigationPage. Because As replaces the
            // default service, resolving AtmoNavigationPage by its own type is not covered by this
            // line.
            builder.RegisterType<AtmoNavigationPage>().As<ConexNavigationPage>();
            // Each IViewFactory<T> is shared for the container's life, so any state a factory
            // keeps is seen by every consumer of that factory type.
            builder.RegisterType<ViewFactory<Page>>().As<IViewFactory<Page>>()
                .SingleInstance();
            builder.RegisterType<ViewFactory<AlertView>>().As<IViewFactory<AlertView>>()
                .SingleInstance();
            builder.RegisterType<ViewFactory<View>>().As<IViewFactory<View>>()
                .SingleInstance();
            // Every consumer of INavigator gets the same Navigator object.
            builder.RegisterType<Navigator>().As<INavigator>().SingleInstance();
            // The lambda runs on first resolution only, and SingleInstance then caches the result.
            // The cached INavigation stays tied to the MainPage current at that moment even if
            // MainPage is later replaced. If MainPage is still null then, reading Navigation from
            // it fails and the resolve fails.
            builder.Register<INavigation>(
                    context => Application.Current.MainPage.Navigation).
                SingleInstance();
            // Without SingleInstance, each resolve of Page reruns the lambda and returns whatever
            // MainPage is current at that time, unlike the cached INavigation above.
            builder.Register<Page>(context => Application.Current.MainPage);
            
            // Pages and views from here on use Autofac's default lifetime, a new instance per
            // resolve, so no page state survives between navigations through the container.
            builder.RegisterType<LandingPage>();
            builder.RegisterType<LearnMorePage>();
            builder.RegisterType<CustomerServicePage>();
            builder.RegisterType<SettingsPage>();
            builder.RegisterType<AlexaTakeOverPage>();

            builder.RegisterType<RegionSelectPage>();
            builder.RegisterType<NavigationMenuPage>();
            builder.RegisterType<LearnMorePage>();
            builder.RegisterType<LanguagePage>();

            builder.RegisterType<CountryPage>();
            builder.RegisterType<CustomerServicePage>();
            builder.RegisterType<AgreementPage>();
            builder.RegisterType<GlobalTabletPage>();

            builder.RegisterType<OutdoorAirQualityPage>();
            builder.RegisterType<OutdoorAirQualityExploreMapPage>();
            builder.RegisterType<PollutantDetailsPage>();
            builder.RegisterType<AqiDetailsPage>();
            builder.RegisterType<CurrentWeatherPage>();
            

            builder.RegisterType<AlexaTakeOverPage>();

            builder.RegisterType<DetailsListPage>();

            builder.RegisterType<SelectUnitPage>();
            builder.RegisterType<AppWalkthroughPage>();
            builder.RegisterType<AppWalkthroughView>();

            //Register Provisioning Pages
            builder.RegisterType<SetupContainerPage>();
            builder.RegisterType<MockProvisioningSettingsPage>();
            builder.RegisterType<BluetoothInstructionsPage>();
            builder.RegisterType<BluetoothConnectingPage>();
            builder.RegisterType<BluetoothDiscoveredPage>();
            builder.RegisterType<PhysicalAccessChallengeInstructionsPage>();
            builder.RegisterType<PhysicalAccessChallengePage>();
            builder.RegisterType<BluetoothConnectedPage>();
            builder.RegisterType<BluetoothOnlyPage>();
            builder.RegisterType<RestoreFactorySettingsPage>();
            builder.RegisterType<NetworkSelectionInstructionsPage>();
            builder.RegisterType<NetworkSelectionPage>();
            builder.RegisterType<EnterNetworkPasswordPage>();
            builder.RegisterType<EnterNetworkCredentialsPage>();
            builder.RegisterType<NetworkConnectingPage>();
            builder.RegisterType<NetworkConnectedPage>();
            builder.RegisterType<CustomizationPage>();
            builder.RegisterType<RegistrationProvisioningPage>();
            builder.RegisterType<SetupSuccessPage>();

            builder.RegisterType<FiltersPage>();
            builder.RegisterType<MiniFiltersPage>();
            builder.RegisterType<PrefilterCleaningPage>();

            //Unit
            builder.RegisterType<DetailsListPage>();
            builder.RegisterType<UnitDetailsPage>();
            builder.RegisterType<EditNameLocationPage>();

            builder.RegisterType<AtmoUnitCardView>();
            builder.RegisterType<DashboardPage>();
            builder.RegisterType<SkyRemoteView>();
            builder.RegisterType<MiniRemoteView>();
            builder.RegisterType<IndoorAirQualityPage>();

            builder.RegisterType<CommandAlertView>();
            builder.RegisterType<MultiOptionAlertView>();
            builder.RegisterType<CheckboxAlertView>();
            builder.RegisterType<AddOrEditFavoriteLocationAlertView>();
            builder.RegisterType<CustomerSupportAlertView>();
            builder.RegisterType<DynamicAlertView>();

            builder.RegisterType<OtherUsersPairedView>();
            builder.RegisterType<ConfirmRemoveOtherUsersView>();
            builder.RegisterType<RemovingOtherUsersView>();
            builder.RegisterType<TroubleConnectingView>();
            builder.RegisterType<ConnectToBluetoothAlertView>();
            builder.RegisterType<CloudUnitOfflineAlertView>();
            builder.RegisterType<FilterLifeStatusView>();
            builder.RegisterType<MiniFilterLifeStatusView>();
            builder.RegisterType<DashboardCardView>();
            builder.RegisterType<ScheduleStatusView>();
            builder.RegisterType<ScheduleCardView>();

            // Same idiom test as in the view model module. A tablet build registers only
            // UnitListPage_Tablet and any other idiom registers only UnitListPage, so the page not
            // chosen cannot be resolved through these lines.
            if (Device.Idiom == TargetIdiom.Tablet)
            {
                builder.RegisterType<UnitListPage_Tablet>();
            }
            else
            {
                builder.RegisterType<UnitListPage>();
            }
            builder.RegisterType<FirmwarePage>();
            builder.RegisterType<SkyUsagePage>();
            builder.RegisterType<MiniUsagePage>();
            builder.RegisterType<AboutPage>();
            builder.RegisterType<NetworkPage>();
            builder.RegisterType<RegistrationPage>();
            builder.RegisterType<RegistrationInfoPage>();
            builder.RegisterType<SchedulingPage>();
            builder.RegisterType<ScheduleModeListPage>();
            builder.RegisterType<CreateSchedulePage>();
            builder.RegisterType<ScheduleSummaryView>();
            builder.RegisterType<MonthlySummaryCarouselView>();
            builder.RegisterType<MonthlySummaryPage>();
            builder.RegisterType<CertificationsPage>();

            // Global
            builder.RegisterType<TermsAndConditionsPage>();
            builder.RegisterType<PrivacyPolicyPage>();
            builder.RegisterType<DrawerPage>();
            builder.RegisterType<LogView>();
            builder.RegisterType<FirmwareUpdatePage>();
            builder.RegisterType<AppUpdateDetailsPage>();
        }
    }
}
