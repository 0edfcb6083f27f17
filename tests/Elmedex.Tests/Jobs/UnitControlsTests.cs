/*
 * Drives unit jobs through the controls the pages show, in a test cloud where a signed-in owner
 * has a sky and a mini paired. UnitListAsync sets that state up for each test: it pairs both
 * units, sets their firmware, seeds the sky's filters and two auto schedules, refreshes the list
 * and waits until both are connected. Each test then taps bound controls, drags the fan speed
 * slider or presses animated buttons, and waits for the unit, the view model or the cloud store to
 * show the result. The class fixture signs out once after the last test, leaving the phone signed
 * out for other classes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.PageModels;
using Elmedex.Atmo.PageModels.Global;
using Elmedex.Atmo.PageModels.Startup;
using Elmedex.Atmo.PageModels.Unit;
using Elmedex.Atmo.PageModels.Unit.AirQuality;
using Elmedex.Atmo.PageModels.Unit.Details;
using Elmedex.Atmo.PageModels.Unit.Filters;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.Atmo.ViewModels;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.Atmo.Views;
using Elmedex.ConEx.Domain;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Views;
using Android.Host;
using CloudServer;
using Xamarin.Forms;
using Xunit;
using static Elmedex.Tests.Jobs.Phone;

namespace Elmedex.Tests.Jobs
{
    /// The unit jobs done through the controls the pages put on screen, as a user's taps would.
    [Collection("Phone")]
    public class UnitControlsTests : IClassFixture<UnitControlsTests.SignsOutAfterwards>
    {
        /// Leaves the phone as it found it for the other jobs: the user signs out in the settings.
        public sealed class SignsOutAfterwards : IAsyncLifetime
        {
            /// <summary>
            /// Nothing to prepare; xUnit calls DisposeAsync once after the class's last test, and
            /// that is all this fixture is for.
            /// </summary>
            public Task InitializeAsync() => Task.CompletedTask;

            public Task DisposeAsync() => Phone.SignOutAsync();
        }

        /// <summary>
        /// Used as the cloud's thing ids when pairing, and to pick the units out of the list and
        /// the store.
        /// </summary>
        const string Sky = "2400110001324518A", Mini = "2400110001367618A";

        /// A signed-in user whose sky and mini (on firmware that schedules) are paired in the cloud, on the unit list.
        static async Task<BaseUnitListPageModel> UnitListAsync()
        {
            var cloud = await Phone.Cloud;
            await Phone.StartAsync();
            await Phone.SignInAsync("owner", "secret");
            var list = await Phone.Until<BaseUnitListPageModel>();
            // The cloud account is looked up by the signed-in user's party id, so both units are
            // paired to this user.
            var account = cloud.Store.AccountByParty(Phone.Resolve<BaseContext>().PartyId);
            foreach (var (id, type) in new[] { (Sky, "sky"), (Mini, "sky-mini") })
            {
                await cloud.Gateway.PairAsync(account, id, type, "proof");
                // Each type gets its own current firmware version in the thing's attributes, set
                // after pairing.
                cloud.Store.Change(s => s.Things[id].Attributes["version_current"] = type == "sky" ? "1.7.9190" : "1.2.9255");
            }
            // The sky's filters as it reports them, and two auto schedules.
            cloud.Store.Change(s =>
            {
                // The reported state is cast to JsonObject so that hepa and carbon entries can be
                // added to it.
                var reported = (JsonObject)s.Things[Sky].Shadow["state"]["reported"];
                reported["hepa"] = new JsonObject { ["serialNumber"] = "HEPA" + Sky, ["lifeLeft"] = 80 };
                reported["carbon"] = new JsonObject { ["serialNumber"] = "CARB" + Sky, ["lifeLeft"] = 60 };
                // Change takes a function, so the assignment's value is returned. The two
                // schedules, 08:00 to 09:00 on MTW and 18:00 to 19:00 on F, are the ones the
                // scheduling test later edits, switches off and deletes.
                return s.Things[Sky].Schedules = JsonNode.Parse(@"{""type"":""remote"",""version"":""v1"",""schedules"":[
                    {""start"":""08:00"",""end"":""09:00"",""command"":""AutoOn"",""enabled"":true,""startDays"":""MTW""},
                    {""start"":""18:00"",""end"":""19:00"",""command"":""AutoOn"",""enabled"":true,""startDays"":""F""}]}").AsObject();
            });
            var grid = Find<GridView>(list);
            // The refresh makes the list take in the units just paired.
            await Phone.Run(() => grid.RefreshCommand.ExecuteAsync(null));
            // The mini counts once it is connected; the sky counts only once its HEPA serial has
            // also arrived, so its filter data is loaded before any test reads it.
            await Until(() => list.Units.Count(u => u.ConnectionState == ConnectionState.Connected && (u.SerialNumber == Mini || u is ISkyUnitViewModel sky && sky.HepaFilter.SerialNumber != null)) == 2);
            return list;
        }

        [Fact]
        public async Task The_unit_list_keeps_the_order_its_cards_are_dragged_to_in_edit_mode()
        {
            var list = await UnitListAsync();
            var grid = Find<GridView>(list);
            Tap(Bound(list, list.ToggleIsEditing));
            Assert.True(grid.IsEditing);
            var moved = list.Units[0];
            // Moving the first unit to index 1 of the items source does what a drag does; the
            // lambda returns 0 only because OnMainThread takes a function with a value.
            Phone.OnMainThread(() => { grid.ItemsSource.Remove(moved); grid.ItemsSource.Insert(1, moved); return 0; });
            Tap(Bound(list, list.ToggleIsEditing));
            // Leaving edit mode stores the new order, so the moved unit's stored index is 1.
            Assert.Equal((false, 1), (grid.IsEditing, moved.StoredUnit.ListIndex));
        }

        [Fact]
        public async Task The_mini_remote_changes_the_purifier_mode_fan_speed_child_lock_and_power()
        {
            var dashboard = await TapCardAsync<MiniDashboardPageModel>(await UnitListAsync(), Mini);
            var remote = dashboard.RemoteViewModel;
            var mini = dashboard.AtmoUnit;

            Tap(Bound(remote, remote.SetAutoMode));
            await Until(() => mini.OperatingMode == OperatingMode.Auto);
            // A speed that always differs from the current one: at 3 it picks 1, and at any other
            // speed it picks 3.
            var speed = mini.FanSpeed == 3 ? 1 : 3;
            await Drag(Find<FanSpeedSlider>(remote), speed);
            // Dragging the slider also leaves auto, so the mode must turn Manual along with the
            // new speed.
            await Until(() => mini.OperatingMode == OperatingMode.Manual && mini.FanSpeed == speed && remote.FanSpeedDisplay == speed);
            var locked = mini.ChildLockEnabled;
            Tap(Bound(remote, remote.ToggleChildLockCommand));
            // Waiting for IsSendingCommand to clear keeps the next tap from landing while the
            // remote is still sending.
            await Until(() => mini.ChildLockEnabled != locked && !remote.IsSendingCommand);
            Tap(Bound(remote, remote.SetStandbyMode));
            await Until(() => mini.OperatingMode == OperatingMode.Standby);
        }

        [Fact]
        public async Task The_sky_remote_powers_off_and_on_toggles_turbo_sets_a_fan_speed_and_child_lock_the_purifier_reports_back()
        {
            var dashboard = await TapCardAsync<SkyDashboardPageModel>(await UnitListAsync(), Sky);
            var remote = dashboard.RemoteViewModel;
            var sky = dashboard.AtmoUnit;

            // Power toggles it (a purifier just paired is in standby), and toggles it back.
            var off = sky.OperatingMode == OperatingMode.Standby;
            await Press(remote.StandbyButtonViewModel);
            // Both the unit and the dashboard must show the flipped standby state before the next
            // press.
            await Until(() => (sky.OperatingMode == OperatingMode.Standby) != off && (dashboard.OperatingMode == OperatingMode.Standby) != off && !remote.IsSendingCommand);
            await Press(remote.StandbyButtonViewModel);
            await Until(() => (sky.OperatingMode == OperatingMode.Standby) == off && !remote.IsSendingCommand);
            await Press(remote.TurboButtonViewModel);
            await Until(() => sky.OperatingMode == OperatingMode.Turbo && remote.IsOnModeBackground && !remote.IsSendingCommand);
            await Press(remote.TurboButtonViewModel);
            // A second turbo press leaves turbo for Manual.
            await Until(() => sky.OperatingMode == OperatingMode.Manual && !remote.IsSendingCommand);
            // Two above the current speed, or 2 from speed 4 upward, so the speed always changes:
            // 1 gives 3, 3 gives 5, and 4 or 5 give 2.
            var speed = sky.FanSpeed >= 4 ? 2 : sky.FanSpeed + 2;
            await Drag(Find<FanSpeedSlider>(remote), speed);
            await Until(() => sky.FanSpeed == speed && remote.FanSpeedDisplay == speed && !remote.IsSendingCommand);
            var locked = sky.ChildLockEnabled;
            Tap(Bound(remote, remote.ToggleChildLockCommand));
            // Both the unit's reported lock and the remote's shown lock must flip.
            await Until(() => sky.ChildLockEnabled != locked && remote.IsChildLockOn != locked);
        }

        [Fact]
        public async Task The_monthly_summary_gives_last_months_time_at_each_fan_speed_in_whole_percent()
        {
            var list = await UnitListAsync();
            var cloud = await Phone.Cloud;
            // Last month the sky ran four hours at speed 1 and three at speed 2.
            var month = DateTime.Now.AddMonths(-1);
            // The 10th of last month at midnight UTC, in Unix seconds, which always falls inside
            // last month whatever today's day is.
            var start = new DateTimeOffset(month.Year, month.Month, 10, 0, 0, 0, TimeSpan.Zero).ToUnixTimeSeconds();
            cloud.Store.Change(s =>
            {
                // Inserted at the front of the history, the samples give four hours at speed 1,
                // then three at speed 2, then the sky disconnected: seven connected hours in all.
                s.Things[Sky].History.InsertRange(0, new[]
                {
                    new Sample { T = start, Mode = 2, Speed = 1, Dust = 1, Connected = true },
                    new Sample { T = start + 4 * 3600, Mode = 2, Speed = 2, Dust = 1, Connected = true },
                    new Sample { T = start + 7 * 3600, Mode = 2, Speed = 2, Dust = 1, Connected = false },
                });
                return 0;
            });
            var dashboard = await TapCardAsync<SkyDashboardPageModel>(list, Sky);
            var card = dashboard.RemoteViewModel.CarouselViewModels.OfType<MonthlySummaryCarouselViewModel>();
            // The card is waited for until its summary holds five fan speed metrics.
            await Until(() => card.SingleOrDefault()?.Summary?.FanSpeedMetrics?.Count == 5);
            OnMainThread(() => { card.Single().NavigateToMonthlySummaryPageCommand.Execute(null); return 0; }); // the card's tap
            var summary = await Phone.Until<MonthlySummaryPageModel>();
            // 4 of 7 hours is 57.1% and 3 of 7 is 42.9%, rounded to 57% and 43%; the three speeds
            // that never ran show 0%.
            Assert.Equal(new[] { "57%", "43%", "0%", "0%", "0%" }, summary.Metrics.Last().FanSpeedMetrics.Select(m => m.Percentage));
        }

        [Fact]
        public async Task A_cards_air_quality_opens_the_history_the_purifier_reported_ending_with_its_current_reading()
        {
            var list = await UnitListAsync();
            // The button with the text IndoorAir is found within the sky's card, not in the whole
            // list.
            Tap(Find<Button>(list.Units.First(u => u.SerialNumber == Sky), b => b.Text == "IndoorAir"));
            var history = await Phone.Until<IndoorAirQualityPageModel>();
            await Until(() => !history.IsLoading && history.Data.Count > 0);
            // The current reading is the very same object as the last data point.
            Assert.Same(history.CurrentDataPoint, history.Data.Last());
            // Every earlier point must lie between the page's start and end dates.
            Assert.All(history.Data.SkipLast(1), point => Assert.InRange(point.DateTime, history.StartDate, history.EndDate));
        }

        [Fact]
        public async Task Schedules_are_made_edited_switched_and_deleted_on_the_purifier_in_the_cloud()
        {
            var dashboard = await TapCardAsync<SkyDashboardPageModel>(await UnitListAsync(), Sky);
            var cloud = await Phone.Cloud;
            // The store's schedules as JSON text, or "" when there are none, so the Contains
            // checks below never meet null.
            string Saved() => cloud.Store.Read(s => s.Things[Sky].Schedules?.ToJsonString() ?? "");
            Tap(Bound(dashboard.RemoteViewModel, dashboard.RemoteViewModel.ShowDetails));
            var details = (DetailsListPageModel)(await Phone.Until<UnitDetailsPageModel>()).Master;
            await Until(() => details.AreOptionsAvailable);
            // The scheduling option is found by its list option's id among the details page's
            // buttons.
            Tap(Find<Button>(details, b => b.BindingContext is Atmo.ListOption o && o.Id == "Option_Scheduling"));
            var scheduling = await Phone.Until<SchedulingPageModel>();

            // No turbo schedule yet: the mode opens a new one, which needs a start and days only and runs half an hour.
            Tap(Bound(scheduling, scheduling.TurboViewModel.NavigateToListPage));
            var turbo = await Phone.Until<CreateSchedulePageModel>();
            Phone.OnMainThread(() => Find<TimePicker>(turbo).Time = new TimeSpan(7, 45, 0));
            // With a start time set but no days chosen, Save cannot run yet.
            Assert.False(turbo.Save.CanExecute(null));
            foreach (var day in turbo.RepeatDaysViewModels.Where(d => d.Abbreviation is "M" or "F"))
            {
                Tap(Find<Button>(day, b => ReferenceEquals(b.Command, day.ToggleSelected)));
            }
            Assert.True(turbo.Save.CanExecute(null));
            Tap(Bound(turbo, turbo.Save));
            // A start of 07:45 gives an end of 08:15, half an hour later, with the M and F days
            // joined as MF.
            await Until(() => Saved().Contains(@"{""start"":""07:45"",""end"":""08:15"",""command"":""TurboOn"",""enabled"":true,""startDays"":""MF"""));
            await Phone.Until<SchedulingPageModel>();

            Tap(Bound(scheduling, scheduling.AutoViewModel.NavigateToListPage));
            var list = await Phone.Until<ScheduleModeListPageModel>();
            await Until(() => list.Schedules?.Count == 2);
            // The first listed schedule is the 08:00 one, whose 09:00 end the edit below finds by
            // its picker's time.
            var first = list.Schedules[0];
            Tap(Find<Button>(list, b => ReferenceEquals(b.Command, list.EditScheduleCommand) && b.CommandParameter == first));
            var edit = await Phone.Until<CreateSchedulePageModel>();
            Phone.OnMainThread(() => Find<TimePicker>(edit, p => p.Time == new TimeSpan(9, 0, 0)).Time = new TimeSpan(10, 30, 0));
            Tap(Bound(edit, edit.Save));
            // TurboOn must still be saved, so editing an auto schedule leaves the turbo schedule
            // in place.
            await Until(() => Saved().Contains(@"""end"":""10:30""") && Saved().Contains("TurboOn"));
            await Phone.Until<ScheduleModeListPageModel>();

            // SwitchesEnabled gates the toggle, and it is waited for again after the toggle so the
            // delete does not start in the middle of a save.
            await Until(() => list.Schedules?.Count == 2 && list.SwitchesEnabled);
            var toggle = Find<Switch>(list, s => s.BindingContext == list.Schedules.Single(x => x.StartTime == "08:00"));
            Phone.OnMainThread(() => toggle.IsToggled = false);
            await Until(() => list.SwitchesEnabled && Saved().Contains(@"""enabled"":false"));
            Tap(Find<Button>(list, b => ReferenceEquals(b.Command, list.DeleteCommand) && b.CommandParameter == list.Schedules.Single(x => x.StartTime == "18:00")));
            // Deleting the 18:00 schedule removes it from the cloud's JSON entirely.
            await Until(() => !Saved().Contains("18:00"));
        }

        [Fact]
        public async Task The_filters_page_cleans_the_prefilter_opens_each_description_and_order_page_and_asks_to_register_the_filter()
        {
            var list = await UnitListAsync();
            // Filters are registered in the United States, among other countries.
            await Phone.ChooseCountryAsync("us");
            var cloud = await Phone.Cloud;
            // Reads the prefilter's reset time from the sky's shadow document; the
            // null-conditional reads give null while there is none.
            string Cleaned() => cloud.Store.Read(s => Shadows.Document(s.Things[Sky])["state"]["reported"]["prefilter"]?["resetTime"]?.ToJsonString());
            var before = Cleaned();
            // The unit list is awaited again after the country is chosen, and the sky's dashboard
            // is opened from it.
            var dashboard = await TapCardAsync<SkyDashboardPageModel>(await Phone.Until<BaseUnitListPageModel>(), Sky);
            Tap(Bound(dashboard, dashboard.FiltersCommand));
            var filters = await Phone.Until<SkyFiltersPageModel>();
            await Until(() => filters.IsHepaRegisterEnabled);

            Tap(Bound(filters, filters.NavigateToPrefilterCleanining));
            var cleaning = await Phone.Until<PrefilterCleaningPageModel>();
            Phone.OnMainThread(() => Find<CarouselView>(cleaning).Position = 2);
            // At carousel position 2, the first three steps (0 to 2) show their check image and
            // the later steps show none.
            Assert.Equal(new[] { true, true, true }, cleaning.Steps.Take(3).Select(s => s.CheckImage != null));
            Assert.DoesNotContain(cleaning.Steps.Skip(3), s => s.CheckImage != null);
            Tap(Bound(cleaning, cleaning.ResetPrefilter));
            // Resetting returns to the very filters page the cleaning was opened from.
            Assert.Same(filters, await Phone.Until<SkyFiltersPageModel>());
            await Until(() => Cleaned() != before);

            var opened = AndroidDevice.StartedActivities.Count;
            // The order button is matched by its command and the hepa parameter; the activity it
            // starts must be an https page.
            Tap(Find<Button>(filters, b => ReferenceEquals(b.Command, filters.OrderFilter) && (string)b.CommandParameter == "hepa"));
            Assert.StartsWith("https://", (await Phone.Opened(opened)).DataString);

            Tap(Bound(filters, filters.TogglePrefilterLearnMore));
            Tap(Bound(filters, filters.ToggleCarbonLearnMore));
            Tap(Bound(filters, filters.ToggleHepaLearnMore));
            await Until(() => filters.IsPrefilterDescriptionVisible && filters.IsCarbonDescriptionVisible && filters.IsHepaRegStateVisible);
            var register = Bound(filters, filters.RegisterFilter);
            Tap(register);
            var prompt = await Phone.AlertOn<MultiOptionAlertViewModel>(filters);
            // The register button carries the HEPA serial seeded in UnitListAsync.
            Assert.Equal("HEPA" + Sky, register.CommandParameter);
            // The prompt shows the content service's text for that key, not a literal.
            Assert.Equal(filters.ReplicatedContentService.GetString("Alert_Message_FilterRegNoUnit"), prompt.Message);
        }

        /// A mode button of the sky remote, tapped.
        static async Task Press(AnimatedButtonViewModel button)
        {
            // The shown button is found by the view model bound to it.
            var shown = Find<AnimatedButton>(b => b.BindingContext == button);
            await Until(() => !shown.IsAnimating); // the user waits for its last press to end
            // Calls the tap handler on the main thread; the lambda's 0 only meets OnMainThread's
            // need for a value.
            OnMainThread(() => { shown.AnimatedButton_Tapped(shown, EventArgs.Empty); return 0; });
        }

        /// The slider dragged to a speed and let go, as its renderer reports it.
        internal static Task Drag(FanSpeedSlider slider, int speed) => Phone.Run(async () =>
        {
            ((IElementController)slider).SetValueFromRenderer(Slider.ValueProperty, (double)speed);
            // DesiredValue is set to the same speed after the renderer-side value, and both steps
            // run inside one Phone.Run.
            slider.DesiredValue = speed;
        });
    }
}
