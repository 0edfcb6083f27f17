/*
 * Autofac module that registers a mock implementation for each service interface it names,
 * covering cloud units, shadows, air quality, scheduling, Bluetooth, storage, firmware, MQTT,
 * notifications, culture and location permissions. Registrations marked SingleInstance resolve to
 * one shared object for the container's life; the others get a new object on each resolve. The
 * culture service comes from a factory that applies the saved culture to the threads when it is
 * first resolved and announces later changes through SafeMessagingCenter.
 */
using System;
using System.Globalization;
using Elmedex.Atmo.Domain;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.Services;
using Elmedex.Atmo.Services.AirQuality;
using Elmedex.Atmo.Services.Internationalization;
using Elmedex.Atmo.Services.Networking.BLE;
using Elmedex.Atmo.Services.Networking.Mqtt;
using Elmedex.Atmo.Services.Permissions;
using Elmedex.Atmo.Services.Persistence;
using Elmedex.Atmo.Services.Scheduling;
using Elmedex.Atmo.Services.Things;
using Elmedex.Atmo.Services.Things.Firmware;
using Elmedex.Atmo.Services.Things.Models;
using Elmedex.ConEx.Domain;
using Elmedex.ConEx.Domain.Networking.BLE;
using Elmedex.ConEx.Services.AppUpdate;
using Elmedex.ConEx.Services.Client.AppUpdate;
using Elmedex.ConEx.Services.Client.Durables;
using Elmedex.ConEx.Services.Client.Notifications;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Durables;
using Elmedex.ConEx.Services.Messaging;
using Elmedex.ConEx.Services.Networking.Mqtt;
using Elmedex.ConEx.Services.Notifications;
using Elmedex.ConEx.Services.Permissions;
using Elmedex.ConEx.Services.Things;
using Autofac;
using Xamarin.Forms;

namespace Elmedex.Atmo.Bootstrapping.Modules
{
    /// <summary>
    /// The app's mock mode: its mock services in place of the cloud's, the purifier's and the
    /// phone's. Taken after every other module when the process is started with ATMO_MOCK_MODE=1.
    /// </summary>
    public class MockModule : Module
    {
        /// <summary>
        /// Name of the environment variable that IsMockMode reads.
        /// </summary>
        public const string Setting = "ATMO_MOCK_MODE";

        /// <summary>
        /// True only for "1" or "true" in any letter case; an unset variable gives null and so
        /// false, and values such as "yes" or "0" also give false.
        /// </summary>
        public static bool IsMockMode
        {
            get
            {
                var value = Environment.GetEnvironmentVariable(Setting);
                return value == "1" || string.Equals(value, "true", StringComparison.OrdinalIgnoreCase);
            }
        }

        protected override void Load(ContainerBuilder builder)
        {
            base.Load(builder);

            // One MockContext object answers both BaseContext and AtmoContext, so code asking for
            // either context sees the same instance.
            builder.RegisterType<MockContext>()
                   .As<BaseContext>()
                   .As<AtmoContext>()
                   .SingleInstance();

            // No lifetime is given, so Autofac's default applies and each resolve builds a fresh
            // mock unit.
            builder.RegisterType<MockCloudConnectedSkyUnit>().As<ICloudConnectedSkyUnit>();
            builder.RegisterType<MockCloudConnectedMiniUnit>().As<ICloudConnectedMiniUnit>();

            // One registration answers both interfaces, but without SingleInstance each resolve of
            // either still creates its own object.
            builder.RegisterType<MockCloudAtmoUnitsService>()
                .As<ICloudAtmoUnitsService>()
                .As<ICloudThingsService>();
            builder.RegisterType<MockAtmoUnitShadowService>().As<IAtmoUnitShadowService>();
            builder.RegisterType<MockAtmoUnitShadowServiceManager>().As<IAtmoUnitShadowServiceManager>().SingleInstance();
            builder.RegisterType<MockAirQualityService>().As<IAirQualityService>().SingleInstance();
            builder.RegisterType<MockOutdoorAirQualityService>().As<IOutdoorAirQualityService>().SingleInstance();
            builder.RegisterType<MockSchedulingService>().As<ISchedulingService>().SingleInstance();

            // The purifier nearby: the mock device with its own key exchange.
            builder.RegisterType<MockBluetoothAtmoUnitsService>().As<IBluetoothAtmoUnitsService>();
            builder.RegisterType<MockConnectedBleDevice>().As<IConnectedBleDevice>();
            // Registered only as its own type, so it is resolved by class rather than through an
            // interface.
            builder.RegisterType<MockAuthenticationService>();

            builder.RegisterType<MockStoredAtmoUnitsService>().As<IStoredAtmoUnitsService>().SingleInstance();
            builder.RegisterType<MockSavedLocationInfoService>().As<ISavedLocationInfoService>();
            builder.RegisterType<MockDismissibleAlertStorageService>().As<IDismissibleAlertStorageService>();
            builder.RegisterType<MockUserAgreementService>().As<IUserAgreementService>().SingleInstance();
            builder.RegisterType<MockRegistrationInfoService>().As<IRegistrationInfoService>();

            builder.RegisterType<MockCloudFirmwareService>().As<ICloudFirmwareService>();
            builder.RegisterType<MockMqttClientService>().As<IMqttClientService>();

            builder.RegisterType<MockNotificationSubscriptionService>().As<INotificationSubscriptionService>();
            builder.RegisterType<MockNotificationService>().As<INotificationService>().SingleInstance();
            builder.RegisterType<MockDurablesService>().As<IDurablesService>();
            builder.RegisterType<MockPartiesService>().As<IPartiesService>();
            builder.RegisterType<MockAppUpdateService>().As<IAppUpdateService>();

            // As the phone's culture service: the culture chosen is the threads' culture, and a change is told to the pages.
            builder.Register(c =>
            {
                // Declared before construction so the callback can pass the service itself as the
                // message sender; the variable holds the instance once the constructor has
                // returned.
                MockCultureService cultureService = null;
                cultureService = new MockCultureService(preference =>
                {
                    SetThreadCulture(preference.CultureInfo);
                    // The send is posted to the main thread; a subscriber must use ICultureService
                    // as sender type, CultureInfo as argument and the "CurrentCultureChanged"
                    // message name to receive it.
                    Device.BeginInvokeOnMainThread(() =>
                        SafeMessagingCenter.Send<ICultureService, CultureInfo>(cultureService, "CurrentCultureChanged", preference.CultureInfo));
                });
                // Applies the saved preference when the service is first resolved; as a single
                // instance, this factory runs once per container.
                SetThreadCulture(cultureService.GetCulturePreference().CultureInfo);
                return cultureService;
            }).As<ICultureService>().SingleInstance();
            builder.RegisterType<MockLocationPermissionsService>().As<ILocationPermissionsService>();
        }

        /// <summary>
        /// Sets the calling thread's culture and UI culture, plus the defaults used by threads that
        /// have not set their own, so later background work uses the same culture.
        /// </summary>
        static void SetThreadCulture(CultureInfo cultureInfo)
        {
            CultureInfo.CurrentCulture = cultureInfo;
            CultureInfo.CurrentUICulture = cultureInfo;
            CultureInfo.DefaultThreadCurrentCulture = cultureInfo;
            CultureInfo.DefaultThreadCurrentUICulture = cultureInfo;
        }
    }
}
