/*
 * Drives the app's mock mode through its on-screen controls. One test adds the mock purifier
 * twice, first on Bluetooth only and then on Wi-Fi, and checks the steps each setup passed
 * through. The other backs out of the discovered-purifier step and checks that the flow does not
 * move on by itself afterwards. AddPurifierAsync taps through a whole setup, answering whichever
 * step is current. It returns the steps it saw together with the new unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.PageModels;
using Elmedex.Atmo.PageModels.Global;
using Elmedex.Atmo.PageModels.Provisioning;
using Elmedex.Atmo.PageModels.Unit.Details;
using Elmedex.Atmo.ViewModels.Provisioning.WifiSelection;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Domain.ViewModels;
using Xamarin.Forms;
using Xunit;
using static Elmedex.Tests.Jobs.Phone;

namespace Elmedex.Tests.Jobs
{
    /// The app started in its mock mode (the start's ATMO_MOCK_MODE), its mock services in place of the
    /// cloud's purifiers and of the purifier nearby, used through the controls its pages put on screen.
    [Collection("Phone")]
    public class MockModeTests : IClassFixture<UnitControlsTests.SignsOutAfterwards>
    {
        [Fact]
        public async Task Add_a_purifier_sets_up_the_mock_purifier_in_bluetooth_only_mode_then_on_wifi_and_names_it()
        {
            await Phone.StartAsync(mockMode: true);
            await Phone.SignInAsync("mo", "secret");
            var list = await Phone.Until<BaseUnitListPageModel>();
            // Waits for all eight mock purifiers to be listed and loaded before anything is added.
            await Until(() => list.Units.Count == 8 && list.Units.All(u => !u.IsLoading), seconds: 60); // the mock purifiers

            // Discovered, keys exchanged, Bluetooth only; then the same purifier again, on a secured Wi-Fi network.
            // Each button tapped as soon as it shows, each step comes once.
            var kitchen = await AddPurifierAsync(list, "Kitchen", bluetoothOnly: true);
            Assert.Contains(typeof(PhysicalAccessChallengePageModel), kitchen.Steps);
            Assert.Contains(typeof(BluetoothOnlyPageModel), kitchen.Steps);
            // Comparing the steps with their distinct sequence fails if any step type was recorded
            // twice, for example if the flow went back to an earlier step.
            Assert.Equal(kitchen.Steps.Distinct(), kitchen.Steps);
            Assert.Equal(("Kitchen", ConnectionType.Bluetooth), (kitchen.Unit.StoredUnit.Name, kitchen.Unit.ConnectionType));

            var office = await AddPurifierAsync(list, "Office", bluetoothOnly: false);
            Assert.Contains(typeof(EnterNetworkPasswordPageModel), office.Steps);
            Assert.Contains(typeof(NetworkConnectedPageModel), office.Steps);
            Assert.Equal(office.Steps.Distinct(), office.Steps);
            Assert.Equal(("Office", ConnectionType.Cloud), (office.Unit.StoredUnit.Name, office.Unit.ConnectionType));
        }

        [Fact]
        public async Task Back_from_the_discovered_purifier_stays_back_after_the_time_the_page_moves_on_by_itself()
        {
            await Phone.StartAsync(mockMode: true);
            await Phone.SignInAsync("mo", "secret");
            var list = await Phone.Until<BaseUnitListPageModel>();
            Tap(Bound(list, list.ShowPairThingPage));
            var settings = await Phone.Until<MockProvisioningSettingsPageModel>();
            Tap(Bound(settings, settings.Continue));
            var flow = await Phone.Until<SetupContainerPageModel>();
            await Until(() => flow.CurrentStep is BluetoothInstructionsPageModel);
            var instructions = (BluetoothInstructionsPageModel)flow.CurrentStep;
            Tap(Bound(instructions, instructions.Continue));
            await Until(() => flow.CurrentStep is BluetoothDiscoveredPageModel, seconds: 60);
            var discovered = (BluetoothDiscoveredPageModel)flow.CurrentStep;
            // Back is tapped on the discovered page before that page can move on by itself.
            Tap(Bound(discovered, discovered.Back));

            await Task.Delay(TimeSpan.FromSeconds(7)); // longer than the discovered page waits before it moves on
            // The flow must still be on the connecting step. Its steps, copied on the main thread,
            // must never have included the physical access challenge instructions.
            var connecting = Assert.IsType<BluetoothConnectingPageModel>(flow.CurrentStep);
            Assert.DoesNotContain(OnMainThread(() => flow.Steps.ToList()), s => s is PhysicalAccessChallengeInstructionsPageModel);

            Tap(Bound(connecting, connecting.Cancel));
            // Cancel must bring the flow back to the very same instructions page model, compared
            // by reference.
            await Until(() => flow.CurrentStep == instructions);
            Tap(Bound(instructions, instructions.Close));
            await Phone.Until<MockProvisioningSettingsPageModel>();
            Tap(Bound(settings, settings.Close));
            await Phone.Until<BaseUnitListPageModel>();
        }

        /// Add, the mock provisioning settings' Continue, and each step of the setup flow as it shows, to its success page.
        static async Task<(List<Type> Steps, IAtmoUnitViewModel Unit)> AddPurifierAsync(BaseUnitListPageModel list, string name, bool bluetoothOnly)
        {
            Tap(Bound(list, list.ShowPairThingPage));
            var settings = await Phone.Until<MockProvisioningSettingsPageModel>();
            Tap(Bound(settings, settings.Continue));
            var flow = await Phone.Until<SetupContainerPageModel>();
            var steps = new List<Type>();
            // Polls every 50 ms for up to 120 seconds, with the first check made before any delay.
            for (var end = DateTime.UtcNow.AddSeconds(120); DateTime.UtcNow < end; await Task.Delay(50))
            {
                // The password and Bluetooth-only pages open as their own containers on top, so
                // their steps are looked for first; the main flow's step is used only when neither
                // is on top.
                var step = (Phone.Top as SetupContainerPageModel<EnterNetworkPasswordPageModel>)?.CurrentStep
                    ?? (Phone.Top as SetupContainerPageModel<BluetoothOnlyPageModel>)?.CurrentStep ?? flow.CurrentStep;
                // A step still showing since the last pass is skipped, so each is recorded and
                // acted on once. A step type that comes back after a different step is recorded
                // again, which the callers' Distinct checks catch.
                if (steps.LastOrDefault() == step.GetType())
                {
                    continue;
                }
                steps.Add(step.GetType());
                switch (step)
                {
                    case BluetoothInstructionsPageModel instructions:
                        Tap(Bound(instructions, instructions.Continue));
                        break;
                    case BluetoothDiscoveredPageModel discovered:
                        Tap(Bound(discovered, discovered.Next));
                        break;
                    case PhysicalAccessChallengeInstructionsPageModel:
                    case BluetoothConnectedPageModel:
                        // Pages that move on by themselves: whatever they offer, tapped at once.
                        foreach (var button in Screen().OfType<Button>().Where(b => b.BindingContext == step).ToList())
                        {
                            // Every button bound to the step is tapped in turn; they are collected
                            // into a list first because a tap can change the screen being read.
                            Tap(button);
                        }
                        break;
                    case NetworkSelectionInstructionsPageModel wifi:
                        // The two modes part here: Bluetooth-only confirms that choice, and the
                        // Wi-Fi case goes on to the network list.
                        Tap(Bound(wifi, bluetoothOnly ? wifi.ConfirmBluetoothOnly : wifi.ShowNetworks));
                        break;
                    case BluetoothOnlyPageModel only:
                        Tap(Bound(only, only.Confirm));
                        break;
                    case NetworkSelectionPageModel networks:
                        // Waits for a secured network before picking one; matching the exact
                        // WifiViewModel type leaves out rows of derived types.
                        await Until(() => networks.DiscoveredNetworks.OfType<WifiViewModel>().Any(n => n.IsSecure));
                        // A tap on the row: the list's selection, as its binding hands it to the model (the model runs SelectNetwork).
                        Phone.Tap(Phone.Find<Xamarin.Forms.ListView>(networks), networks.DiscoveredNetworks.OfType<WifiViewModel>().First(n => n.GetType() == typeof(WifiViewModel) && n.IsSecure));
                        break;
                    case EnterNetworkPasswordPageModel password:
                        var secret = Find<Entry>(password);
                        Phone.OnMainThread(() => secret.Text = password.Ssid); // the mock purifier's rule: the SSID is the password
                        Tap(Bound(password, password.Confirm));
                        break;
                    case NetworkConnectedPageModel connected:
                        Tap(Bound(connected, connected.Advance));
                        break;
                    case CustomizationPageModel naming:
                        await Task.Delay(TimeSpan.FromSeconds(6)); // typing a name, longer than the steps that move on by themselves wait
                        var entry = Find<Entry>(naming);
                        var next = Bound(naming, naming.Continue);
                        Assert.False(Phone.OnMainThread(() => next.IsEnabled)); // no name, no Continue
                        Phone.OnMainThread(() => entry.Text = name);
                        Tap(next);
                        break;
                    case RegistrationProvisioningPageModel registration:
                        Tap(Bound(registration, registration.Continue));
                        break;
                    case SetupSuccessPageModel success:
                        // The new unit is read by reflection from the private atmoUnit field of
                        // the SetupPageModel base class.
                        var unit = (IAtmoUnitViewModel)typeof(SetupPageModel).GetField("atmoUnit", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(success);
                        // Closing the success page must lead back to the unit list before the
                        // steps and the unit are returned.
                        Tap(Bound(success, success.Close));
                        await Phone.Until<BaseUnitListPageModel>();
                        return (steps, unit);
                }
            }
            // The timeout message names the step the flow was on and every step recorded so far.
            throw new TimeoutException($"adding {name}, the setup flow stopped at {flow.CurrentStep.GetType().Name} after {string.Join(", ", steps.Select(t => t.Name))}");
        }
    }
}
