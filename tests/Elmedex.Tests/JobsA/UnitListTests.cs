using System;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Elmedex.Atmo.PageModels;
using Elmedex.Atmo.PageModels.Startup;
using Elmedex.Atmo.PageModels.Unit;
using Elmedex.Atmo.PageModels.Unit.Details;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Services;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.Services.Things;
using Elmedex.Atmo.Services.Things.Models;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Domain;
using Elmedex.ConEx.Domain.Models.Things;
using Elmedex.Tests.Part003;
using Xunit;

namespace Elmedex.Tests.JobsA
{
    [Collection("Android host")]
    public class UnitListTests
    {
        /// The app in its own mock mode: units stored and in the cloud as its mock services keep
        /// them, signed in with cloud credentials still valid.
        public static ILifetimeScope MockMode()
        {
            var context = AppHost.Resolve<BaseContext>();
            context.PartyId = "party-1";
            var sts = context.StsCredentials;
            (sts.AccessKey, sts.SecretKey, sts.SessionToken, sts.Expiration) = ("key", "secret", "session", DateTime.UtcNow.AddHours(1));
            return AppHost.Resolve<ILifetimeScope>().BeginLifetimeScope(b =>
            {
                b.RegisterType<MockStoredAtmoUnitsService>().As<IStoredAtmoUnitsService>().SingleInstance();
                b.RegisterType<MockCloudAtmoUnitsService>().As<ICloudAtmoUnitsService>().SingleInstance();
                b.RegisterType<AtmoUnitListService>().As<IAtmoUnitListService>().SingleInstance();
                b.RegisterType<UnitListPageModel>().As<BaseUnitListPageModel>().SingleInstance();
            });
        }

        [Fact]
        public async Task The_list_refreshes_its_units_opens_a_dashboard_edits_a_unit_and_a_filter_warning_opens_its_filters()
        {
            await Jobs.Started;
            using var scope = MockMode();
            var list = scope.Resolve<BaseUnitListPageModel>();
            await Jobs.Navigator.SetMainPageModelAsync<LandingPageModel>();
            await Jobs.Navigator.PushAsync(list);

            for (var i = 0; i < 500 && (list.Units.Count < 8 || list.Units.Any(u => u.IsLoading || u.ConnectionState == ConnectionState.Connecting)); i++) await Task.Delay(20);
            Assert.Equal(8, list.Units.Count);
            Assert.Equal("SKY Unit", list.Units[0].Name);

            // The unit's shadow as the app's mock keeps it, in place of the broker's.
            var sky = list.Units[0];
            var thing = ((MockCloudAtmoUnitsService)scope.Resolve<ICloudAtmoUnitsService>()).Get().First(t => t.ThingId == sky.StoredUnit.CloudId);
            using (var mock = AppHost.BeginScope()) sky.SetCloudConnected(mock.Resolve<MockCloudConnectedSkyUnit>(new TypedParameter(typeof(ICloudThing), thing)));
            list.SelectedUnit = sky;
            await Jobs.Run(() => list.SelectUnit.ExecuteAsync(null));
            await Jobs.Until<SkyDashboardPageModel>();
            await Jobs.Navigator.PopAsync();

            list.ToggleIsEditing.Execute(null);
            Assert.True(list.IsEditing);
            list.SelectedUnit = list.Units[1];
            await Jobs.Run(() => list.SelectUnit.ExecuteAsync(null));
            await Jobs.Until<EditNameLocationPageModel>();
            Assert.False(list.IsEditing);

            // A filter warning notification opened: the unit's filters show.
            list.HandleFilterWarningNotification(sky.StoredUnit.CloudId);
            await Jobs.Until<Elmedex.Atmo.PageModels.Unit.Filters.SkyFiltersPageModel>();
        }
    }
}
