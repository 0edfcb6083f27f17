using System;
using System.Reflection;
using System.Threading.Tasks;
using Elmedex.Atmo;
using Elmedex.Atmo.PageModels;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.Tests.Part003;

namespace Elmedex.Tests.JobsA
{
    /// The app as started on the Android stand-in, and what a user sees of it: the page on top and
    /// the alert a page model shows.
    static class Jobs
    {
        static readonly Lazy<Task<IPageModel>> started = new Lazy<Task<IPageModel>>(async () =>
        {
            var shown = App.Initialization.SetMainPageTcs.Task;
            var app = AppHost.App;
            AppHost.RunOnMainThread(() => new Phone().Show(app));
            await shown;
            for (var i = 0; i < 500 && Navigator.Peek() == null; i++) await Task.Delay(20);
            return Navigator.Peek();
        });

        /// The page model the app showed first once it had started.
        public static Task<IPageModel> Started => started.Value;

        public static INavigator Navigator => AppHost.Resolve<INavigator>();

        public static IPageModel Top => Navigator.Peek();

        public static Task Run(Func<Task> action) => AppHost.RunOnMainThread(action);

        public static T Alert<T>(AtmoPageModel pageModel) where T : class =>
            typeof(AtmoPageModel).GetField("_currentAlert", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pageModel) as T;

        /// Waits for the page model on top to be a T, as a user waits for the next screen.
        public static async Task<T> Until<T>(int seconds = 10) where T : class, IPageModel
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
    }

    /// The activity that puts the app on screen, as MainActivity does with LoadApplication, so
    /// pages appear to their page models as on a phone.
    sealed class Phone : Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        public bool Show(App app)
        {
            LoadApplication(app);
            return true;
        }
    }
}
