/*
 * Lists one operating mode's schedules for a unit and lets the user add, edit, enable/disable and
 * delete them. The visible list is the unit's Schedules filtered to entries whose Command contains
 * ScheduleMode. It is rebuilt when the page appears, and again whenever the unit raises a
 * Schedules change while the page is visible. Toggle and delete change the unit's schedule list,
 * send the whole list through UpdateSchedules, and reload it from the scheduling service. A
 * rejected update shows the "changes not saved" banner and rolls the local change back.
 * ScheduleMode and Mode must be set by the caller before the page appears, because filtering, the
 * header and new schedules depend on them.
 */
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Scheduling;
using Elmedex.Atmo.Services.Scheduling;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.Atmo.ViewModels.Provisioning;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Elmedex.Atmo.PageModels.Unit.Details
{
    public class ScheduleModeListPageModel : ConnectedUnitPageModel<IAtmoUnitViewModel>
    {
        public override string AnalyticsSection => "scheduling";
        public override string AnalyticsDetail => "scheduling mode list page";

        /// <summary>
        /// Always replaced with a new filtered collection, never edited in place by this class.
        /// </summary>
        private ObservableCollection<Schedule> _schedules;
        public ObservableCollection<Schedule> Schedules
        {
            get => _schedules;
            set => SetProperty(ref _schedules, value);
        }

        /// <summary>
        /// A substring matched against each schedule's Command, such as "NightOn"; it also selects
        /// the header in OnAppearing.
        /// </summary>
        private string _scheduleMode;
        public string ScheduleMode
        {
            get => _scheduleMode;
            set => SetProperty(ref _scheduleMode, value);
        }

        /// <summary>
        /// Handed to the create page when adding, so a new schedule is created for this mode.
        /// </summary>
        private ScheduleType _mode;
        public ScheduleType Mode
        {
            get => _mode;
            set => SetProperty(ref _mode, value);
        }

        private string _title;
        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        /// <summary>
        /// False once the filtered list holds three or more schedules.
        /// </summary>
        private bool _isAddAvailable;
        public bool IsAddAvailable
        {
            get => _isAddAvailable;
            set => SetProperty(ref _isAddAvailable, value);
        }

        private string _bannerText;
        public string BannerText
        {
            get => _bannerText;
            set => SetProperty(ref _bannerText, value);
        }

        private bool _showBanner;
        public bool ShowBanner
        {
            get => _showBanner;
            set => SetProperty(ref _showBanner, value);
        }
        
        public IAsyncCommand AddScheduleCommand { get; set; }
        public IAsyncCommand EditScheduleCommand { get; set; }
        public IAsyncCommand ToggleScheduleCommand { get; set; }
        public IAsyncCommand ToggleScheduleTapCommand { get; set; }
        public IAsyncCommand DeleteCommand { get; set; }

        /// <summary>
        /// Builds the create/edit schedule page for this unit; used by both add and edit.
        /// </summary>
        private Func<IAtmoUnitViewModel, CreateSchedulePageModel> _createScheduleFactory;
        public Command DismissBanner { get; private set; }

        public event EventHandler<int> ToggleFailed;

        private ISchedulingService _schedulingService;
        private readonly AlertViewModelFactory _alertViewModelFactory;

        /// <summary>
        /// Cleared while a toggle is in flight; the tap and edit commands check it and do nothing
        /// while it is false.
        /// </summary>
        private bool _switchesEnabled = true;

        public bool SwitchesEnabled
        {
            get => _switchesEnabled;
            set => SetProperty(ref _switchesEnabled, value);
        }

        public ScheduleModeListPageModel(INavigator navigator, IAlertService alertService, IAnalyticsService analyticsService, IAtmoUnitViewModel atmoUnit, IDeviceHelper deviceHelper, IAsyncCommandFactory createCommand, ISchedulingService schedulingService, IReplicatedContentService replicatedContentService, AlertViewModelFactory alertViewModelFactory, Func<IAtmoUnitViewModel, ConnectToBluetoothAlertViewModel> createConnectToBluetoothAlertModel, Func<IAtmoUnitViewModel, CloudUnitOfflineAlertViewModel> createCloudUnitOfflineAlertModel, Func<IAtmoUnitViewModel, CreateSchedulePageModel> createScheduleFactory) : base(navigator, alertService, analyticsService, atmoUnit, deviceHelper, replicatedContentService, createConnectToBluetoothAlertModel, createCloudUnitOfflineAlertModel)
        {
            _createScheduleFactory = createScheduleFactory;

            _schedulingService = schedulingService;
            _alertViewModelFactory = alertViewModelFactory;

            BannerText = ReplicatedContentService.GetString("Alert_Banner_Scheduling_Changes_Not_Saved");

            AddScheduleCommand = createCommand.Invoke(OnAddScheduleCommand);
            EditScheduleCommand = createCommand.Invoke(OnEditScheduleCommand);
            ToggleScheduleCommand = createCommand.Invoke(OnToggleSchedule);
            ToggleScheduleTapCommand = createCommand.Invoke(OnToggleScheduleTap);
            DeleteCommand = createCommand.Invoke(OnDeleteCommand);
            DismissBanner = new Command(PerformDismissBanner);
        }

        /// <summary>
        /// Rebuilds the filtered list from the new unit schedules using the current _scheduleMode.
        /// </summary>
        private void AtmoUnit_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(AtmoUnit.Schedules))
            {
                Schedules = new ObservableCollection<Schedule>(AtmoUnit.Schedules.Where(x => x.Command.Contains(_scheduleMode)));
            }
        }

        private void PerformDismissBanner()
        {
            ShowBanner = false;
        }

        /// <summary>
        /// Expects the schedule's Enabled flag to be already flipped, either by the switch binding
        /// or by OnToggleScheduleTap, and submits the unit's whole list. For example, a switch
        /// turned on gives Enabled true and currentValue true; if the service rejects the list,
        /// Enabled is set back to false and the banner shows.
        /// </summary>
        public async Task OnToggleSchedule(object parameter, CancellationToken token)
        {
            if (parameter is Schedule customSchedule)
            {
                SwitchesEnabled = false;

                var currentValue = customSchedule.Enabled;

                try
                {
                    // The list reference is kept because UpdateSchedules may replace
                    // AtmoUnit.Schedules with a reloaded list. The failure path reassigns this
                    // original list, which holds the reverted item.
                    var scheduleList = AtmoUnit.Schedules;

                    var validUpdate = await UpdateSchedules(scheduleList);

                    if (!validUpdate)
                    {
                        ShowBanner = true;

                        customSchedule.Enabled = !currentValue;
                        AtmoUnit.Schedules = scheduleList;
                    }

                    // Logged with zero duration whether or not the update was accepted.
                    _analyticsService.LogPerformanceMetric("scheduling", "enabled / disabled schedule", 0);

                }
                catch (Exception ex)
                {

                }
                finally
                {
                    // Runs in every case, so switches come back after success, rejection or an
                    // exception.
                    SwitchesEnabled = true;
                }

                return;
            }
        }

        /// <summary>
        /// The tap path is ignored while switches are disabled or the parameter is not a Schedule.
        /// Otherwise it flips Enabled itself and reuses the toggle flow, which flips it back if the
        /// update fails.
        /// </summary>
        private Task OnToggleScheduleTap(object parameter, CancellationToken token)
        {
            if (!(parameter is Schedule schedule) || !SwitchesEnabled)
            {
                return Task.CompletedTask;
            }

            schedule.Enabled = !schedule.Enabled;
            return OnToggleSchedule(schedule, token);
        }

        /// <summary>
        /// The deleting alert is shown before the parameter check and hidden at the end, so it also
        /// flashes for a non-Schedule parameter.
        /// </summary>
        public async Task OnDeleteCommand(object paramater, CancellationToken cancellationToken)
        {

                //Show alert
                var viewModel = _alertViewModelFactory(new RemovingOtherUsersViewModel());
                viewModel.Title = ReplicatedContentService.GetString("Label_Alert_Title_Deleting_Schedule");

                viewModel.AnalyticsPageSection = "scheduling";
                viewModel.AnalyticsPageDetail = "deleting schedule";

                ShowAlert(viewModel);

                if (paramater is Schedule targetSchedule)
                {

                try
                {

                    var scheduleList = AtmoUnit.Schedules;

                    // This removes the schedule from the unit's own list before the service has
                    // confirmed the change.
                    scheduleList.Remove(targetSchedule);

                    var validUpdate = await UpdateSchedules(scheduleList);

                    if (!validUpdate)
                    {
                        ShowBanner = true;

                        // On rejection the schedule is re-added to the end of the unit's current
                        // list, which may be the reloaded one, so its position can change.
                        AtmoUnit.Schedules.Add(targetSchedule);
                    }
                    // Applies the same three-schedule limit as OnAppearing, computed from the
                    // filtered list.
                    if (Schedules?.Count >= 3)
                    {
                        IsAddAvailable = false;
                    }
                    else
                    {
                        IsAddAvailable = true;
                    }

                    _analyticsService.TrackEvent("delete_schedule", new Dictionary<string, object>() { { "event_category", "scheduling" }, { "event_name", "delete schedule" } });
                }
                catch (Exception ex)
                {

                }

                
            }

            HideAlert();
        }

        /// <summary>
        /// Sends the list with the unit's serial number and thing type, then reloads schedules from
        /// the service whatever the result, so the unit reflects server state. An exception from
        /// either call yields false, even if the update itself succeeded. The default token means
        /// the command's cancellation token does not reach these calls.
        /// </summary>
        private async Task<bool> UpdateSchedules(IList<Schedule> schedules)
        {
            var validUpdate = false;

            try
            {
                validUpdate = await _schedulingService.UpdateSchedulesAsync(AtmoUnit.SerialNumber, AtmoUnit.ThingType, schedules, default(CancellationToken));

                AtmoUnit.Schedules = await _schedulingService.RetrieveSchedules(AtmoUnit.SerialNumber);
            }
            catch
            {
                validUpdate = false;
            }

            return validUpdate;
        }

        /// <summary>
        /// The new create page inherits this page's Mode and Title; the metric is logged before
        /// navigation.
        /// </summary>
        private async Task OnAddScheduleCommand(object parameter, CancellationToken cancellationToken)
        {
            var createSchedulePage = _createScheduleFactory(AtmoUnit);

            createSchedulePage.Mode = Mode;
            createSchedulePage.Title = Title;

            _analyticsService.LogPerformanceMetric("scheduling", "add schedule", 0);

            await _navigator.PushAsync(createSchedulePage);
        }

        /// <summary>
        /// Edit is ignored while a toggle is in flight, but the edit metric is logged in every
        /// case.
        /// </summary>
        private async Task OnEditScheduleCommand(object parameter, CancellationToken cancellationToken)
        {
            if (parameter is Schedule schedule && SwitchesEnabled == true)
            {
                var createSchedulePage = _createScheduleFactory(AtmoUnit);
                createSchedulePage.SetSchedule(schedule);

                await _navigator.PushAsync(createSchedulePage);
            }

            _analyticsService.LogPerformanceMetric("scheduling", "edit schedule", 0);
        }

        /// <summary>
        /// On each appearance the list is filtered, the header chosen and the add limit recomputed,
        /// and then the unit's change handler is attached.
        /// </summary>
        public override void OnAppearing(object sender, EventArgs e)
        {
            base.OnAppearing(sender, e);

            // Relies on ScheduleMode having been set, since it is the filter substring.
            Schedules = new ObservableCollection<Schedule>(AtmoUnit.Schedules.Where(x => x.Command.Contains(ScheduleMode)));

            // Only "NightOn", "AutoOn" and "TurboOn" set a header; any other value leaves Title as
            // it was.
            if (ScheduleMode == "NightOn")
            {
                Title = ReplicatedContentService.GetString("Page_Scheduling_Night_List_Header");
            }
            if (ScheduleMode == "AutoOn")
            {
                Title = ReplicatedContentService.GetString("Page_Scheduling_Auto_List_Header");
            }
            if (ScheduleMode == "TurboOn")
            {
                Title = ReplicatedContentService.GetString("Page_Scheduling_Turbo_List_Header");
            }

            // For example, three matching schedules hide adding, and two allow it.
            if (Schedules?.Count >= 3)
            {
                IsAddAvailable = false;
            }
            else
            {
                IsAddAvailable = true;
            }

            // Attached after the initial build and detached in OnDisappearing, so only a visible
            // page reacts to schedule changes.
            AtmoUnit.PropertyChanged += AtmoUnit_PropertyChanged;
        }

        public override void OnDisappearing(object sender, EventArgs e)
        {
            base.OnDisappearing(sender, e);
            // The banner is cleared on leaving so a stale warning is not shown when the page
            // returns.
            ShowBanner = false;
            AtmoUnit.PropertyChanged -= AtmoUnit_PropertyChanged;
        }
    }
}
