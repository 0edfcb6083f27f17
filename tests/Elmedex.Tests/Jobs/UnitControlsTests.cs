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
using Elmedex.Atmo.PageModels.Unit.Details;
using Elmedex.Atmo.PageModels.Unit.Filters;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.Atmo.Views;
using Elmedex.ConEx.Domain;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Views;
using Android.Host;
using Xamarin.Forms;
using Xunit;

namespace Elmedex.Tests.Jobs
{
    /// The unit jobs done through the controls the pages put on screen, as a user's taps would.
    [Collection("Phone")]
    public class UnitControlsTests : IClassFixture<UnitControlsTests.SignsOutAfterwards>
    {
        /// Leaves the phone as it found it for the other jobs: the user signs out in the settings.
        public sealed class SignsOutAfterwards : IAsyncLifetime
        {
            public Task InitializeAsync() => Task.CompletedTask;

            public async Task DisposeAsync()
            {
                if (Phone.Top is LandingPageModel || Phone.Top == null)
                {
                    return;
                }
                await Phone.Run(() => Phone.Navigator.PushAsync<SettingsPageModel>());
                var settings = await Phone.Until<SettingsPageModel>();
                settings.LogOut.Execute(null);
                Phone.Alert<CommandAlertViewModel>(settings).ButtonCommand.Execute(null);
                await Phone.Until<LandingPageModel>();
            }
        }

        const string Sky = "2400110001324518A", Mini = "2400110001367618A";

        /// A signed-in user whose sky and mini (on firmware that schedules) are paired in the cloud, on the unit list.
        static async Task<BaseUnitListPageModel> UnitListAsync()
        {
            var cloud = await Phone.Cloud;
            await Phone.StartAsync();
            await Phone.SignInAsync("owner", "secret");
            var list = await Phone.Until<BaseUnitListPageModel>();
            var account = cloud.Store.AccountByParty(Phone.Resolve<BaseContext>().PartyId);
            foreach (var (id, type) in new[] { (Sky, "sky"), (Mini, "sky-mini") })
            {
                await cloud.Gateway.PairAsync(account, id, type, "proof");
                cloud.Store.Change(s => s.Things[id].Attributes["version_current"] = type == "sky" ? "1.7.9190" : "1.2.9255");
            }
            // The sky's filters as it reports them, and two auto schedules.
            cloud.Store.Change(s =>
            {
                var reported = (JsonObject)s.Things[Sky].Shadow["state"]["reported"];
                reported["hepa"] = new JsonObject { ["serialNumber"] = "HEPA" + Sky, ["lifeLeft"] = 80 };
                reported["carbon"] = new JsonObject { ["serialNumber"] = "CARB" + Sky, ["lifeLeft"] = 60 };
                return s.Things[Sky].Schedules = JsonNode.Parse(@"{""type"":""remote"",""version"":""v1"",""schedules"":[
                    {""start"":""08:00"",""end"":""09:00"",""command"":""AutoOn"",""enabled"":true,""startDays"":""MTW""},
                    {""start"":""18:00"",""end"":""19:00"",""command"":""AutoOn"",""enabled"":true,""startDays"":""F""}]}").AsObject();
            });
            var grid = Find<GridView>(list);
            await Phone.Run(() => grid.RefreshCommand.ExecuteAsync(null));
            await Until(() => list.Units.Count(u => u.ConnectionState == ConnectionState.Connected && (u.SerialNumber == Mini || u is ISkyUnitViewModel sky && sky.HepaFilter.SerialNumber != null)) == 2);
            return list;
        }

        /// A tap on the unit's card, as the grid renderer reports it, and the dashboard it opens.
        static async Task<T> OpenAsync<T>(BaseUnitListPageModel list, string serial) where T : class, IPageModel
        {
            var grid = Find<GridView>(list);
            var unit = list.Units.First(u => u.SerialNumber == serial);
            await Phone.Run(async () => grid.InvokeItemSelectedEvent(grid, new SelectedItemChangedEventArgs(unit, list.Units.IndexOf(unit))));
            return await Phone.Until<T>();
        }

        [Fact]
        public async Task The_unit_list_keeps_the_order_its_cards_are_dragged_to_in_edit_mode()
        {
            var list = await UnitListAsync();
            var grid = Find<GridView>(list);
            Tap(Bound<Button>(list, list.ToggleIsEditing));
            Assert.True(grid.IsEditing);
            var moved = list.Units[0];
            Phone.OnMainThread(() => { grid.ItemsSource.Remove(moved); grid.ItemsSource.Insert(1, moved); return 0; });
            Tap(Bound<Button>(list, list.ToggleIsEditing));
            Assert.Equal((false, 1), (grid.IsEditing, moved.StoredUnit.ListIndex));
        }

        [Fact]
        public async Task The_mini_remote_changes_the_purifier_mode_fan_speed_child_lock_and_power()
        {
            var dashboard = await OpenAsync<MiniDashboardPageModel>(await UnitListAsync(), Mini);
            var remote = dashboard.RemoteViewModel;
            var mini = dashboard.AtmoUnit;

            Tap(Bound<Button>(remote, remote.SetAutoMode));
            await Until(() => mini.OperatingMode == OperatingMode.Auto);
            var speed = mini.FanSpeed == 3 ? 1 : 3;
            await Drag(Find<FanSpeedSlider>(remote), speed);
            await Until(() => mini.OperatingMode == OperatingMode.Manual && mini.FanSpeed == speed && remote.FanSpeedDisplay == speed);
            var locked = mini.ChildLockEnabled;
            Tap(Bound<Button>(remote, remote.ToggleChildLockCommand));
            await Until(() => mini.ChildLockEnabled != locked && !remote.IsSendingCommand);
            Tap(Bound<Button>(remote, remote.SetStandbyMode));
            await Until(() => mini.OperatingMode == OperatingMode.Standby);
        }

        [Fact]
        public async Task The_sky_slider_sets_a_fan_speed_the_purifier_reports_back()
        {
            var dashboard = await OpenAsync<SkyDashboardPageModel>(await UnitListAsync(), Sky);
            var sky = dashboard.AtmoUnit;
            var speed = sky.FanSpeed >= 4 ? 2 : sky.FanSpeed + 2;
            await Drag(Find<FanSpeedSlider>(dashboard.RemoteViewModel), speed);
            await Until(() => sky.FanSpeed == speed && dashboard.RemoteViewModel.FanSpeedDisplay == speed);
        }

        [Fact]
        public async Task A_schedule_switch_saves_its_new_value_and_its_delete_button_removes_it()
        {
            var dashboard = await OpenAsync<SkyDashboardPageModel>(await UnitListAsync(), Sky);
            var cloud = await Phone.Cloud;
            Tap(Bound<Button>(dashboard.RemoteViewModel, dashboard.RemoteViewModel.ShowDetails));
            var details = (DetailsListPageModel)(await Phone.Until<UnitDetailsPageModel>()).Master;
            await Until(() => details.AreOptionsAvailable);
            Tap(Find<Button>(details, b => b.BindingContext is Atmo.ListOption o && o.Id == "Option_Scheduling"));
            var scheduling = await Phone.Until<SchedulingPageModel>();
            Tap(Bound<Button>(scheduling, scheduling.AutoViewModel.NavigateToListPage));
            var list = await Phone.Until<ScheduleModeListPageModel>();
            await Until(() => list.Schedules?.Count == 2);
            string Saved() => cloud.Store.Read(s => s.Things[Sky].Schedules?.ToJsonString() ?? "");

            var first = list.Schedules[0];
            var toggle = Find<Switch>(list, s => s.BindingContext == first);
            Phone.OnMainThread(() => toggle.IsToggled = false);
            await Until(() => list.SwitchesEnabled && Saved().Contains("\"enabled\":false"));
            Tap(Find<Button>(list, b => ReferenceEquals(b.Command, list.DeleteCommand) && b.CommandParameter == list.Schedules[1]));
            await Until(() => !Saved().Contains("18:00"));
        }

        [Fact]
        public async Task The_filters_page_opens_each_description_and_asks_to_register_the_unit_with_the_filter()
        {
            var list = await UnitListAsync();
            // Filters are registered in the United States, among other countries.
            await Phone.Run(() => Phone.Navigator.PushAsync<CountryPageModel>());
            var country = await Phone.Until<CountryPageModel>();
            country.SelectedOption = country.Options.First(o => o.CountryCode.Equals("us", StringComparison.OrdinalIgnoreCase));
            await Phone.Run(() => country.Save.ExecuteAsync(null));
            var dashboard = await OpenAsync<SkyDashboardPageModel>(await Phone.Until<BaseUnitListPageModel>(), Sky);
            Tap(Bound<Button>(dashboard, dashboard.FiltersCommand));
            var filters = await Phone.Until<SkyFiltersPageModel>();
            await Until(() => filters.IsHepaRegisterEnabled);
            Tap(Bound<Button>(filters, filters.TogglePrefilterLearnMore));
            Tap(Bound<Button>(filters, filters.ToggleCarbonLearnMore));
            Tap(Bound<Button>(filters, filters.ToggleHepaLearnMore));
            await Until(() => filters.IsPrefilterDescriptionVisible && filters.IsCarbonDescriptionVisible && filters.IsHepaRegStateVisible);
            var register = Bound<Button>(filters, filters.RegisterFilter);
            Tap(register);
            var prompt = await Phone.AlertOn<MultiOptionAlertViewModel>(filters);
            Assert.Equal("HEPA" + Sky, register.CommandParameter);
            Assert.Equal(filters.ReplicatedContentService.GetString("Alert_Message_FilterRegNoUnit"), prompt.Message);
        }

        /// The slider dragged to a speed and let go, as its renderer reports it.
        static Task Drag(FanSpeedSlider slider, int speed) => Phone.Run(async () =>
        {
            ((IElementController)slider).SetValueFromRenderer(Slider.ValueProperty, (double)speed);
            slider.DesiredValue = speed;
        });

        static void Tap(Button button) => Phone.OnMainThread(() => { ((IButtonController)button).SendClicked(); return 0; });

        static async Task Until(Func<bool> condition, int seconds = 20)
        {
            for (var end = DateTime.UtcNow.AddSeconds(seconds); !Phone.OnMainThread(condition); await Task.Delay(50))
            {
                if (DateTime.UtcNow > end) throw new TimeoutException();
            }
        }

        /// The elements on screen (pages, their modal pages and what they hold).
        static IEnumerable<Element> Screen() => Phone.OnMainThread(() =>
        {
            IEnumerable<Element> Tree(Element e) => new[] { e }.Concat(((IElementController)e).LogicalChildren.ToList().SelectMany(Tree));
            var main = Xamarin.Forms.Application.Current.MainPage;
            return Tree(main).Concat(main.Navigation.ModalStack.SelectMany(Tree)).ToList();
        });

        static T Find<T>(Func<T, bool> match) where T : Element => Screen().OfType<T>().First(match);

        /// The control shown for a model (the first whose binding context it is, or is inside).
        static T Find<T>(object model, Func<T, bool> match = null) where T : Element =>
            Screen().OfType<T>().First(x => (match?.Invoke(x) ?? true) && Phone.OnMainThread(() => Ancestors(x).Any(a => a.BindingContext == model)));

        static T Bound<T>(object model, object command) where T : Button => Find<T>(model, b => ReferenceEquals(b.Command, command));

        static IEnumerable<Element> Ancestors(Element e)
        {
            for (; e != null; e = e.Parent) yield return e;
        }
    }
}
