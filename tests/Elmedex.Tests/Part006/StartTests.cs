// Part 006: the app starts as Android starts it (through the host stand-in) and reaches the landing
// page on a first run; the container it builds resolves every page model the bootstrapper registers.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Android.App;
using Autofac;
using Elmedex.Atmo;
using Elmedex.Atmo.Bootstrapping;
using Elmedex.Atmo.Droid;
using Elmedex.ConEx.Services.Bootstrapping;
using Elmedex.ConEx.Domain.ViewModels;
using Xamarin.Forms;
using Xunit;

namespace Elmedex.Tests.Part006
{
    public sealed class StartedApp
    {
        public StartedApp()
        {
            // A first run: nothing kept from an earlier one.
            var home = Directory.CreateTempSubdirectory("elmedex-first-run-").FullName;
            Environment.SetEnvironmentVariable("HOME", home);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(home, ".local", "share"));
            Environment.SetEnvironmentVariable("ESSENTIALS_DATA_DIR", Path.Combine(home, "essentials"));

            // Other tests of this process may have set up Xamarin.Forms' dependency service before
            // this part was loaded: what 006 exports to it is registered as a phone finds it.
            DependencyService.Register<Elmedex.Atmo.Droid.Bootstrapping.DroidPlatformModule>();
            DependencyService.Register<Elmedex.Atmo.Droid.Services.DeviceMapService>();

            var instrumentation = new Instrumentation();
            var application = Instrumentation.NewApplication(typeof(MainApplication), null);
            instrumentation.CallApplicationOnCreate(application);
            var activity = instrumentation.NewActivity(typeof(MainActivity), null);
            instrumentation.CallActivityOnCreate(activity, null);
            instrumentation.CallActivityOnStart(activity);
            instrumentation.CallActivityOnResume(activity);

            // The app shows its loading page, then the page it settles on.
            var clock = Stopwatch.StartNew();
            while (TopPageName() is null or "LoadingPage" && clock.Elapsed < TimeSpan.FromSeconds(60))
                Thread.Sleep(100);
        }

        public string TopPageName() => OnMainThread(() => (App?.MainPage?.Navigation.NavigationStack.LastOrDefault() ?? App?.MainPage)?.GetType().Name);

        public App App => Xamarin.Forms.Application.Current as App;

        public T OnMainThread<T>(Func<T> f) => Device.InvokeOnMainThreadAsync(f).Result;
    }

    // The app takes the whole Android host (application, activity, main thread): it starts alone.
    [CollectionDefinition("Android app start", DisableParallelization = true)]
    public class AndroidAppStart { }

    [Collection("Android app start")]
    public class StartTests : IClassFixture<StartedApp>
    {
        private readonly StartedApp _app;

        public StartTests(StartedApp app) => _app = app;

        [Fact]
        public void FirstRunReachesTheLandingPage()
        {
            Assert.Equal("LandingPage", _app.TopPageName());
        }

        [Fact]
        public void ContainerResolvesEveryRegisteredPageModel()
        {
            var recorder = new RecordingPageFactory();
            _app.OnMainThread(() => { new Bootstrapper(_app.App).RegisterPages(recorder); return 0; });
            var container = _app.App.Resolve<ILifetimeScope>();

            Assert.NotEmpty(recorder.PageModels);
            foreach (var pageModel in recorder.PageModels)
            {
                // A page model may be registered under a base type (the unit list is), so it is
                // resolved through the service its registration gives.
                var registration = container.ComponentRegistry.Registrations.FirstOrDefault(r => r.Activator.LimitType == pageModel);
                Assert.True(registration != null, pageModel.Name + " is not registered");
                // One made through a Func factory takes data from its caller (a unit, a pollutant, a
                // factory of its first step): only those the container can make alone are made here.
                if (!pageModel.GetConstructors().Any(c => c.GetParameters().Any(p => TakenFromCaller(container, p.ParameterType))))
                    Assert.IsType(pageModel, _app.OnMainThread(() => container.ResolveService(registration.Services.First())));
            }
        }

        private static bool TakenFromCaller(IComponentContext container, Type type)
            => !container.IsRegistered(type) || typeof(IViewModel).IsAssignableFrom(type)
               || typeof(Delegate).IsAssignableFrom(type) && type.GetGenericArguments().SkipLast(1).Any(t => !container.IsRegistered(t));

        private class RecordingPageFactory : IViewFactory<Page>
        {
            public List<Type> PageModels { get; } = new List<Type>();

            public void Register<TViewModel, TView>() where TViewModel : class, IViewModel where TView : Page => PageModels.Add(typeof(TViewModel));

            public Page Resolve<TViewModel>(Action<TViewModel> setStateAction = null) where TViewModel : class, IViewModel => throw new NotSupportedException();
            public Page Resolve<TViewModel>(out TViewModel viewModel, Action<TViewModel> setStateAction = null) where TViewModel : class, IViewModel => throw new NotSupportedException();
            public Page Resolve<TViewModel>(TViewModel viewModel) where TViewModel : class, IViewModel => throw new NotSupportedException();
        }
    }
}
