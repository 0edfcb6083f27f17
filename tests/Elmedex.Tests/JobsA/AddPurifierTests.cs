using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using Elmedex.Atmo.Services.Networking.BLE;
using Elmedex.ConEx.Domain.Networking.BLE;
using Elmedex.ConEx.Services.Networking.BLE;
using Elmedex.Atmo.PageModels;
using Elmedex.Atmo.PageModels.Provisioning;
using Elmedex.Atmo.PageModels.Startup;
using Xunit;

namespace Elmedex.Tests.JobsA
{
    [Collection("Android host")]
    public class AddPurifierTests
    {
        static async Task<T> Step<T>(SetupContainerPageModel flow, int seconds = 20) where T : SetupPageModel
        {
            for (var end = DateTime.UtcNow.AddSeconds(seconds); DateTime.UtcNow < end; await Task.Delay(20))
            {
                if (flow.CurrentStep is T step)
                {
                    return step;
                }
            }
            throw new TimeoutException($"{typeof(T).Name} not reached; at {flow.CurrentStep?.GetType().Name}");
        }

        [Fact]
        public async Task A_purifier_is_found_over_bluetooth_connected_and_set_up()
        {
            await Jobs.Started;
            using var scope = UnitListTests.MockMode();
            var list = scope.Resolve<BaseUnitListPageModel>();
            await Jobs.Navigator.SetMainPageModelAsync<LandingPageModel>();
            await Jobs.Navigator.PushAsync(list);
            await Jobs.Run(() => list.ShowPairThingPage.ExecuteAsync(null));
            var settings = await Jobs.Until<MockProvisioningSettingsPageModel>();
            settings.Close.Execute(null);
            await Jobs.Until<Elmedex.Atmo.PageModels.UnitListPageModel>();

            // The purifier nearby is the app's own mock device, reached through the radio.
            using var near = scope.BeginLifetimeScope(b =>
            {
                b.RegisterType<Radio>().As<IBleAdapter>().SingleInstance();
                b.RegisterType<MockConnectedBleDevice>();
                b.RegisterType<MockAuthenticationService>();
            });
            var flow = near.Resolve<SetupContainerPageModel>();
            await Jobs.Navigator.PushModalAsync(flow);

            var instructions = await Step<BluetoothInstructionsPageModel>(flow);
            instructions.Continue.Execute(null);
            await Step<BluetoothConnectingPageModel>(flow);
            var connected = await Step<BluetoothConnectedPageModel>(flow);
        }
    }

    /// A radio with the app's mock purifier in range.
    sealed class Radio : IBleAdapter
    {
        readonly Func<MockConnectedBleDevice> _device;
        public Radio(Func<MockConnectedBleDevice> device) => _device = device;
        public bool IsEnabled => true;
        public event EventHandler<BleConnectivityStatus> ConnectivityChanged = delegate { };

        public Task<IList<IDiscoveredBleDevice>> ScanForDevicesAsync(TimeSpan scanDuration, CancellationToken cancellationToken = default, IList<string> serviceIds = null) =>
            Task.FromResult<IList<IDiscoveredBleDevice>>(new IDiscoveredBleDevice[] { new Found() });

        public Task<IConnectedBleDevice> ConnectToDeviceAsync(IDiscoveredBleDevice discovered, TimeSpan timeout = default)
        {
            var device = _device();
            device.Name = discovered.Name;
            return Task.FromResult<IConnectedBleDevice>(device);
        }

        sealed class Found : IDiscoveredBleDevice
        {
            public Guid Id { get; } = Guid.NewGuid();
            public string Name => "17181A05073245BAD";
            public object NativeDevice => null;
            public DeviceState State => default;
            public int Rssi => -40;
            public IAdvertisementData AdvertisementData => null;
        }
    }
}
