using System.Threading;
using System.Threading.Tasks;
using Autofac;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.ViewModels.Unit;
using Xunit;

namespace Elmedex.Tests.Part003
{
    [Collection("Android host")]
    public class RemoteTests
    {
        [Fact]
        public async Task Mode_buttons_toggle_the_unit_and_the_remote_follows_its_mode_and_fan_speed()
        {
            using var scope = AppHost.BeginScope();
            var unit = scope.Resolve<ISkyUnitViewModel>();
            var remote = AppHost.RunOnMainThread(() =>
            {
                var model = scope.Resolve<SkyRemoteViewModel>();
                model.OnAppearing(this, System.EventArgs.Empty);
                return model;
            });

            await AppHost.RunOnMainThread(() => remote.SetTurboMode.ExecuteAsync(null));
            Assert.Equal(OperatingMode.Turbo, unit.OperatingMode);
            Assert.Equal(OperatingMode.Turbo, remote.UnitOperatingMode);
            Assert.True(remote.IsOnModeBackground);

            await AppHost.RunOnMainThread(() => remote.SetTurboMode.ExecuteAsync(null));
            Assert.Equal(OperatingMode.Manual, remote.UnitOperatingMode);

            remote.FanSpeedDisplay = 4;
            await AppHost.RunOnMainThread(() => remote.SetSpeed.ExecuteAsync(null));
            Assert.Equal(4, unit.FanSpeed);
            Assert.Equal(4, remote.DesiredFanSpeedDisplay);

            await AppHost.RunOnMainThread(() => remote.SetStandbyMode.ExecuteAsync(null));
            Assert.Equal(OperatingMode.Standby, remote.UnitOperatingMode);
            Assert.True(remote.IsStandbyModeBackground && !remote.IsOnModeBackground);
        }
    }
}
