/*
 * Registers the app's page models and view models with the Autofac container so they can be
 * resolved by type. Each RegisterType call adds one component. That component is built fresh on
 * every resolve unless it is marked SingleInstance, in which case one shared object lives as long
 * as the container. A few types are exposed under an interface or base type. The unit list choice
 * depends on the device idiom, which is read once while the container is built.
 */
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.Atmo.Views.Alerts;
using Elmedex.ConEx.Services.Bootstrapping;
using Autofac;
using Xamarin.Essentials;
using Xamarin.Forms;
using Elmedex.Atmo.PageModels;
using Elmedex.Atmo.PageModels.Global;
using Elmedex.Atmo.PageModels.OutdoorAirQuality;
using Elmedex.Atmo.PageModels.Provisioning;
using Elmedex.Atmo.PageModels.Startup;
using Elmedex.Atmo.PageModels.Unit;
using Elmedex.Atmo.PageModels.Unit.AirQuality;
using Elmedex.Atmo.PageModels.Unit.Details;
using Elmedex.Atmo.PageModels.Unit.Filters;
using Elmedex.Atmo.ViewModels;
using Elmedex.Atmo.ViewModels.Global;
using Elmedex.Atmo.ViewModels.OutdoorAirQuality;
using Elmedex.Atmo.ViewModels.OutdoorAirQuality.Location;
using Elmedex.Atmo.ViewModels.Provisioning;
using Elmedex.Atmo.ViewModels.Unit;

namespace Elmedex.Atmo.Bootstrapping.Modules
{
    /// <summary>
    /// Autofac module. Its registrations take effect only when it is added to a ContainerBuilder
    /// before Build is called.
    /// </summary>
    public class ViewModelModule : Module
    {
        /// <summary>
        /// Override to add registration components.
        /// </summary>
        /// <param name="builder">The builder through which components can be
        /// registered.</param>
        protected override void Load(ContainerBuilder builder)
        {
            base.Load(builder);

            // SingleInstance makes every resolve of LandingPageModel return the same object for
            // the container's lifetime, so any state it holds survives leaving and re-entering the
            // page. Most page models below get a new instance per resolve.
            builder.RegisterType<LandingPageModel>().SingleInstance();
            builder.RegisterType<RegionSelectPageModel>();

            builder.RegisterType<NavigationMenuPageModel>();
            builder.RegisterType<LearnMorePageModel>();

            builder.RegisterType<SettingsPageModel>();
            builder.RegisterType<AgreementPageModel>();

            builder.RegisterType<LanguagePageModel>();
            builder.RegisterType<CountryPageModel>();
            builder.RegisterType<CustomerServicePageModel>();

            builder.RegisterType<FAQItemViewModel>();

            builder.RegisterType<GlobalTabletPageModel>();
            builder.RegisterType<AlexaTakeOverPageModel>();

            builder.RegisterType<DetailsListPageModel>();

            builder.RegisterType<SelectUnitPageModel>();
            builder.RegisterType<AppWalkthroughPageModel>();
            builder.RegisterType<AppWalkthroughViewModel>();

            //Register Provisioning Page Models
            builder.RegisterType<SetupContainerPageModel>();
            // Each closed generic SetupContainerPageModel<T> is a component of its own. It is
            // separate from the non-generic SetupContainerPageModel above and from the inner page
            // model registered further down, so a setup step hosted this way needs its own line
            // like these five.
            builder.RegisterType<SetupContainerPageModel<PhysicalAccessChallengePageModel>>();
            builder.RegisterType<SetupContainerPageModel<BluetoothOnlyPageModel>>();
            builder.RegisterType<SetupContainerPageModel<NetworkSelectionPageModel>>();
            builder.RegisterType<SetupContainerPageModel<EnterNetworkPasswordPageModel>>();
            builder.RegisterType<SetupContainerPageModel<EnterNetworkCredentialsPageModel>>();
            builder.RegisterType<MockProvisioningSettingsPageModel>();

            builder.RegisterType<BluetoothInstructionsPageModel>();
            builder.RegisterType<BluetoothConnectingPageModel>();
            builder.RegisterType<BluetoothDiscoveredPageModel>();
            builder.RegisterType<PhysicalAccessChallengeInstructionsPageModel>();
            builder.RegisterType<PhysicalAccessChallengePageModel>();
            builder.RegisterType<BluetoothConnectedPageModel>();
            builder.RegisterType<BluetoothOnlyPageModel>();
            builder.RegisterType<RestoreFactorySettingsPageModel>();
            builder.RegisterType<NetworkSelectionInstructionsPageModel>();
            builder.RegisterType<NetworkSelectionPageModel>();
            builder.RegisterType<EnterNetworkPasswordPageModel>();
            builder.RegisterType<EnterNetworkCredentialsPageModel>();
            builder.RegisterType<NetworkConnectingPageModel>();
            builder.RegisterType<NetworkConnectedPageModel>();
            builder.RegisterType<CustomizationPageModel>();
            builder.RegisterType<RegistrationProvisioningPageModel>();
            builder.RegisterType<SetupSuccessPageModel>();

            builder.RegisterType<CommandAlertViewModel>();
            builder.RegisterType<MultiOptionAlertViewModel>();
            builder.RegisterType<CustomerSupportAlertViewModel>();
            builder.RegisterType<DynamicAlertViewModel>();

            builder.RegisterType<OtherUsersPairedViewModel>();
            builder.RegisterType<ConfirmRemoveOtherUsersViewModel>();
            builder.RegisterType<RemovingOtherUsersViewModel>();
            builder.RegisterType<TroubleConnectingViewModel>();
            builder.RegisterType<ConnectToBluetoothAlertViewModel>();
            builder.RegisterType<CloudUnitOfflineAlertViewModel>();

            // Register Unit Model Pages
            if (Device.Idiom == TargetIdiom.Tablet)
            {
                // Device.Idiom is read once, while the container is built, so the tablet or phone
                // choice is fixed for the container's life. Both branches register under
                // BaseUnitListPageModel, so callers resolve the base type and get whichever class
                // applies. Because As replaces the default service, the concrete class is not
                // resolvable by its own name through this line.
                builder.RegisterType<UnitListPageModel_Tablet>().As<BaseUnitListPageModel>().SingleInstance();
            }
            else
            {
                // Every idiom other than Tablet takes this branch, including Phone, Desktop and
                // Unsupported.
                builder.RegisterType<UnitListPageModel>().As<BaseUnitListPageModel>().SingleInstance();
            }

            builder.RegisterType<ScheduleViewModel>();

            builder.RegisterType<SkyRemoteViewModel>();
            builder.RegisterType<MiniRemoteViewModel>();
            // A nested class is a type of its own, so registering it does not register its
            // containing SkyDashboardPageModel, which is registered separately further down.
            builder.RegisterType<SkyDashboardPageModel.DashboardFiltersPageModel>();
            builder.RegisterType<MiniDashboardPageModel.DashboardMiniFiltersPageModel>();

            builder.RegisterType<DetailsListPageModel>();
            builder.RegisterType<EditNameLocationPageModel>();
            builder.RegisterType<FirmwarePageModel>();
            builder.RegisterType<SkyUsagePageModel>();
            builder.RegisterType<SkyUsageViewModel>();
            builder.RegisterType<MiniUsagePageModel>();
            builder.RegisterType<MiniUsageViewModel>();
            builder.RegisterType<AboutPageModel>();
            builder.RegisterType<NetworkPageModel>();
            builder.RegisterType<RegistrationPageModel>();
            builder.RegisterType<RegistrationInfoPageModel>();
            // One RegistrationViewModel is shared by every component that takes it.
            // RegistrationPageModel and RegistrationInfoPageModel above are built anew per
            // resolve, so they can see the same registration state through it.
            builder.RegisterType<RegistrationViewModel>().SingleInstance();
            builder.RegisterType<FilterRegistrationViewModel>();
            builder.RegisterType<CertificationsPageModel>();
            builder.RegisterType<SchedulingPageModel>();
            builder.RegisterType<ScheduleModeListPageModel>();
            builder.RegisterType<CreateSchedulePageModel>();
            builder.RegisterType<TermsAndConditionsPageModel>();
            builder.RegisterType<PrivacyPolicyPageModel>();

            builder.RegisterType<UnitDetailsPageModel>();
            builder.RegisterType<PrefilterViewModel>();
            builder.RegisterType<FilterViewModel>();
            builder.RegisterType<PurchaseFiltersViewModel>();
            builder.RegisterType<ScheduleSummaryViewModel>();
            builder.RegisterType<ScheduleStatusViewModel>();
            builder.RegisterType<MonthlySummaryCarouselViewModel>();
            builder.RegisterType<MonthlySummaryPageModel>();
            builder.RegisterType<MonthlySummaryViewModel>();

            // Listing As<SkyUnitViewModel>() next to the interface keeps the concrete type
            // resolvable, because calling As drops the default self registration. Each resolve by
            // either type still builds a new object, and the mini registration on the next line
            // works the same way.
            builder.RegisterType<SkyUnitViewModel>().As<SkyUnitViewModel>().As<ISkyUnitViewModel>();
            builder.RegisterType<MiniUnitViewModel>().As<MiniUnitViewModel>().As<IMiniUnitViewModel>();
            builder.RegisterType<SkyDashboardPageModel>();
            builder.RegisterType<MiniDashboardPageModel>();

            builder.RegisterType<IndoorAirQualityPageModel>();
            builder.RegisterType<SkyFiltersPageModel>();
            builder.RegisterType<MiniFiltersPageModel>();
            builder.RegisterType<PrefilterCleaningPageModel>();

            builder.RegisterType<DrawerPageModel>();
            builder.RegisterType<FirmwareUpdatePageModel>();
            // AppUpdateViewModel is a single shared instance, while AppUpdateDetailsPageModel is
            // created fresh each time. Every details page therefore sees the same update state.
            builder.RegisterType<AppUpdateViewModel>().SingleInstance();
            builder.RegisterType<AppUpdateDetailsPageModel>();

            builder.RegisterType<OutdoorAirQualityViewModel>();
            builder.RegisterType<OutdoorAirQualityPageModel>();
            builder.RegisterType<OutdoorAirQualityExploreMapPageModel>();
            // CurrentLocationViewModel is shared for the container's life. The saved,
            // search-completion and air quality location view models below get a new object per
            // resolve.
            builder.RegisterType<CurrentLocationViewModel>().SingleInstance();
            builder.RegisterType<SavedLocationViewModel>();
            builder.RegisterType<SearchCompletionLocationViewModel>();
            builder.RegisterType<AirQualityLocationViewModel>();
            builder.RegisterType<LocationListViewModel>();
            builder.RegisterType<PollutantDetailsPageModel>();
            builder.RegisterType<AqiDetailsPageModel>();
            builder.RegisterType<CurrentWeatherPageModel>();
            builder.RegisterType<AddOrEditFavoriteLocationAlertViewModel>();
            builder.RegisterType<OutdoorAirQualityGlanceViewModel>();

            // The two filter life status view models are separate components with no shared
            // service declared here, so consumers request one or the other by concrete type.
            builder.RegisterType<FilterLifeStatusViewModel>();
            builder.RegisterType<MiniFilterLifeStatusViewModel>();
        }
    }
}
