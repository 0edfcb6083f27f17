using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Elmedex.Atmo.PageModels.Unit;
using Elmedex.Atmo.PageModels.Unit.AirQuality;
using Elmedex.Atmo.Services.AirQuality;
using Elmedex.ConEx.Services.Commands;
using Elmedex.Tests.Part003;
using Xunit;

namespace Elmedex.Tests.JobsB
{
    [Collection("Android host")]
    public class IndoorAirQualityTests
    {
        [Fact]
        public async Task The_dashboard_opens_a_week_of_indoor_air_quality_ending_with_the_current_reading()
        {
            MockAirQualityService.IndoorAirQualityDataType = "Mockup";
            using var scope = AppHost.BeginScope(b => b.RegisterType<MockAirQualityService>().As<IAirQualityService>());
            var dashboard = AppHost.RunOnMainThread(() => scope.Resolve<SkyDashboardPageModel>());

            var page = await Jobs.Tap<IndoorAirQualityPageModel>(() => ((IAsyncCommand)dashboard.RemoteViewModel.NavigateToIndoorAirQualityPage).ExecuteAsync(null));
            await Jobs.Until(() => !page.IsLoading && page.Data.Count > 1);

            Assert.Equal(7 * 24 * 6 + 2, page.Data.Count);
            Assert.Same(page.CurrentDataPoint, page.Data.Last());
            Assert.Equal(5, page.Data.Max(d => d.FanSpeed));
            Assert.True(page.Data.Take(page.Data.Count - 1).All(d => d.DateTime >= page.StartDate && d.DateTime <= page.EndDate));
        }
    }
}
