/*
 * Follows one purifier from pairing to a firmware update as a signed-in user. It pairs and names
 * the unit through the app's own cloud services, pulls the list and taps the card again until the
 * dashboard opens, then sets auto and moves the cloud's accounted time back an hour. The details
 * page must then offer scheduling, show that hour as auto usage and offer a newer firmware, which
 * once installed shows as current and up to date. The user signs out at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Host;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.PageModels;
using Elmedex.Atmo.PageModels.Global;
using Elmedex.Atmo.PageModels.Startup;
using Elmedex.Atmo.PageModels.Unit;
using Elmedex.Atmo.PageModels.Unit.Details;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Things;
using Xunit;

namespace Elmedex.Tests.Jobs
{
    [Collection("Phone")]
    public class UnitDetailsTests
    {
        const string Serial = "17014A000032453PD";

        [Fact]
        public async Task A_paired_purifier_run_in_auto_shows_that_time_in_its_usage_and_its_details_offer_scheduling_and_a_firmware_update()
        {
            var cloud = await Phone.Cloud;
            await Phone.StartAsync();
            await Phone.SignInAsync("cy", "secret");
            var list = await Phone.Until<UnitListPageModel>();

            // Paired and named as the app does once it has set a purifier up.
            var things = Phone.Resolve<ICloudThingsService>();
            await things.PairThingAsync("sky", Serial, "proof");
            await things.UpdateMetadataAsync(Serial, new Dictionary<string, object> { ["name"] = "Study", ["location"] = "Office" });
            // A pull that lands while the list still loads or connects its purifiers can leave this one unconnected; the user pulls again.
            bool listed() => list.Units.Any(u => u.Name == "Study" && !u.IsLoading && u.ConnectionState == ConnectionState.Connected);
            // Up to three pulls, each polled every 20 ms for up to 15 seconds, with the check run
            // on the main thread.
            for (var pull = 0; pull < 3 && !Phone.OnMainThread(listed); pull++)
            {
                await Phone.PullToRefreshAsync(list);
                for (var end = DateTime.UtcNow.AddSeconds(15); DateTime.UtcNow < end && !Phone.OnMainThread(listed);) await Task.Delay(20);
            }
            // Still fails with its label if three pulls were not enough.
            await Phone.Until(listed, "purifier listed");
            // A tap that lands while the list is still taking in its refresh opens nothing; the user taps again.
            for (var tap = 0; tap < 5 && Phone.Top is not SkyDashboardPageModel; tap++)
            {
                // SelectUnit is run with null, so the unit is set as SelectedUnit beforehand.
                Phone.OnMainThread(() => list.SelectedUnit = list.Units.First(u => u.Name == "Study"));
                await Phone.Run(() => list.SelectUnit.ExecuteAsync(null));
                // Each tap gets 3 seconds, checked in 20 ms steps, to bring the dashboard to the
                // top.
                for (var end = DateTime.UtcNow.AddSeconds(3); DateTime.UtcNow < end && Phone.Top is not SkyDashboardPageModel;) await Task.Delay(20);
            }
            var dashboard = await Phone.Until<SkyDashboardPageModel>();

            await Phone.Run(() => dashboard.RemoteViewModel.SetAutoMode.ExecuteAsync(null));
            // Run has awaited the command, so the mode is checked at once.
            Assert.Equal(OperatingMode.Auto, dashboard.AtmoUnit.OperatingMode);
            cloud.Store.Change(s => s.Things[Serial].Accounted -= 3600); // an hour passes

            await Phone.Run(() => dashboard.SettingsCommand.ExecuteAsync(null));
            var details = (DetailsListPageModel)(await Phone.Until<UnitDetailsPageModel>()).Master;
            // The scheduling option is waited for for up to 30 seconds.
            await Phone.Until(() => details.Options.Any(o => o.Id == "Option_Scheduling"), "scheduling offered", seconds: 30);

            details.SelectedOption = details.Details.Single(o => o.Id == "Option_Usage");
            var usage = (await Phone.Until<SkyUsagePageModel>()).Usage;
            // With the accounted time shifted back 3600 seconds, the cloud now counts at least an
            // hour in auto.
            await Phone.Until(() => usage.AutoDuration >= 3600, "an hour in auto", seconds: 30);
            // Night and turbo must both stay at zero, since only auto ran.
            Assert.Equal(0, usage.NightDuration + usage.TurboDuration);
            await Phone.Navigator.PopAsync();

            details.SelectedOption = details.NetworkSettings.Single(o => o.Id == "Option_Firmware");
            var firmware = await Phone.Until<FirmwarePageModel>();
            await Phone.Until(() => !firmware.IsLoading, "firmware details", seconds: 30);
            // Compared as SoftwareVersion rather than as strings, the available release must be
            // newer.
            Assert.True(new SoftwareVersion(firmware.AvailableFirmwareVersion) > new SoftwareVersion(firmware.CurrentFirmwareVersion));
            Assert.True(firmware.ShowAvailableVersion && firmware.IsButtonAvailable);

            // Updated, the purifier runs the new release: the Firmware entry opened again shows it, up to date.
            var available = firmware.AvailableFirmwareVersion;
            await Phone.Run(() => firmware.Update.ExecuteAsync(null));
            await Phone.Until(() => firmware.AtmoUnit.ConnectionState == ConnectionState.FirmwareUpdating, "updating");
            // The unit passes through FirmwareUpdating and back to Connected, with up to 30
            // seconds allowed.
            await Phone.Until(() => firmware.AtmoUnit.ConnectionState == ConnectionState.Connected, "updated", seconds: 30);
            await Phone.Navigator.PopAsync();
            details.SelectedOption = details.NetworkSettings.Single(o => o.Id == "Option_Firmware");
            // Opened again, the firmware page model on top is the same instance, reloaded with the
            // new version.
            await Phone.Until(() => Phone.Top == firmware && !firmware.IsLoading && firmware.CurrentFirmwareVersion == available, "the new firmware shown", seconds: 30);
            Assert.True(firmware.IsUpToDate && !firmware.ShowAvailableVersion && !firmware.IsUpdating);

            // Signed out again, as the other jobs on this phone find it.
            var menu = (NavigationMenuPageModel)Phone.Resolve<DrawerPageModel>().MasterPageModel;
            menu.MenuOptions.First(o => o.Id == "ListOption_Settings").Command.Execute(null);
            var settings = await Phone.Until<SettingsPageModel>();
            settings.LogOut.Execute(null);
            Phone.Alert<CommandAlertViewModel>(settings).ButtonCommand.Execute(null);
            await Phone.Until<LandingPageModel>();
        }
    }
}
