using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.Services.Networking.BLE;
using Elmedex.Atmo.ViewModels.Provisioning.WifiSelection;
using Elmedex.ConEx.Domain.Networking.BLE;
using Elmedex.ConEx.Services.Networking.BLE;
using Elmedex.Atmo.PageModels;
using Elmedex.Atmo.PageModels.Provisioning;
using Elmedex.Atmo.PageModels.Startup;
using Elmedex.Atmo.PageModels.Unit.Details;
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

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public async Task A_purifier_is_found_over_bluetooth_and_set_up_on_wifi_or_bluetooth_only(bool bluetoothOnly)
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
            // Discovered, connected and keys exchanged: the unit is asked for its Wi-Fi network.
            var wifi = await Step<NetworkSelectionInstructionsPageModel>(flow, 40);
            if (bluetoothOnly)
            {
                _ = Jobs.Run(() => wifi.ConfirmBluetoothOnly.ExecuteAsync(null));
                var only = (await Jobs.Until<SetupContainerPageModel<BluetoothOnlyPageModel>>()).CurrentStep;
                await Jobs.Run(() => ((BluetoothOnlyPageModel)only).Confirm.ExecuteAsync(null));
                var naming = await Step<CustomizationPageModel>(flow);
                naming.Name = "Office";
                await Jobs.Run(() => naming.Continue.ExecuteAsync(null));
                Assert.True(flow.CurrentStep is RegistrationProvisioningPageModel || flow.CurrentStep is SetupSuccessPageModel, flow.CurrentStep.GetType().Name);
                Assert.NotEmpty(scope.Resolve<IAtmoUnitListService>().GetBleConnectedUnits());
                return;
            }

            await Jobs.Run(() => wifi.ShowNetworks.ExecuteAsync(null));
            var networks = await Step<NetworkSelectionPageModel>(flow);
            for (var i = 0; i < 250 && networks.DiscoveredNetworks.Count < 2; i++) await Task.Delay(20);
            var home = networks.DiscoveredNetworks.OfType<WifiViewModel>().First(n => n.GetType() == typeof(WifiViewModel) && n.IsSecure);
            networks.SelectedNetwork = home;
            var choosing = Jobs.Run(() => networks.SelectNetwork.ExecuteAsync(null));
            var password = (EnterNetworkPasswordPageModel)(await Jobs.Until<SetupContainerPageModel<EnterNetworkPasswordPageModel>>()).CurrentStep;
            password.Password = "secret-1";
            await Jobs.Run(() => password.Confirm.ExecuteAsync(null));
            await choosing;
            Assert.Equal((home.Ssid, "secret-1"), (networks.DesiredNetwork.Ssid, networks.DesiredNetwork.Password));

            // Connecting to the cloud takes the cloud itself (pairing through its gateway): the flow hands off here.
            await Jobs.Run(() => networks.ConnectToCloud.ExecuteAsync(null));
            await Step<NetworkConnectingPageModel>(flow);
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
