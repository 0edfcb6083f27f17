/*
 * Drives the screen that creates or edits one schedule of a unit. The constructor builds seven
 * weekday toggles and the commands; a caller uses SetSchedule to load an existing schedule for
 * editing, otherwise the page starts as new. The time and day flags gate the Save command through
 * its can-execute check. Save and delete both copy the unit's schedule list, change it, and pass
 * the whole list to UpdateSchedules. UpdateSchedules sends the list, re-reads it from the service,
 * pops the page, and on failure sets a banner flag on the page now on top.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.ComponentModel;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Scheduling;
using Elmedex.Atmo.Services.Scheduling;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.Atmo.ViewModels.Provisioning;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Domain.Extensions;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;
using Xamarin.Forms;

namespace Elmedex.Atmo.PageModels.Unit.Details
{
    public class CreateSchedulePageModel : ConnectedUnitPageModel<IAtmoUnitViewModel>
    {
        private ScheduleType _mode;

        private string _title;

        /// <summary>
        /// Stays true until SetSchedule runs; OnSave uses it to decide whether the old schedule
        /// must be removed before the rebuilt one is added.
        /// </summary>
        private bool _isNew = true;

        private ObservableCollection<RepeatDaysViewModel> _repeatDaysViewModels;
        private bool _isStartTimeSet;
        private bool _isEndTimeSet;
        private bool _isDaysSet;
        private TimeSpan _startTime;
        private TimeSpan _endTime;

        /// <summary>
        /// The schedule being edited. It is removed from a copy of AtmoUnit.Schedules with
        /// List.Remove, so it has to compare equal to an entry of that list.
        /// </summary>
        public Schedule _schedule;
        private ISchedulingService _schedulingService;
        private readonly AlertViewModelFactory _alertViewModelFactory;

        public override string AnalyticsSection => "scheduling";

        public override string AnalyticsDetail => "create/edit schedule";

        public bool IsNew { get => _isNew; set => SetProperty(ref _isNew, value); }

        public ScheduleType Mode { get => _mode; set => SetProperty(ref _mode, value); }

        public string Title { get => _title; set => SetProperty(ref _title, value); }

        public ObservableCollection<RepeatDaysViewModel> RepeatDaysViewModels { get => _repeatDaysViewModels; 
            set
            {
                SetProperty(ref _repeatDaysViewModels, value);

                // Without parentheses this assigns (any day selected || previous flag), so through
                // this setter the flag can turn true but never back to false.
                if (IsDaysSet = _repeatDaysViewModels.Any(x => x.IsSelected) || IsDaysSet)
                    Save.ChangeCanExecute();
            } }

        /// <summary>
        /// Each flag setter re-evaluates Save only when SetProperty reports that the value changed.
        /// </summary>
        public bool IsStartTimeSet { get => _isStartTimeSet; set { if (SetProperty(ref _isStartTimeSet, value))
            Save.ChangeCanExecute(); } }

        public bool IsEndTimeSet { get => _isEndTimeSet; set { if (SetProperty(ref _isEndTimeSet, value))
            Save.ChangeCanExecute(); } }

        public bool IsDaysSet { get => _isDaysSet; set { if (SetProperty(ref _isDaysSet, value))
                    Save.ChangeCanExecute(); } }

        /// <summary>
        /// The flag becomes true on a real change and otherwise keeps its value. Example: on a new
        /// page, setting 00:00 equals the default TimeSpan.Zero, SetProperty reports no change, and
        /// IsStartTimeSet stays false.
        /// </summary>
        public TimeSpan StartTime { get => _startTime; set { if (IsStartTimeSet = SetProperty(ref _startTime, value) || IsStartTimeSet)
                    Save.ChangeCanExecute(); } }

        public TimeSpan EndTime { get => _endTime; set { if (IsEndTimeSet = SetProperty(ref _endTime, value) || IsEndTimeSet)
                    Save.ChangeCanExecute(); } }

        public IAsyncCommand Cancel { get; set; }

        public IAsyncCommand Delete { get; set; }

        public IAsyncCommand ConfirmDelete { get; set; }
        
        public IAsyncCommand Save { get; set; }

        public IAsyncCommand SetStartTime { get; set; }

        public IAsyncCommand SetEndTime { get; set; }

        /// <summary>
        /// Raised with null event args by SetStartTime and SetEndTime. The handlers invoke them
        /// without a null check, so a subscriber must be attached before either command runs.
        /// </summary>
        public event EventHandler ShowStartTimePicker;

        public event EventHandler ShowEndTimePicker;

        public CreateSchedulePageModel(INavigator navigator, IAlertService alertService, IAnalyticsService analyticsService, IAtmoUnitViewModel atmoUnit,
            IDeviceHelper deviceHelper, IAsyncCommandFactory createCommand, ISchedulingService schedulingService, 
			IReplicatedContentService replicatedContentService, AlertViewModelFactory alertViewModelFactory,
			Func<IAtmoUnitViewModel, ConnectToBluetoothAlertViewModel> createConnectToBluetoothAlertModel, Func<IAtmoUnitViewModel, CloudUnitOfflineAlertViewModel> createCloudUnitOfflineAlertModel) 
			: base(navigator, alertService, analyticsService, atmoUnit, deviceHelper, replicatedContentService, createConnectToBluetoothAlertModel, createCloudUnitOfflineAlertModel)
        {
            // Runs before Save is assigned. No day is selected yet, so the days flag stays false
            // and neither the RepeatDaysViewModels setter nor the IsDaysSet setter reaches
            // Save.ChangeCanExecute while Save is still null.
            InitializeViewModels();

            Cancel = createCommand.Invoke(OnCancel);

            Delete = createCommand.Invoke(OnDelete);

            // Turbo needs only a start time and days, because its end time is derived as start
            // plus 30 minutes; the other modes also need an end time.
            Save = createCommand.Invoke(OnSave,
                () => Mode == ScheduleType.Turbo ? IsStartTimeSet && IsDaysSet :
                      IsStartTimeSet && IsEndTimeSet && IsDaysSet);

            ConfirmDelete = createCommand.Invoke(OnConfirmDelete);

            SetStartTime = createCommand.Invoke(OnSetStartTime);
            SetEndTime = createCommand.Invoke(OnSetEndTime);

            _schedulingService = schedulingService;
            _alertViewModelFactory = alertViewModelFactory;
        }

        /// <summary>
        /// Loads an existing schedule for editing. A command string other than the three listed
        /// leaves Mode unchanged. TimeSpan.Parse turns "07:30" into 7 h 30 min and throws on text
        /// it cannot parse.
        /// </summary>
        public void SetSchedule(Schedule schedule)
        {
            _schedule = schedule;

            switch (schedule.Command)
            {
                case "AutoOn":
                    Mode = ScheduleType.Auto;
                    break;
                case "NightOn":
                    Mode = ScheduleType.Night;
                    break;
                case "TurboOn":
                    Mode = ScheduleType.Turbo;
                    break;
            }

            StartTime = TimeSpan.Parse(schedule.StartTime);
            EndTime = TimeSpan.Parse(schedule.EndTime);

            IsNew = false;

            // Selecting days fires Day_PropertyChanged, which sets IsDaysSet and refreshes Save.
            SetDays(schedule.StartDays);
        }

        internal void SetDays(string startDays)
        {
            // Matches each one-letter abbreviation as a substring, e.g. "UMW" selects Sunday,
            // Monday and Wednesday. Days already selected are not cleared.
            foreach (var day in RepeatDaysViewModels.Where(x => startDays.Contains(x.Abbreviation)))
            {
                day.IsSelected = true;
            }
        }

        private async Task OnCancel(object parameter, CancellationToken cancellationToken)
        {
            await _navigator.PopAsync(true);
        }

        private async Task OnDelete(object parameter, CancellationToken cancellationToken)
        {
            // Only asks for confirmation. Cancel just hides the alert, and the primary button runs
            // ConfirmDelete.
            ShowAlert(new MultiOptionAlertViewModel("scheduling", "delete schedule modal")
            {
                IsDestructive = true,
                CanClose = true,
                Heading = ReplicatedContentService.GetString("Alert_Delete_Schedule_Button"),
                Message = ReplicatedContentService.GetString("Alert_Modal_Delete_Schedule_Confirmation"),
                DefaultButtonText = ReplicatedContentService.GetString("OAQ_Alert_Button_Cancel"),
                AnalyticsDefaultLinkCategory = "scheduling",
                AnalyticsDefaultLinkDetail = "cancel",
                DefaultButtonCommand = new Command(obj =>
                {
                    HideAlert();
                }),
                PrimaryButtonText = ReplicatedContentService.GetString("OAQ_LocationList_Button_Delete"),
                AnalyticsPrimaryLinkCategory = "scheduling",
                AnalyticsPrimaryLinkDetail = "delete schedule",
                PrimaryButtonCommand = ConfirmDelete,
            });
        }

        private async Task OnConfirmDelete(object parameter, CancellationToken cancellationToken)
        {
            // Replaces the confirmation dialog with a progress alert that UpdateSchedules hides
            // when it finishes.
            HideAlert();

            DynamicAlertViewModel alert = _alertViewModelFactory(new RemovingOtherUsersViewModel());
            alert.Title = ReplicatedContentService.GetString("Label_Alert_Title_Deleting_Schedule");
            alert.AnalyticsPageSection = AnalyticsSection;
            alert.AnalyticsPageDetail = "deleting schedule";
            ShowAlert(alert);

            // Works on a copy, so the unit's list changes only when UpdateSchedules stores the
            // re-read result.
            var schedules = AtmoUnit.Schedules.ToList();
            schedules.Remove(_schedule);

            await UpdateSchedules(schedules);
        }

        private async Task OnSave(object parameter, CancellationToken cancellationToken)
        {
            DynamicAlertViewModel alert = _alertViewModelFactory(new RemovingOtherUsersViewModel());
            alert.Title = ReplicatedContentService.GetString("Label_Alert_Title_Saving_Schedule");
            alert.AnalyticsPageSection = AnalyticsSection;
            alert.AnalyticsPageDetail = "saving schedule";
            ShowAlert(alert);

            // On edit, the old entry is removed and the rebuilt one is appended, so an edited
            // schedule moves to the end of the list sent.
            var schedules = AtmoUnit.Schedules.ToList();
            if (!IsNew)
            {
                schedules.Remove(_schedule);
            }

            _schedule = new Schedule()
            {
                StartTime = StartTime.ToString(@"hh\:mm"),
                EndTime = Mode == ScheduleType.Turbo ? StartTime.Add(TimeSpan.FromMinutes(30)).ToString(@"hh\:mm") : EndTime.ToString(@"hh\:mm"),
                StartDays = GetDays(),
                LastEditedTimestamp = DateTime.UtcNow.ToEpochTimestamp(),
                Enabled = true,
            };

            // The inverse of the mapping in SetSchedule. A Mode outside these three leaves Command
            // unset.
            switch (Mode)
            {
                case ScheduleType.Auto:
                    _schedule.Command = "AutoOn";
                    break;
                case ScheduleType.Night:
                    _schedule.Command = "NightOn";
                    break;
                case ScheduleType.Turbo:
                    _schedule.Command = "TurboOn";
                    break;
            }

            schedules.Add(_schedule);

            await UpdateSchedules(schedules);
        }

        private async Task UpdateSchedules(IList<Schedule> schedules)
        {
            // Any exception counts as failure, including one thrown by the re-read after a
            // successful update. The page is popped in every case, and the alert is hidden last.
            bool isSuccessful = false;
            try
            {
                isSuccessful = await _schedulingService.UpdateSchedulesAsync(AtmoUnit.SerialNumber, AtmoUnit.ThingType, schedules);
                AtmoUnit.Schedules = await _schedulingService.RetrieveSchedules(AtmoUnit.SerialNumber);
            }
            catch (Exception)
            {
                isSuccessful = false;
            }

            await _navigator.PopAsync(true);

            if (!isSuccessful)
            {
                // After the pop, Peek returns the page now on top, and only the two scheduling
                // list pages get the failure banner.
                if (_navigator.Peek() is SchedulingPageModel schedulingPageModel)
                    schedulingPageModel.ShowBanner = true;
                else if (_navigator.Peek() is ScheduleModeListPageModel scheduleModeListPageModel)
                    scheduleModeListPageModel.ShowBanner = true;
            }

            HideAlert();
        }

        private string GetDays()
        {
            // Concatenates the abbreviations in list order, Sunday first: Monday plus Friday gives
            // "MF". With no day selected the result is empty.
            var startDays = String.Empty;

            foreach (var day in RepeatDaysViewModels.Where(x => x.IsSelected))
            {
                startDays += day.Abbreviation;
            }

            return startDays;
        }

        private async Task OnSetStartTime(object parameter, CancellationToken cancellationToken)
        {
            ShowStartTimePicker.Invoke(this, null);
        }

        private async Task OnSetEndTime(object parameter, CancellationToken cancellationToken)
        {
            ShowEndTimePicker.Invoke(this, null);
        }

        /// <summary>
        /// Seven days, Sunday to Saturday, with fixed letters U M T W R F S. The labels come from
        /// replicated content, but the letters are what GetDays stores and SetDays matches.
        /// </summary>
        private void InitializeViewModels()
        {
            var dayViewModels = new ObservableCollection<RepeatDaysViewModel>();

            dayViewModels.Add(new RepeatDaysViewModel(ReplicatedContentService.GetString("Label_One_Letter_Abbreviation_Sunday"), "U"));
            dayViewModels.Add(new RepeatDaysViewModel(ReplicatedContentService.GetString("Label_One_Letter_Abbreviation_Monday"), "M"));
            dayViewModels.Add(new RepeatDaysViewModel(ReplicatedContentService.GetString("Label_One_Letter_Abbreviation_Tuesday"), "T"));
            dayViewModels.Add(new RepeatDaysViewModel(ReplicatedContentService.GetString("Label_One_Letter_Abbreviation_Wednesday"), "W"));
            dayViewModels.Add(new RepeatDaysViewModel(ReplicatedContentService.GetString("Label_One_Letter_Abbreviation_Thursday"), "R"));
            dayViewModels.Add(new RepeatDaysViewModel(ReplicatedContentService.GetString("Label_One_Letter_Abbreviation_Friday"), "F"));
            dayViewModels.Add(new RepeatDaysViewModel(ReplicatedContentService.GetString("Label_One_Letter_Abbreviation_Saturday"), "S"));

            foreach (var item in dayViewModels)
                item.PropertyChanged += Day_PropertyChanged;

            // Assigning through the property (not the field) runs its setter, which evaluates the
            // days flag.
            RepeatDaysViewModels = dayViewModels;
        }

        private void Day_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsSelected")
            {
                // Here the parentheses assign the plain "any selected" result, so clearing every
                // day turns IsDaysSet false. That change refreshes Save through the IsDaysSet
                // setter.
                if ((IsDaysSet = _repeatDaysViewModels.Any(x => x.IsSelected)) || IsDaysSet)
                    Save.ChangeCanExecute();
            }
        }

        public override void OnAppearing(object sender, EventArgs e)
        {
            base.OnAppearing(sender, e);

            // The title follows Mode each time the page appears, so Mode must be set (for example
            // by SetSchedule) before then. A Mode matching none of the three leaves Title
            // unchanged.
            if (Mode == ScheduleType.Night)
            {
                Title = ReplicatedContentService.GetString("Page_Scheduling_Night_List_Header");
            }
            if (Mode == ScheduleType.Auto)
            {
                Title = ReplicatedContentService.GetString("Page_Scheduling_Auto_List_Header");
            }
            if (Mode == ScheduleType.Turbo)
            {
                Title = ReplicatedContentService.GetString("Page_Scheduling_Turbo_List_Header");
            }
        }
    }
}
