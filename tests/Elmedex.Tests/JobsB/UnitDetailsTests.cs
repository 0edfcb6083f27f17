using System;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.PageModels.Unit;
using Elmedex.Atmo.PageModels.Unit.Details;
using Elmedex.Atmo.Services.Things;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.Tests.Part003;
using Xunit;

namespace Elmedex.Tests.JobsB
{
    [Collection("Android host")]
    public class UnitDetailsTests
    {
        static readonly AtmoUnit stored = new AtmoUnit { SerialNumber = "SKY0001", Name = "Bedroom" };

        static ILifetimeScope Scope() => AppHost.BeginScope(b =>
        {
            b.RegisterInstance(stored);
            b.RegisterType<MockStoredAtmoUnitsService>().As<IStoredAtmoUnitsService>();
            b.RegisterType<MockCloudAtmoUnitsService>().As<ICloudAtmoUnitsService>();
        });

        static async Task<UnitDetailsPageModel> OpenDetails(ILifetimeScope scope)
        {
            var dashboard = AppHost.RunOnMainThread(() => scope.Resolve<SkyDashboardPageModel>());
            return await Jobs.Tap<UnitDetailsPageModel>(() => dashboard.SettingsCommand.ExecuteAsync(null));
        }

        [Theory]
        [InlineData("Option_About", typeof(AboutPageModel))]
        [InlineData("Option_Certification", typeof(CertificationsPageModel))]
        [InlineData("Option_Network", typeof(NetworkPageModel))]
        [InlineData("Option_Firmware", typeof(FirmwarePageModel))]
        public async Task Each_details_option_opens_its_page(string option, Type page)
        {
            using var scope = Scope();
            var list = (DetailsListPageModel)(await OpenDetails(scope)).Master;
            list.SelectedOption = list.Details.Concat(list.NetworkSettings).Concat(list.ProductInfo).Single(o => o.Id == option);
            await Jobs.Until(() => Jobs.Navigator.Peek().GetType() == page);
        }

        [Fact]
        public async Task The_dashboard_registration_prompt_opens_unit_registration()
        {
            using var scope = Scope();
            var dashboard = AppHost.RunOnMainThread(() => scope.Resolve<SkyDashboardPageModel>());
            await Jobs.Tap<RegistrationPageModel>(() => dashboard.NavigateToRegistrationPage.ExecuteAsync(null));
        }
    }
}
