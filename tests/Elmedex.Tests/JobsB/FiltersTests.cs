using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Host;
using Autofac;
using Elmedex.Atmo.PageModels.Unit;
using Elmedex.Atmo.PageModels.Unit.Filters;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Persistence;
using Elmedex.Tests.Part003;
using Xunit;

namespace Elmedex.Tests.JobsB
{
    [Collection("Android host")]
    public class FiltersTests
    {
        [Fact]
        public async Task Filters_open_from_the_dashboard_clean_the_prefilter_order_and_ask_to_register()
        {
            var alerts = new RecordingAlerts();
            using var scope = AppHost.BeginScope(b =>
            {
                b.RegisterInstance(alerts).As<IAlertService>();
                b.RegisterType<UrlContent>().As<IReplicatedContentService>();
            });
            var dashboard = AppHost.RunOnMainThread(() => scope.Resolve<SkyDashboardPageModel>());

            var filters = await Jobs.Tap<SkyFiltersPageModel>(() => dashboard.FiltersCommand.ExecuteAsync(null));
            Assert.Same(dashboard.FiltersViewModel, filters);

            await Jobs.Tap<PrefilterCleaningPageModel>(() => filters.NavigateToPrefilterCleanining.ExecuteAsync(null));
            var clean = (PrefilterCleaningPageModel)Jobs.Navigator.Peek();
            clean.CurrentStepIndex = 2;
            Assert.Equal(new[] { true, true, true, false, false }, clean.Steps.Select(s => s.CheckImage != null));
            Assert.Same(filters, await Jobs.Tap<SkyFiltersPageModel>(() => clean.ResetPrefilter.ExecuteAsync(null)));

            await Jobs.Run(() => filters.OrderFilter.ExecuteAsync("hepa"));
            await Jobs.Until(() => AndroidDevice.StartedActivities.LastOrDefault()?.Data?.ToString() == "https://127.0.0.1/Uri_Filter_Order_Hepa");

            await Jobs.Run(() => filters.RegisterFilter.ExecuteAsync("HEPA0001"));
            var prompt = Assert.IsType<MultiOptionAlertViewModel>(alerts.Shown.Last());
            Assert.EndsWith("Alert_Title_FilterReg", prompt.Heading);
        }
    }

    sealed class RecordingAlerts : IAlertService
    {
        public readonly List<IAlertViewModel> Shown = new List<IAlertViewModel>();
        public void DisplayAlert(string title, string message, string cancel) { }
        public void DisplayAlert<T>(T alertViewModel, Dictionary<string, object> info = null) where T : class, IAlertViewModel => Shown.Add(alertViewModel);
        public void CloseAlert<T>(T alertViewModel) where T : class, IAlertViewModel { }
    }

    /// Content whose every text is a local address naming its key.
    sealed class UrlContent : Part017.Store<ReplicatedContent>, IReplicatedContentService
    {
        public string GetStringOrDefault(string contentId, string defaultText) => GetString(contentId);
        public string GetString(string contentId) => "https://127.0.0.1/" + contentId;
        public bool DoesContentExist(string contentId) => true;
    }
}
