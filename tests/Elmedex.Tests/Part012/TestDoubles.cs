using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Bootstrapping;
using Elmedex.ConEx.Services.Views;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Elmedex.Tests.Part012
{
    /// <summary>Any interface, answering defaults and recording which members were called.</summary>
    public class Recorder<T> : DispatchProxy where T : class
    {
        public List<string> Calls { get; } = new List<string>();

        public static (T Instance, List<string> Calls) Create()
        {
            var proxy = DispatchProxy.Create<T, Recorder<T>>();
            return (proxy, ((Recorder<T>)(object)proxy).Calls);
        }

        protected override object Invoke(MethodInfo targetMethod, object[] args)
        {
            lock (Calls) Calls.Add(targetMethod.Name);
            var type = targetMethod.ReturnType;
            return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
        }
    }

    /// <summary>Just enough of a platform for Xamarin.Forms pages and navigation to run in a test: the test thread is the main thread.</summary>
    public class TestPlatformServices : IPlatformServices
    {
        static readonly object InitLock = new object();
        static bool _initialized;

        public static void Init()
        {
            lock (InitLock)
            {
                if (!_initialized)
                {
                    Device.PlatformServices = new TestPlatformServices();
                    Device.Info = new TestDeviceInfo();
                    DependencyService.Register<ISystemResourcesProvider, TestSystemResources>();
                    _initialized = true;
                }
            }
        }

        public bool IsInvokeRequired => false;
        public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;
        public string RuntimePlatform => "Test";
        public void BeginInvokeOnMainThread(Action action) => action();
        public Ticker CreateTicker() => null;
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        public string GetHash(string input) => input;
        public string GetMD5Hash(string input) => input;
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;
        public Color GetNamedColor(string name) => Color.Default;
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => Task.FromResult<Stream>(null);
        public IIsolatedStorageFile GetUserStoreForApplication() => null;
        public void OpenUriAction(Uri uri) { }
        public void StartTimer(TimeSpan interval, Func<bool> callback) { }
        public void QuitApplication() { }
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();

        class TestSystemResources : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        class TestDeviceInfo : DeviceInfo
        {
            public override Size PixelScreenSize => new Size(1080, 1920);
            public override Size ScaledScreenSize => new Size(360, 640);
            public override double ScalingFactor => 3;
        }
    }

    /// <summary>Page factory making a plain content page for any page model.</summary>
    public class TestPageFactory : IViewFactory<Page>
    {
        public void Register<TViewModel, TView>() where TViewModel : class, IViewModel where TView : Page { }

        public Page Resolve<TViewModel>(Action<TViewModel> setStateAction = null) where TViewModel : class, IViewModel
            => Resolve(out TViewModel _, setStateAction);

        public Page Resolve<TViewModel>(out TViewModel viewModel, Action<TViewModel> setStateAction = null) where TViewModel : class, IViewModel
        {
            viewModel = Activator.CreateInstance<TViewModel>();
            if (setStateAction != null)
            {
                viewModel.SetState(setStateAction);
            }
            return Resolve(viewModel);
        }

        public Page Resolve<TViewModel>(TViewModel viewModel) where TViewModel : class, IViewModel
            => new ContentPage { BindingContext = viewModel };
    }

    public class TestNavigationPage : ConexNavigationPage
    {
        public TestNavigationPage(Page root) : base(root) { }
    }

    public abstract class TestPageModel : BasePageModel
    {
        public override string AnalyticsSection => "test";
        public override string AnalyticsDetail => GetType().Name;
        public string State { get; set; }
        public int Appearances { get; private set; }

        public override void OnAppearing(object sender, EventArgs e)
        {
            base.OnAppearing(sender, e);
            Appearances++;
        }
    }

    public class HomePageModel : TestPageModel { }
    public class ListPageModel : TestPageModel { }
    public class DetailPageModel : TestPageModel { }
    public class SetupPageModel : TestPageModel { }
}
