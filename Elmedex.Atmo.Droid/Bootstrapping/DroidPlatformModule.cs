/*
 * The Android half of the app's container: the shared modules register what every platform shares,
 * and Bootstrapper.ConfigureContainer asks the DependencyService for the PlatformModule, which on
 * Android is this one. It registers the Android implementations of the platform services, the
 * Android configuration of analytics, crash reporting, surveys and notifications, the Android
 * application, its context and the main activity, and the sign-in service that follows the
 * country (the login center in China, the Elmedex ID elsewhere). It also gives the sign-in
 * settings the app's deep-link scheme, read from MainActivity's intent filter.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Autofac;
using Elmedex.Atmo.Bootstrapping.Modules.Abstract;
using Elmedex.Atmo.Droid.Bootstrapping;
using Elmedex.Atmo.Droid.Configuration;
using Elmedex.Atmo.Droid.Services;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.Services.Auth;
using Elmedex.ConEx.Services;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Analytics.Configuration;
using Elmedex.ConEx.Services.Auth;
using Elmedex.ConEx.Services.Client.Auth;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Droid;
using Elmedex.ConEx.Services.Droid.Alerts;
using Elmedex.ConEx.Services.Droid.Analytics;
using Elmedex.ConEx.Services.Droid.Auth;
using Elmedex.ConEx.Services.Droid.Culture;
using Elmedex.ConEx.Services.Droid.Geo;
using Elmedex.ConEx.Services.Droid.Helpers;
using Elmedex.ConEx.Services.Droid.Navigation;
using Elmedex.ConEx.Services.Droid.Networking.BLE;
using Elmedex.ConEx.Services.Droid.Notifications;
using Elmedex.ConEx.Services.Droid.Notifications.Configuration;
using Elmedex.ConEx.Services.Droid.Persistence;
using Elmedex.ConEx.Services.Geo;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Networking.BLE;
using Elmedex.ConEx.Services.Notifications;
using Elmedex.ConEx.Services.Notifications.Configuration;
using Elmedex.ConEx.Services.Permissions;
using Elmedex.ConEx.Services.Persistence;
using Elmedex.ConEx.Services.Qualtrics.Configuration;
using Tealium;
using Tealium.Droid;
using Xamarin.Forms;
using Application = Android.App.Application;

[assembly: Dependency(typeof(DroidPlatformModule))]

namespace Elmedex.Atmo.Droid.Bootstrapping
{
    public class DroidPlatformModule : PlatformModule
    {
        protected override void Load(ContainerBuilder builder)
        {
            base.Load(builder);

            // The sign-in pages send the browser back to the scheme MainActivity takes view intents for.
            var deepLink = typeof(MainActivity).GetCustomAttributes(typeof(IntentFilterAttribute), false)
                .Cast<IntentFilterAttribute>()
                .First(f => !string.IsNullOrEmpty(f.DataScheme));
            AtmoAuthConfig.AppScheme = deepLink.DataScheme + "://";

            builder.Register(c => MainApplication.Instance).As<Application>();
            builder.Register(c => Application.Context).As<Context>();
            builder.Register(c => MainActivity.Instance).As<ILocationPermissionsService>();

            builder.RegisterType<AtmoAppCenterConfig.Prod>().As<AppCenterConfig>();
            builder.RegisterType<AtmoHockeyAppConfig.Prod>().As<HockeyAppConfig>();
            builder.RegisterType<AtmoTealiumConfig.Prod>().As<BaseTealiumConfig>();
            builder.RegisterType<AtmoQualtricsConfig.Prod>().As<QualtricsConfig>();
            builder.RegisterType<AtmoNotificationConfig.Prod>().As<AndroidNotificationConfig>().As<NotificationConfig>();

            builder.RegisterType<TealiumInstanceFactory>().As<ITealiumInstanceFactory>();
            builder.RegisterType<TealiumAnalyticsService>().As<IAnalyticsService>().SingleInstance();
            builder.RegisterType<CultureService>().As<ICultureService>().SingleInstance();
            builder.RegisterType<AlertService>().As<IAlertService>();
            builder.RegisterType<NotificationService>().As<INotificationService>().SingleInstance();
            builder.RegisterType<AppInfoService>().As<IAppInfoService>();
            builder.RegisterType<DeviceInfoService>().As<IDeviceInfoService>();
            builder.RegisterType<DeviceHelper>().As<IDeviceHelper>();
            builder.RegisterType<EmailService>().As<IEmailService>();
            builder.RegisterType<ExternalNavigator>().As<IExternalNavigator>();
            builder.RegisterType<FileService>().As<IFileService>();
            builder.RegisterType<ConnectionFactory>().As<IConnectionFactory>();
            builder.RegisterType<JsonWebTokenService>().As<IJsonWebTokenService>();
            builder.RegisterType<LocationSearchService>().As<ILocationSearchService>();
            builder.RegisterType<AndroidLocationSearchCompleter>().As<LocationSearchCompleter>().As<ILocationSearchCompleter>();
            builder.RegisterType<DeviceMapService>().As<IDeviceMapService>();
            builder.RegisterType<HTMLSubscriptServiceAndroid>().As<IHTMLSubscriptService>();

            // The LE scanner came with Lollipop; older phones scan through the legacy API.
            builder.Register<IBleAdapter>(c => Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop ? new BleAdapter() : new CompatBleAdapter())
                   .SingleInstance();

            builder.RegisterType<LoginCenterService>().SingleInstance();
            builder.Register<IAuthService>(c =>
            {
                var context = c.Resolve<IComponentContext>();
                return new AuthServiceWrapper(
                    new Lazy<IAuthService>(() => context.Resolve<ElmedexIdService>()),
                    new Lazy<IAuthService>(() => context.Resolve<LoginCenterService>()),
                    context.Resolve<ICultureService>());
            }).SingleInstance();
        }
    }
}
