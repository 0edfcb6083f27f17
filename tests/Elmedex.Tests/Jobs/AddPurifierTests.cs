/*
 * Drives a purifier found over Bluetooth through the whole setup flow, starting from the unit
 * list, and then restores it to factory settings from its details page. One case keeps the
 * purifier on Bluetooth only. The other sends it to a Wi-Fi network, entering a wrong password
 * before the right one. Along the way the test checks the UTC offset written to the purifier, the
 * unit's name and connection type in the list, the cloud's record of the pairing, and a fan speed
 * that the purifier reports back. The TZ variable and the radio's peripheral are restored in the
 * finally block.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Android.Host;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.PageModels;
using Elmedex.Atmo.PageModels.Global;
using Elmedex.Atmo.PageModels.Provisioning;
using Elmedex.Atmo.PageModels.Startup;
using Elmedex.Atmo.PageModels.Unit;
using Elmedex.Atmo.PageModels.Unit.Details;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.Atmo.ViewModels.Provisioning.WifiSelection;
using Elmedex.Atmo.Views;
using Elmedex.ConEx.Domain;
using Purifier;
using Xunit;

namespace Elmedex.Tests.Jobs
{
    [Collection("Phone")]
    public class AddPurifierTests
    {
        /// <summary>
        /// Polls the flow's current step every 20 ms, checking once before the first delay, and
        /// returns it as soon as it is a T. Once the given seconds are up, the timeout names the
        /// step the flow is stuck on.
        /// </summary>
        static async Task<T> Step<T>(SetupContainerPageModel flow, int seconds = 60) where T : SetupPageModel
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

        /// The password page the flow opens over itself; a retry's is the one that says so.
        static async Task<EnterNetworkPasswordPageModel> PasswordPage(bool retry)
        {
            // Checks the navigator's top entry every 20 ms. Without the IsReEnterPassword match,
            // the wait for the retry could return the first page while it is still on top after
            // the wrong password.
            for (var end = DateTime.UtcNow.AddSeconds(60); DateTime.UtcNow < end; await Task.Delay(20))
            {
                if ((Phone.Navigator.Peek() as SetupContainerPageModel<EnterNetworkPasswordPageModel>)?.CurrentStep is EnterNetworkPasswordPageModel page && page.IsReEnterPassword == retry)
                {
                    return page;
                }
            }
            throw new TimeoutException("no password page; on top: " + Phone.Navigator.Peek()?.GetType().Name);
        }

        [Theory]
        [InlineData("21020A00013245WF1", false)]
        [InlineData("21020A00023245BT1", true)]
        public async Task A_purifier_in_range_is_set_up_on_the_cloud_through_its_wifi_or_kept_on_bluetooth_and_restored_to_factory_settings(string serial, bool bluetoothOnly)
        {
            var cloud = await Phone.Cloud;
            var purifier = new PurifierPeripheral(serial); // in range, as the start's --purifier puts it
            BluetoothRadio.Add(purifier);
            // The phone is in a zone on summer time now (one of them always is), whose offset the purifier is given.
            var (zone, summerOffset) = new[] { ("Europe/Berlin", 2), ("Australia/Sydney", 11) }
                .First(z => TimeZoneInfo.FindSystemTimeZoneById(z.Item1).IsDaylightSavingTime(DateTime.UtcNow));
            // TZ is saved and then set, and TimeZoneInfo's cache is cleared, so local time follows
            // the chosen zone from here on.
            var tz = Environment.GetEnvironmentVariable("TZ");
            Environment.SetEnvironmentVariable("TZ", zone);
            TimeZoneInfo.ClearCachedData();
            try
            {
                await Phone.StartAsync();
                await Phone.SignInAsync("dee", "secret");
                var list = await Phone.Until<UnitListPageModel>();

                await Phone.Run(() => list.ShowPairThingPage.ExecuteAsync(null));
                var flow = (SetupContainerPageModel)Phone.Navigator.Peek();
                (await Step<BluetoothInstructionsPageModel>(flow)).Continue.Execute(null);
                // Found, connected, keys exchanged: the purifier is asked for a network.
                var wifi = await Step<NetworkSelectionInstructionsPageModel>(flow, 120);
                var utcOffset = purifier.FindCharacteristic("04311000-0003-FFFF-2621-3775EDC659AD");
                await Phone.Until(() => utcOffset.Value.Length > 0, "the UTC offset sent");
                // The characteristic's first byte is read as a signed byte and must equal the
                // zone's summer offset in hours: 2 for Berlin or 11 for Sydney.
                Assert.Equal(summerOffset, (sbyte)utcOffset.Value[0]);
                string name;
                if (bluetoothOnly)
                {
                    // Not awaited, so the test carries on while the command runs, waits for the
                    // Bluetooth-only page it opens and confirms that page.
                    _ = Phone.Run(() => wifi.ConfirmBluetoothOnly.ExecuteAsync(null));
                    var only = (await Phone.Until<SetupContainerPageModel<BluetoothOnlyPageModel>>()).CurrentStep;
                    await Phone.Run(() => ((BluetoothOnlyPageModel)only).Confirm.ExecuteAsync(null));
                    name = "Office";
                }
                else
                {
                    await Phone.Run(() => wifi.ShowNetworks.ExecuteAsync(null));
                    var networks = await Step<NetworkSelectionPageModel>(flow);
                    await Phone.Until(() => networks.DiscoveredNetworks.Count >= 2, "networks listed");
                    // Takes the first secured network whose type is exactly WifiViewModel, so rows
                    // of derived view model types are passed over.
                    var home = networks.DiscoveredNetworks.OfType<WifiViewModel>().First(n => n.GetType() == typeof(WifiViewModel) && n.IsSecure);
                    Phone.Tap(Phone.Find<Xamarin.Forms.ListView>(networks), home);

                    var password = await PasswordPage(retry: false);
                    Assert.Equal(1, Phone.OnMainThread(() => Phone.App.MainPage.Navigation.ModalStack // one tap, one password page
                        .Count(m => (m as Xamarin.Forms.NavigationPage)?.CurrentPage.BindingContext is SetupContainerPageModel<EnterNetworkPasswordPageModel>)));
                    Assert.False(password.Confirm.CanExecute(null)); // nothing typed yet
                    password.Password = "not-the-password";
                    await Phone.Run(() => password.Confirm.ExecuteAsync(null));
                    // The purifier can't join with it: the flow asks again; this purifier takes the network's name.
                    password = await PasswordPage(retry: true);
                    password.Password = home.Ssid;
                    await Phone.Run(() => password.Confirm.ExecuteAsync(null));
                    // With the right password the flow returns to network selection, where
                    // ConnectToCloud is run next.
                    await Step<NetworkSelectionPageModel>(flow);
                    await Phone.Run(() => networks.ConnectToCloud.ExecuteAsync(null));
                    name = "Bedroom";
                }

                var naming = await Step<CustomizationPageModel>(flow, 120);
                naming.Name = name;
                await Phone.Run(() => naming.Continue.ExecuteAsync(null));
                // The registration step is answered only when the flow shows it; otherwise the
                // flow is expected to go straight to the success page.
                if (flow.CurrentStep is RegistrationProvisioningPageModel registration)
                {
                    await Phone.Run(() => registration.Continue.ExecuteAsync(null));
                }
                await Step<SetupSuccessPageModel>(flow);
                list = await Phone.Until<UnitListPageModel>();
                await Phone.Until(() => list.Units.Any(u => u.SerialNumber == serial), "the purifier listed");
                var unit = list.Units.Single(u => u.SerialNumber == serial);
                Assert.Equal((name, bluetoothOnly ? ConnectionType.Bluetooth : ConnectionType.Cloud), (unit.Name, unit.ConnectionType));

                var party = Phone.Resolve<BaseContext>().PartyId;
                // In one store read, gets whether the signed-in party is among the thing's users,
                // its proof token and its name; a serial that isn't in the store yields the
                // default tuple.
                var paired = cloud.Store.Read(s => s.Things.TryGetValue(serial, out var t) ? (t.Users.Contains(party), t.ProofToken, (string)t.ThingInfo["name"]) : default);
                var written = purifier.FindCharacteristic("04315200-0005-FFFF-2621-3775EDC659AD").Value;
                // A Bluetooth-only purifier must be absent from the cloud. A cloud purifier must
                // list the party, carry the chosen name, and hold a proof token equal to the UTF-8
                // text of the bytes written to the purifier's characteristic.
                Assert.Equal(bluetoothOnly ? default : (true, Encoding.UTF8.GetString(written), name), paired);

                // Restored to factory settings from its details, over Bluetooth: it leaves the list and the cloud.
                await Phone.Until(() => !unit.IsLoading && unit.ConnectionState == ConnectionState.Connected, "the purifier connected", seconds: 60);
                Phone.OnMainThread(() => list.SelectedUnit = unit);
                await Phone.Run(() => list.SelectUnit.ExecuteAsync(null));
                var dashboard = await Phone.Until<SkyDashboardPageModel>();
                // On the cloud or over Bluetooth, its dashboard sets a fan speed that the purifier reports back.
                var speed = unit.FanSpeed == 3 ? 2 : 3;
                await UnitControlsTests.Drag(Phone.Find<FanSpeedSlider>(dashboard.RemoteViewModel), speed);
                // Waits up to 30 seconds for the unit's value and the dashboard's display to both
                // show the new speed.
                await Phone.Until(() => unit.FanSpeed == speed && dashboard.RemoteViewModel.FanSpeedDisplay == speed, seconds: 30);
                await Phone.Run(() => dashboard.SettingsCommand.ExecuteAsync(null));
                var details = (DetailsListPageModel)(await Phone.Until<UnitDetailsPageModel>()).Master;
                Phone.OnMainThread(() => details.SelectedOption = details.Details.Single(o => o.Id == "Option_About"));
                var about = await Phone.Until<AboutPageModel>();
                // Execute is synchronous, so it is wrapped in an async lambda to hand Phone.Run a
                // task.
                await Phone.Run(async () => about.ShowRestoreConfirmationAlert.Execute(null));
                // The primary button of the alert shown over the About page confirms the restore;
                // the test then waits for a new setup flow.
                Phone.Alert<MultiOptionAlertViewModel>(about).PrimaryButtonCommand.Execute(null);
                var reset = await Phone.Until<SetupContainerPageModel>();
                (await Step<BluetoothInstructionsPageModel>(reset)).Continue.Execute(null);
                var restore = await Step<RestoreFactorySettingsPageModel>(reset, 120);
                await Phone.Run(() => restore.Connect.ExecuteAsync(null));
                list = await Phone.Until<UnitListPageModel>();
                await Phone.Until(() => !list.Units.Any(u => u.SerialNumber == serial), "the purifier gone from the list");
                // After the restore, the cloud's store holds no thing under this serial.
                Assert.False(cloud.Store.Read(s => s.Things.ContainsKey(serial)));

                await Phone.SignOutAsync();
            }
            finally
            {
                // Puts TZ back, removing it if it was unset, and clears the zone cache again so
                // later tests get the machine's local zone.
                Environment.SetEnvironmentVariable("TZ", tz);
                TimeZoneInfo.ClearCachedData();
                BluetoothRadio.Remove(purifier);
            }
        }
    }
}
