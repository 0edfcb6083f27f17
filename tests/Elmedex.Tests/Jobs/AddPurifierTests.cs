using System;
using System.Linq;
using System.Threading.Tasks;
using Elmedex.Atmo.PageModels;
using Elmedex.Atmo.PageModels.Provisioning;
using Elmedex.Atmo.PageModels.Unit.Details;
using Elmedex.Atmo.ViewModels.Provisioning.WifiSelection;
using Xunit;

namespace Elmedex.Tests.Jobs
{
    [Collection("Phone")]
    public class AddPurifierTests
    {
        static async Task<T> Step<T>(SetupContainerPageModel flow, int seconds = 30) where T : SetupPageModel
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

        /// In its mock mode the app sets up its mock purifier: found over Bluetooth, then joined to
        /// a secured Wi-Fi network (whose password, for the mock purifier, is its name) or kept on Bluetooth alone.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public async Task A_purifier_is_found_over_bluetooth_and_set_up_on_wifi_or_bluetooth_only(bool bluetoothOnly)
        {
            await Phone.StartAsync(mockMode: true);
            await Phone.SignInAsync();
            var list = await Phone.Until<UnitListPageModel>();
            Phone.Tap(Phone.Bound(list, list.ShowPairThingPage));
            var settings = await Phone.Until<MockProvisioningSettingsPageModel>();
            settings.Continue.Execute(null);
            var flow = await Phone.Until<SetupContainerPageModel>();

            var instructions = await Step<BluetoothInstructionsPageModel>(flow);
            instructions.Continue.Execute(null);
            // Discovered, connected and keys exchanged: the unit is asked for its Wi-Fi network.
            var wifi = await Step<NetworkSelectionInstructionsPageModel>(flow, 60);
            if (bluetoothOnly)
            {
                _ = Phone.Run(() => wifi.ConfirmBluetoothOnly.ExecuteAsync(null));
                var only = (await Phone.Until<SetupContainerPageModel<BluetoothOnlyPageModel>>()).CurrentStep;
                await Phone.Run(() => ((BluetoothOnlyPageModel)only).Confirm.ExecuteAsync(null));
            }
            else
            {
                await Phone.Run(() => wifi.ShowNetworks.ExecuteAsync(null));
                var networks = await Step<NetworkSelectionPageModel>(flow);
                await Phone.Until(() => networks.DiscoveredNetworks.OfType<WifiViewModel>().Any(n => n.GetType() == typeof(WifiViewModel) && n.IsSecure), "a secured network found");
                var home = networks.DiscoveredNetworks.OfType<WifiViewModel>().First(n => n.GetType() == typeof(WifiViewModel) && n.IsSecure);
                // The network chosen, as the list's selected item binds it (the model then asks for its password).
                Phone.OnMainThread(() => networks.SelectedNetwork = home);
                var password = (EnterNetworkPasswordPageModel)(await Phone.Until<SetupContainerPageModel<EnterNetworkPasswordPageModel>>()).CurrentStep;
                password.Password = home.Ssid;
                await Phone.Run(() => password.Confirm.ExecuteAsync(null));
                await Phone.Until(() => Phone.Top is SetupContainerPageModel, "the password taken");
                await Phone.Run(() => networks.ConnectToCloud.ExecuteAsync(null));
                await Step<NetworkConnectingPageModel>(flow);
            }
            var naming = await Step<CustomizationPageModel>(flow, 60);
            naming.Name = "Office";
            await Phone.Run(() => naming.Continue.ExecuteAsync(null));
            // Registered in the mock cloud, the success page shows and closes the flow by itself; the user closes the mock settings under it.
            await Phone.Until(() => flow.CurrentStep is SetupSuccessPageModel, "set up", 60);
            await Phone.Until<MockProvisioningSettingsPageModel>(30);
            settings.Close.Execute(null);
            await Phone.Until<UnitListPageModel>();
            await Phone.SignOutAsync();
        }
    }
}
