/*
 * Registers the shared ConEx platform services: command helpers, logging, BLE provisioning and
 * security, MQTT, notifications, app updates, HTTP request handling and App Center reporting. Each
 * line maps a concrete class to an interface. Only the SingleInstance registrations keep one
 * object for the container's lifetime; the rest are built anew per resolve.
 */
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Auth;
using Elmedex.ConEx.Services.Client.Networking;
using Elmedex.ConEx.Services.Client.Networking.BLE;
using Elmedex.ConEx.Services.AppUpdate;
using Elmedex.ConEx.Services.Client.AppCenter.Analytics;
using Elmedex.ConEx.Services.Client.AppCenter.Logging;
using Elmedex.ConEx.Services.Client.AWS.Networking;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Encryption;
using Elmedex.ConEx.Services.Networking.BLE;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Logging;
using Elmedex.ConEx.Services.Networking.BLE.Security;
using Elmedex.ConEx.Services.Networking.BLE.Serialization;
using Elmedex.ConEx.Services.Networking.Mqtt;
using Elmedex.ConEx.Services.Notifications;
using Elmedex.ConEx.Services.Persistence;
using Elmedex.ConEx.Services.Synchronization;
using Elmedex.ConEx.Services.Things;
using Elmedex.ConEx.Services.Client.AppCenter;
using Autofac;

namespace Elmedex.Atmo.Bootstrapping.Modules
{
    public class ConExModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            base.Load(builder);

            // The four command types are per resolve, so each consumer holds its own command
            // object and any state it keeps.
            builder.RegisterType<CryptoService>().As<ICryptoService>();
            builder.RegisterType<AsyncCommand>().As<IAsyncCommand>();
            builder.RegisterType<AutoRetryAsyncCommand>().As<IAutoRetryAsyncCommand>();
            builder.RegisterType<InterceptableAsyncCommand>().As<IInterceptableAsyncCommand>();
            builder.RegisterType<DelayedRetryAsyncCommand>().As<IDelayedRetryAsyncCommand>();

            builder.RegisterType<AppCenterConsoleLogger>().As<ILogger>();

            // BLE provisioning and BLE encryption are singletons, so all consumers share one
            // object and whatever state it holds. Device information and authentication are built
            // per resolve.
            builder.RegisterType<BleProvisioningService>().As<IBleProvisioningService>().SingleInstance();

            builder.RegisterType<BleDeviceInformationService>().As<IBleDeviceInformationService>();
            builder.RegisterType<BleAuthenticationService>().As<IBleAuthenticationService>();

            builder.RegisterType<BleEncryptionService>().As<IBleEncryptionService>().SingleInstance();

            // This competes with the AtmoBleSerializationFactory registration in AtmoModule, and
            // whichever module registers later supplies IBleSerializationFactory.
            builder.RegisterType<BleSerializationFactory>().As<IBleSerializationFactory>();

            // ElmedexIdService is registered under its own class only, as a singleton, so it must
            // be requested by that concrete type.
            builder.RegisterType<ElmedexIdService>().SingleInstance();

            builder.RegisterType<CloudFirmwareService>().As<ICloudFirmwareService>();

            builder.RegisterType<MqttClientService>().As<IMqttClientService>();

            builder.RegisterType<BleSecurityService>().As<IBleSecurityService>();

            builder.RegisterType<AuthenticationMessageEncrypter>().As<IAuthenticationMessageEncrypter>();

            builder.RegisterType<AppUpdateService>().As<IAppUpdateService>();

            // Any component that takes an HttpMessageHandler gets a fresh
            // RequestPerformanceLoggingMessageHandler each time.
            builder.RegisterType<RequestPerformanceLoggingMessageHandler>().As<System.Net.Http.HttpMessageHandler>();
            builder
                .RegisterType<Elmedex.Atmo.Services.Persistence.CloudAgreementService>()
                .As<Elmedex.Atmo.Services.Persistence.ICloudAgreementService>();

            builder.RegisterType<NotificationSubscriptionService>().As<INotificationSubscriptionService>();

            builder.RegisterType<FormsPropertiesService>().As<IPropertiesService>();

            builder.RegisterType<FormsThreadHelper>().As<IThreadHelper>();

            //Analytics
            builder.RegisterType<AppCenterCrashReportingService>()
                .As<ICrashReportingService>().SingleInstance();
            // Crash reporting above, and error and event tracking here, all use App Center
            // singletons, so one reporter of each kind serves the whole app.
            builder.RegisterType<AppCenterErrorReportingService>()
                .As<IErrorReportingService>()
                .SingleInstance();
            builder.RegisterType<AppCenterEventTrackingService>()
                .As<IEventTrackingService>()
                .SingleInstance();
            // RegionService has no lifetime, so each resolve gets a new instance.
            builder.RegisterType<RegionService>()
                .As<IRegionService>();
        }
    }
}
