using System.IO;
using System.Threading.Tasks;
using System.Threading;
using System;

using Autofac.Features.ResolveAnything;
using Autofac;
using Elmedex.Atmo.Bootstrapping.Modules.Abstract;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.AirQuality.Outdoor;
using Elmedex.Atmo.Domain.Models.Scheduling;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.PageModels.Provisioning;
using Elmedex.Atmo.PageModels.Unit.Details;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.Services.Networking.BLE;
using Elmedex.Atmo.Services.Permissions;
using Elmedex.Atmo.Services.Things.Models;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.Atmo.ViewModels.Provisioning;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.Atmo;
using Elmedex.ConEx.Domain.Models.Things;
using Elmedex.ConEx.Domain.Networking.BLE;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics.Configuration;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Auth;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Droid.Alerts;
using Elmedex.ConEx.Services.Droid.Auth;
using Elmedex.ConEx.Services.Droid.Culture;
using Elmedex.ConEx.Services.Droid.Geo;
using Elmedex.ConEx.Services.Droid.Helpers;
using Elmedex.ConEx.Services.Droid.Navigation;
using Elmedex.ConEx.Services.Droid.Networking.BLE;
using Elmedex.ConEx.Services.Droid.Notifications.Configuration;
using Elmedex.ConEx.Services.Droid.Notifications;
using Elmedex.ConEx.Services.Droid.Persistence;
using Elmedex.ConEx.Services.Droid;
using Elmedex.ConEx.Services.Geo;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Networking.BLE;
using Elmedex.ConEx.Services.Networking.Mqtt;
using Elmedex.ConEx.Services.Notifications.Configuration;
using Elmedex.ConEx.Services.Notifications;
using Elmedex.ConEx.Services.Permissions;
using Elmedex.ConEx.Services.Persistence;
using Elmedex.ConEx.Services.Qualtrics.Configuration;
using Elmedex.ConEx.Services;
using Elmedex.Tests.Part017;
using Xamarin.Forms;

namespace Elmedex.Tests.Part003
{
    /// The app started as the Android host starts it: Forms on the stand-in, then App with the
    /// platform services the phone's module hands in (Android stand-in services of part 017).
    static class AppHost
    {
        static readonly object gate = new object();
        static App app;

        public static App App
        {
            get
            {
                lock (gate)
                {
                    if (app == null)
                    {
                        var activity = AndroidHost.Activity;
                        DependencyService.Register<PlatformModule, TestPlatformModule>();
                        DependencyService.Register<IDeviceHelper, DeviceHelper>();
                        DependencyService.Register<IDeviceMapService, TestDeviceMapService>();
                        DependencyService.Register<IHTMLSubscriptService, TestHtmlSubscriptService>();
                        app = RunOnMainThread(() => new App());
                    }
                    return app;
                }
            }
        }

        public static T Resolve<T>() => ((App.IServiceResolver)App).Resolve<T>();

        /// The app's container with what the app hands a model when it opens it: the unit it is
        /// about (cloud connected, in the app's own mock state), the setup flow it is a step of,
        /// the schedule or pollutant it shows; then what the test puts in place.
        public static ILifetimeScope BeginScope(Action<ContainerBuilder> configure = null) => Resolve<ILifetimeScope>().BeginLifetimeScope(b =>
        {
            b.RegisterSource(new AnyConcreteTypeNotAlreadyRegisteredSource());
            b.RegisterInstance(new AtmoUnit { SerialNumber = "SKY0001", Name = "Bedroom" });
            b.RegisterInstance(new CloudThing { ThingId = "thing-1", ThingType = "sky" }).As<ICloudThing>();
            b.Register(c => new MqttClientService("wss://127.0.0.1:8443/mqtt")).As<IMqttClientService>();
            b.Register(c =>
            {
                var unit = c.Resolve<SkyUnitViewModel>();
                unit.SetCloudConnected(c.Resolve<MockCloudConnectedSkyUnit>());
                return unit;
            }).As<IAtmoUnitViewModel>().As<ISkyUnitViewModel>().SingleInstance();
            b.Register(c =>
            {
                var unit = c.Resolve<MiniUnitViewModel>();
                unit.SetCloudConnected(c.Resolve<MockCloudConnectedMiniUnit>());
                return unit;
            }).As<IMiniUnitViewModel>().SingleInstance();
            b.Register(c => c.Resolve<SetupContainerPageModel>()).As<ISetupFlowService>();
            b.Register(c => new RemovingOtherUsersViewModel()).As<IViewModel>();
            b.Register(c => c.Resolve<MockConnectedBleDevice>()).As<IConnectedBleDevice>();
            b.Register(c => c.Resolve<IBleConnectedSkyUnit>()).As<IBleConnectedAtmoUnit>();
            b.RegisterInstance("test");
            b.Register(c => 1);
            b.RegisterInstance(new Schedule { Command = "AutoOn", StartTime = "08:00", EndTime = "09:00", StartDays = "MTW", Enabled = true });
            b.Register(c => ScheduleType.Auto);
            b.RegisterInstance(new Pollutant());
            b.RegisterInstance(new OutdoorAirQualityConditions());
            b.RegisterInstance(ImageSource.FromFile("walkthrough.png"));
            b.RegisterInstance<AddOrEditFavoriteLocationAlertViewModel.OnFavoriteAdded>(location => { });
            b.RegisterInstance<DetailsListPageModel.OnPresent>(pageModel => { });
            b.RegisterInstance<Func<object, CancellationToken, Task>>((parameter, token) => Task.CompletedTask);
            configure?.Invoke(b);
        });

        public static T RunOnMainThread<T>(Func<T> func)
        {
            var done = new System.Threading.Tasks.TaskCompletionSource<T>();
            Device.BeginInvokeOnMainThread(() =>
            {
                try { done.SetResult(func()); }
                catch (Exception e) { done.SetException(e); }
            });
            return done.Task.GetAwaiter().GetResult();
        }
    }

    class TestPlatformModule : PlatformModule
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<AlertService>().As<IAlertService>().SingleInstance();
            builder.RegisterType<ElmedexIdService>().As<IAuthService>().SingleInstance();
            builder.RegisterType<CultureService>().As<ICultureService>().SingleInstance();
            builder.RegisterType<DebugAnalyticsService>().As<IAnalyticsService>().SingleInstance();
            builder.RegisterType<ExternalNavigator>().As<IExternalNavigator>();
            builder.RegisterType<AppInfoService>().As<IAppInfoService>();
            builder.RegisterType<DeviceHelper>().As<IDeviceHelper>();
            builder.RegisterType<BleAdapter>().As<IBleAdapter>().SingleInstance();
            builder.RegisterType<MockLocationPermissionsService>().As<ILocationPermissionsService>();
            builder.RegisterType<TempConnectionFactory>().As<IConnectionFactory>().SingleInstance();
            builder.RegisterType<FileService>().As<IFileService>();
            builder.RegisterType<JsonWebTokenService>().As<IJsonWebTokenService>();
            builder.RegisterType<NotificationService>().As<INotificationService>().SingleInstance();
            builder.RegisterType<EmailService>().As<IEmailService>();
            builder.RegisterType<DeviceInfoService>().As<IDeviceInfoService>();
            builder.RegisterType<LocationSearchService>().As<ILocationSearchService>();
            builder.RegisterType<AndroidLocationSearchCompleter>().As<ILocationSearchCompleter>();
            builder.Register(c => (Android.Content.Context)AndroidHost.Activity).As<Android.Content.Context>();
            builder.RegisterType<TestAppCenterConfig>().As<AppCenterConfig>();
            builder.RegisterType<TestNotificationConfig>().As<AndroidNotificationConfig>().As<NotificationConfig>();
            builder.RegisterType<TestQualtricsConfig>().As<QualtricsConfig>();
        }
    }

    /// Databases in a folder of this test run.
    class TempConnectionFactory : IConnectionFactory
    {
        static readonly string folder = Directory.CreateTempSubdirectory("atmo-tests").FullName;
        public string GetConnectionString(string dbName) => Path.Combine(folder, dbName + ".db3");
    }

    class TestAppCenterConfig : AppCenterConfig
    {
        public override string AppSecret => string.Empty;
        public override bool SendCrashesAutomatically => false;
    }

    class TestQualtricsConfig : QualtricsConfig
    {
        public override string BrandId => string.Empty;
        public override string ZoneId => string.Empty;
        public override string ProjectId => string.Empty;
        public override string InterceptId => string.Empty;
        public override string SurveyUrl => string.Empty;
    }

    class TestNotificationConfig : AndroidNotificationConfig
    {
        public override string ApplicationName => "atmo";
        public override string AuthorizedEntity => string.Empty;
        public override string ChannelId => "atmo";
        public override string ChannelName => "atmo";
        public override string ChannelDescription => "atmo";
        public override int IconDrawableId => 0;
    }

    /// The phone's map check: Android, Play services as the Play services stand-in reports them.
    class TestDeviceMapService : IDeviceMapService
    {
        public string DeviceOS() => "Android";
        public bool IsGooglePlayServiceAvailable() => Android.Gms.Common.GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(AndroidHost.Activity) == Android.Gms.Common.ConnectionResult.Success;
        public bool IsAndroidAndGooglePlayNotAvailable() => !IsGooglePlayServiceAvailable();
    }

    /// The phone's HTML to text: the tags dropped.
    class TestHtmlSubscriptService : IHTMLSubscriptService
    {
        public string HTMLToString(string text) => System.Text.RegularExpressions.Regex.Replace(text ?? string.Empty, "<[^>]*>", string.Empty);
    }
}
