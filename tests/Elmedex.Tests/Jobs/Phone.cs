using System;
using Android.Views;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Host;
using CloudServer;
using Elmedex.Atmo;
using Elmedex.Atmo.Droid;
using Elmedex.Atmo.PageModels;
using Elmedex.Atmo.PageModels.Global;
using Elmedex.Atmo.PageModels.Startup;
using Elmedex.Atmo.Pages.Startup;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.PageModels;
using Elmedex.ConEx.Services.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace Elmedex.Tests.Jobs
{
    /// The phone the job tests use: the app started as start/Program.cs starts it (MainApplication,
    /// MainActivity and the main thread, through the Android stand-in), with the cloud stand-in
    /// reached through the process's standard proxy and trust settings as the README's start is;
    /// and what a user sees and does there: the page on top, the alert shown, the browser.
    static class Phone
    {
        static readonly string cloudDir = System.IO.Directory.CreateTempSubdirectory("elmedex-jobs-cloud-").FullName;
        static readonly int proxyPort = FreePort();
        static readonly Lazy<Task<CloudApp.Running>> cloud = new Lazy<Task<CloudApp.Running>>(() =>
            CloudApp.StartAsync(new[] { "--urls", "https://127.0.0.1:0", "--proxy-port", proxyPort.ToString(), "--ca-dir", cloudDir }));
        static readonly Instrumentation instrumentation = new Instrumentation();
        static Activity activity;
        static bool startedInMockMode;

        /// The settings the README's start command gives the app's process, set before anything
        /// reads them: the proxy (read by .NET at first use) and the trusted roots (read by OpenSSL).
        [ModuleInitializer]
        internal static void PointAtTheCloudStandIn()
        {
            var caFile = new Certs(cloudDir).CaFile;
            setenv("SSL_CERT_FILE", caFile, 1);
            Environment.SetEnvironmentVariable("SSL_CERT_FILE", caFile);
            Environment.SetEnvironmentVariable("HTTPS_PROXY", "http://127.0.0.1:" + proxyPort);
        }

        [DllImport("libc")]
        static extern int setenv(string name, string value, int overwrite);

        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static Task<CloudApp.Running> Cloud => cloud.Value;

        /// Starts the app as the host does on a phone (the application, then the launcher
        /// activity) and waits for the page it settles on. Once a test run has started it in a
        /// mode, a job goes on from the app's first screen, where the user goes back to from what
        /// an earlier job left open; asked for the other mode, the app is
        /// started again with the mock-mode setting (ATMO_MOCK_MODE) the README's start gives.
        public static async Task<IPageModel> StartAsync(bool mockMode = false)
        {
            await Cloud;
            if (activity == null || mockMode != startedInMockMode)
            {
                var previous = App;
                Environment.SetEnvironmentVariable(Elmedex.Atmo.Bootstrapping.Modules.MockModule.Setting, mockMode ? "1" : null);
                startedInMockMode = mockMode;
                await Task.Run(() =>
                {
                    if (activity == null)
                    {
                        // The installed app's version is the app's (as start's own 1.0.0), not the test host's.
                        AndroidDevice.VersionName = typeof(MainApplication).Assembly.GetName().Version.ToString(3);
                        instrumentation.CallApplicationOnCreate(Instrumentation.NewApplication(typeof(MainApplication), null));
                    }
                    activity = instrumentation.NewActivity(typeof(MainActivity), null);
                    instrumentation.CallActivityOnCreate(activity, null);
                    instrumentation.CallActivityOnStart(activity);
                    instrumentation.CallActivityOnResume(activity);
                });
                for (var end = DateTime.UtcNow.AddSeconds(60); DateTime.UtcNow < end; await Task.Delay(50))
                {
                    if (App != previous && App.Initialization.HasSetMainPage && OnMainThread(() => App.MainPage) is Page page && !(page is LoadingPage))
                    {
                        break;
                    }
                }
            }
            else
            {
                while (OnMainThread(() => App.MainPage.Navigation.ModalStack.Count) > 0) await Navigator.PopModalAsync();
                await Navigator.PopToRootAsync();
            }
            for (var end = DateTime.UtcNow.AddSeconds(10); Top == null && DateTime.UtcNow < end;) await Task.Delay(20);
            return Top;
        }

        public static App App => Xamarin.Forms.Application.Current as App;

        public static T Resolve<T>() => ((App.IServiceResolver)App).Resolve<T>();

        public static INavigator Navigator => Resolve<INavigator>();

        /// The page model on top; for the drawer page, the page it shows beside its menu.
        public static IPageModel Top => Navigator.Peek() is IDrawerPageModel drawer ? drawer.DetailPageModel : Navigator.Peek();

        public static Task Run(Func<Task> action) => Device.InvokeOnMainThreadAsync(action);

        /// Runs on the main thread (at once when called there); a main thread that stays busy fails the job instead of stopping the run.
        public static T OnMainThread<T>(Func<T> func)
        {
            if (!Device.IsInvokeRequired) return func();
            var task = Device.InvokeOnMainThreadAsync(func);
            if (!task.Wait(TimeSpan.FromSeconds(60))) throw new TimeoutException("the main thread did not answer within a minute");
            return task.GetAwaiter().GetResult();
        }

        public static T Alert<T>(AtmoPageModel pageModel) where T : class =>
            typeof(AtmoPageModel).GetField("_currentAlert", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pageModel) as T;

        /// Waits for a page model to show an alert of type T.
        public static async Task<T> AlertOn<T>(AtmoPageModel pageModel, int seconds = 20) where T : class
        {
            for (var end = DateTime.UtcNow.AddSeconds(seconds); DateTime.UtcNow < end; await Task.Delay(20))
            {
                if (Alert<T>(pageModel) is T alert)
                {
                    return alert;
                }
            }
            throw new TimeoutException($"{typeof(T).Name} not shown on {pageModel.GetType().Name}");
        }

        /// Waits for the page model on top to be a T, as a user waits for the next screen.
        public static async Task<T> Until<T>(int seconds = 20) where T : class, IPageModel
        {
            for (var end = DateTime.UtcNow.AddSeconds(seconds); DateTime.UtcNow < end; await Task.Delay(20))
            {
                if (Top is T model)
                {
                    return model;
                }
            }
            throw new TimeoutException($"{typeof(T).Name} not shown; on top: {Top?.GetType().Name}");
        }

        /// Waits for the app to ask Android to open a page or app other than itself, and returns it.
        public static async Task<Intent> Opened(int before, int seconds = 20)
        {
            for (var end = DateTime.UtcNow.AddSeconds(seconds); DateTime.UtcNow < end; await Task.Delay(20))
            {
                if (AndroidDevice.StartedActivities.Count > before)
                {
                    return AndroidDevice.StartedActivities.Last();
                }
            }
            throw new TimeoutException("nothing opened");
        }

        /// The user's browser on the page the app opened: fills in its form, if it has one, with
        /// the user's name and password, and follows the redirect back to the app's scheme, which
        /// Android hands to the app's single-instance activity.
        public static async Task BrowseAsync(Intent opened, string user = null, string password = null)
        {
            using var http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
            var page = new Uri(opened.DataString);
            var response = await http.GetAsync(page);
            var html = await response.Content.ReadAsStringAsync();
            var action = Regex.Match(html, "<form method=\"post\" action=\"([^\"]*)\"");
            if (action.Success)
            {
                var form = Regex.Matches(html, "<input type=\"hidden\" name=\"([^\"]*)\" value=\"([^\"]*)\">")
                    .ToDictionary(m => WebUtility.HtmlDecode(m.Groups[1].Value), m => WebUtility.HtmlDecode(m.Groups[2].Value));
                (form["username"], form["password"]) = (user, password);
                response = await http.PostAsync(new Uri(page, action.Groups[1].Value), new FormUrlEncodedContent(form));
            }
            FollowLink(response.Headers.Location.AbsoluteUri);
        }

        /// Signs a user in from the landing page as a new user does (region, agreement, the
        /// sign-in page, location permission), unless the app shows a signed-in user already.
        public static async Task SignInAsync(string user = "ann", string password = "secret", string country = "us")
        {
            var cloud = await Cloud;
            if (!(Top is LandingPageModel landing))
            {
                return;
            }
            cloud.Identity.Register(user, password, user + "@mail.test"); // the user's account, made once
            var (agreement, signInPage) = await AgreeAsync(landing, country);
            await BrowseAsync(signInPage, user, password);
            // The phone asks for its location once, where the app's location service asks it.
            for (var end = DateTime.UtcNow.AddSeconds(30); !(Top is BaseUnitListPageModel) && DateTime.UtcNow < end; await Task.Delay(20))
            {
                Alert<CommandAlertViewModel>(agreement)?.ButtonCommand.Execute(null);
            }
            if (!walkthroughSeen)
            {
                walkthroughSeen = true;
                await WalkThroughAsync();
            }
        }

        static bool walkthroughSeen;

        /// From the landing page's sign-in, chooses the region and agrees to the terms; the sign-in
        /// page that this opens in the browser.
        public static async Task<(AgreementPageModel, Intent)> AgreeAsync(LandingPageModel landing, string country = "us")
        {
            await Run(() => landing.LogIn.ExecuteAsync(null));
            var region = await Until<RegionSelectPageModel>();
            region.SelectedOption = region.Options.First(o => o.CountryCode.Equals(country, StringComparison.OrdinalIgnoreCase));
            await Run(() => region.Next.ExecuteAsync(null));
            var agreement = await Until<AgreementPageModel>();
            var opened = AndroidDevice.StartedActivities.Count;
            agreement.AgreeClick.Execute(null);
            Alert<MultiOptionAlertViewModel>(agreement).PrimaryButtonCommand.Execute(null);
            return (agreement, await Opened(opened));
        }

        /// The first sign-in of the app (here: of a test run) shows what is new over the unit list:
        /// the user swipes through its pages, and the last one offers the button that closes it.
        static async Task WalkThroughAsync()
        {
            var walkthrough = await Until<AppWalkthroughPageModel>();
            await Until(() => walkthrough.ViewModels.Count > 1, "walkthrough pages");
            for (var page = 0; page < walkthrough.ViewModels.Count; page++)
            {
                OnMainThread(() => { walkthrough.CarouselCurrentPosition = page; walkthrough.CarouselPositionChangedCommand.Execute(null); return 0; });
                Assert.Equal(page == walkthrough.ViewModels.Count - 1, walkthrough.ShowButton);
            }
            await Run(async () => walkthrough.DismissCommand.Execute(null));
            await Until<BaseUnitListPageModel>();
        }

        /// Signs out through the menu's settings, unless the app shows the landing page already.
        public static async Task SignOutAsync()
        {
            if (Top is LandingPageModel || Top == null)
            {
                return;
            }
            while (OnMainThread(() => App.MainPage.Navigation.ModalStack.Count) > 0) await Navigator.PopModalAsync();
            var menu = (NavigationMenuPageModel)Resolve<DrawerPageModel>().MasterPageModel;
            await Run(async () => menu.MenuOptions.Single(o => o.Id == "ListOption_Settings").Command.Execute(null));
            var settings = await Until<SettingsPageModel>();
            settings.LogOut.Execute(null);
            Alert<CommandAlertViewModel>(settings).ButtonCommand.Execute(null);
            await Until<LandingPageModel>();
        }

        /// Chooses the phone's country in the menu's settings, and goes back to the page before.
        public static async Task ChooseCountryAsync(string code)
        {
            var menu = (NavigationMenuPageModel)Resolve<DrawerPageModel>().MasterPageModel;
            await Run(async () => menu.MenuOptions.Single(o => o.Id == "ListOption_Settings").Command.Execute(null));
            var settings = await Until<SettingsPageModel>();
            await Run(async () => settings.CultureOptions.Single(o => o.Id == "Option_Country").Command.Execute(null));
            var country = await Until<CountryPageModel>();
            country.SelectedOption = country.Options.First(o => o.CountryCode.Equals(code, StringComparison.OrdinalIgnoreCase));
            await Run(() => country.Save.ExecuteAsync(null));
            await Until<SettingsPageModel>();
            await Run(() => Navigator.PopAsync());
        }

        /// Waits for what the screen shows to meet a condition (read on the main thread).
        public static async Task Until(Func<bool> condition, [CallerArgumentExpression(nameof(condition))] string what = null, int seconds = 20)
        {
            for (var end = DateTime.UtcNow.AddSeconds(seconds); !OnMainThread(condition); await Task.Delay(20))
            {
                if (DateTime.UtcNow > end) throw new TimeoutException(what + "; on top: " + Top?.GetType().Name);
            }
        }

        /// The alerts on screen, each in a window of its own over the activity.
        public static List<T> AlertsShown<T>() => OnMainThread(() => ((Android.Views.WindowManager)activity.WindowManager).Views
            .OfType<IVisualElementRenderer>().Select(r => r.Element.BindingContext).OfType<T>().ToList());

        public static Activity Activity => activity;

        /// The elements on screen (pages, their modal pages and what they hold).
        public static IEnumerable<Element> Screen() => OnMainThread(() =>
        {
            IEnumerable<Element> Tree(Element e) => new[] { e }.Concat(((IElementController)e).LogicalChildren.ToList().SelectMany(Tree))
                .Concat(e is Elmedex.ConEx.Services.Views.GridView && Platform.GetRenderer((VisualElement)e)?.View is ViewGroup grid ? Drawn(grid).SelectMany(Tree) : Enumerable.Empty<Element>());
            // A grid's cards are drawn by its renderer, outside the grid's own children.
            IEnumerable<Element> Drawn(ViewGroup g) => Enumerable.Range(0, g.ChildCount).Select(g.GetChildAt)
                .SelectMany(v => v is IVisualElementRenderer r && r.Element != null ? new Element[] { r.Element } : v is ViewGroup c ? Drawn(c) : Enumerable.Empty<Element>());
            var main = Xamarin.Forms.Application.Current.MainPage;
            return Tree(main).Concat(main.Navigation.ModalStack.SelectMany(Tree)).ToList();
        });

        public static T Find<T>(Func<T, bool> match) where T : Element => Screen().OfType<T>().First(match);

        /// The control shown for a model (the first whose binding context it is, or is inside).
        public static T Find<T>(object model, Func<T, bool> match = null) where T : Element =>
            Screen().OfType<T>().First(x => (match?.Invoke(x) ?? true) && OnMainThread(() => Ancestors(x).Any(a => a.BindingContext == model)));

        /// The button shown for a model's command.
        public static Button Bound(object model, object command) => Find<Button>(model, b => ReferenceEquals(b.Command, command));

        static IEnumerable<Element> Ancestors(Element e)
        {
            for (; e != null; e = e.Parent) yield return e;
        }

        public static void Tap(Button button) => OnMainThread(() => { ((IButtonController)button).SendClicked(); return 0; });

        /// A tap on a list's row, as the platform's list reports it: the row becomes the list's
        /// SelectedItem (ItemSelected when it changes), then ItemTapped.
        public static void Tap(ListView list, object item) => OnMainThread(() =>
        {
            var rows = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            var index = rows.GetGlobalIndexOfItem(item);
            list.NotifyRowTapped(index, rows[index]);
            return 0;
        });

        /// A pull on the unit list, as the grid renderer takes it: only once the list's refresh can
        /// run again (the swipe is off while one runs); then waits for that refresh.
        public static async Task PullToRefreshAsync(BaseUnitListPageModel list)
        {
            await Until(() => list.Refresh.CanExecute(null), "the list's refresh enabled");
            await Run(() => list.Refresh.ExecuteAsync(null));
        }

        /// A tap on a unit's card, as the grid renderer reports it, and the page it opens.
        public static async Task<T> TapCardAsync<T>(BaseUnitListPageModel list, string serial) where T : class, IPageModel
        {
            var grid = Find<Elmedex.ConEx.Services.Views.GridView>(list);
            var unit = list.Units.First(u => u.SerialNumber == serial);
            await Run(async () => grid.InvokeItemSelectedEvent(grid, new SelectedItemChangedEventArgs(unit, list.Units.IndexOf(unit))));
            return await Until<T>();
        }

        /// A push notification the user taps: Android hands its data to the running activity.
        public static void OpenNotification(string category, string thingId)
        {
            var intent = new Intent();
            intent.PutExtra("category", category);
            intent.PutExtra("thingId", thingId);
            instrumentation.CallActivityOnNewIntent(activity, intent);
        }

        /// A link to the app's scheme, opened on the phone: Android gives it to the running activity.
        public static void FollowLink(string uri) =>
            instrumentation.CallActivityOnNewIntent(activity, new Intent(Intent.ActionView, Android.Net.Uri.Parse(uri)));
    }

    // The app takes the whole Android host (application, activity, main thread): its jobs run one at a time.
    [CollectionDefinition("Phone", DisableParallelization = true)]
    public class PhoneCollection { }
}
