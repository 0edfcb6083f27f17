using System.Threading.Tasks;
using Autofac;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.PageModels.Unit;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.Tests.Part003;
using Xunit;

namespace Elmedex.Tests.JobsB
{
    [Collection("Android host")]
    public class DashboardTests
    {
        [Fact]
        public async Task Sky_dashboard_powers_off_and_on_switches_auto_mode_and_child_lock()
        {
            using var scope = AppHost.BeginScope();
            var unit = scope.Resolve<ISkyUnitViewModel>();
            var dashboard = AppHost.RunOnMainThread(() => scope.Resolve<SkyDashboardPageModel>());
            AppHost.RunOnMainThread(() => { dashboard.OnAppearing(this, System.EventArgs.Empty); return 0; });
            var remote = dashboard.RemoteViewModel;

            await AppHost.RunOnMainThread(() => remote.SetStandbyMode.ExecuteAsync(null));
            Assert.Equal((OperatingMode.Standby, OperatingMode.Standby), (unit.OperatingMode, dashboard.OperatingMode));
            await AppHost.RunOnMainThread(() => remote.SetStandbyMode.ExecuteAsync(null));
            Assert.NotEqual(OperatingMode.Standby, unit.OperatingMode);

            await AppHost.RunOnMainThread(() => remote.SetAutoMode.ExecuteAsync(null));
            Assert.Equal((OperatingMode.Auto, OperatingMode.Auto), (unit.OperatingMode, dashboard.OperatingMode));

            var locked = unit.ChildLockEnabled;
            await AppHost.RunOnMainThread(() => remote.ToggleChildLockCommand.ExecuteAsync(null));
            Assert.Equal(!locked, unit.ChildLockEnabled);
            Assert.Equal(!locked, remote.IsChildLockOn);
        }

        [Fact]
        public async Task Mini_dashboard_sets_auto_mode_fan_speed_and_child_lock()
        {
            using var scope = AppHost.BeginScope();
            var unit = scope.Resolve<IMiniUnitViewModel>();
            var dashboard = AppHost.RunOnMainThread(() => scope.Resolve<MiniDashboardPageModel>());
            AppHost.RunOnMainThread(() => { dashboard.OnAppearing(this, System.EventArgs.Empty); return 0; });
            var remote = dashboard.RemoteViewModel;

            await AppHost.RunOnMainThread(() => remote.SetAutoMode.ExecuteAsync(null));
            Assert.Equal((OperatingMode.Auto, OperatingMode.Auto), (unit.OperatingMode, remote.UnitOperatingMode));

            await AppHost.RunOnMainThread(() => remote.SetSpeed.ExecuteAsync(5));
            Assert.Equal((3, 3, OperatingMode.Manual), (unit.FanSpeed, remote.FanSpeedDisplay, unit.OperatingMode));

            var locked = unit.ChildLockEnabled;
            await AppHost.RunOnMainThread(() => remote.ToggleChildLockCommand.ExecuteAsync(null));
            Assert.Equal((!locked, !locked), (unit.ChildLockEnabled, remote.IsChildLockOn));
        }
    }
}
