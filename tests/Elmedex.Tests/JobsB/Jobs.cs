using System;
using System.Threading.Tasks;
using Elmedex.Atmo;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.Tests.Part003;

namespace Elmedex.Tests.JobsB
{
    /// The started app's navigator and the page model a user sees on top of it.
    static class Jobs
    {
        static readonly Lazy<Task> started = new Lazy<Task>(async () =>
        {
            var shown = App.Initialization.SetMainPageTcs.Task;
            _ = AppHost.App;
            await shown;
        });

        public static INavigator Navigator => AppHost.Resolve<INavigator>();

        public static Task Run(Func<Task> action) => AppHost.RunOnMainThread(action);

        /// Runs a tap once the app has started, waits for a T on top, as a user waits for the next screen,
        /// and hands it the page's Appearing (this host draws no window that would raise it).
        public static async Task<T> Tap<T>(Func<Task> tap) where T : class, IPageModel
        {
            await started.Value;
            await Run(tap);
            for (var end = DateTime.UtcNow.AddSeconds(10); DateTime.UtcNow < end; await Task.Delay(20))
            {
                if (Navigator.Peek() is T model)
                {
                    AppHost.RunOnMainThread(() => { model.OnAppearing(model, EventArgs.Empty); return 0; });
                    return model;
                }
            }
            throw new TimeoutException($"{typeof(T).Name} not shown; on top: {Navigator.Peek()?.GetType().Name}");
        }

        public static async Task Until(Func<bool> condition)
        {
            for (var end = DateTime.UtcNow.AddSeconds(10); !condition(); await Task.Delay(20))
            {
                if (DateTime.UtcNow > end) throw new TimeoutException();
            }
        }
    }
}
