/*
 * Holds the schedules of one type for a unit and opens the next scheduling page when
 * NavigateToListPage runs. The constructor creates the list page model once and subscribes to the
 * unit's PropertyChanged. Whenever the unit reports a Schedules change, the handler rebuilds
 * Schedules from the unit's schedules whose Command contains ScheduleMode. Navigation goes to a
 * new schedule page when that collection is empty and to the list page otherwise, logging an
 * analytics metric after the push. Load adds nothing, so the data arrives only through the
 * property change handler.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Scheduling;
using Elmedex.Atmo.PageModels.Unit.Details;
using Elmedex.Atmo.ViewModels.OutdoorAirQuality;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.Atmo.ViewModels.Unit
{
    public class ScheduleViewModel : RefreshableViewModel
    {
        #region 

        private ObservableCollection<Schedule> _schedules;
        private ScheduleType _mode;
        private string _icon;
        private bool _isSendingCommand;
        private string _scheduleMode;
        private string _title;
        private readonly IAnalyticsService _analyticsService;
        private readonly INavigator _navigator;
        /// <summary>
        /// Created once and reused on every navigation. Each navigation overwrites its Mode,
        /// Schedules and ScheduleMode, and also its Title and IsAddAvailable when Mode is Auto,
        /// Night or Turbo.
        /// </summary>
        private readonly ScheduleModeListPageModel _scheduleModeListPageModel;
        private readonly Func<IAtmoUnitViewModel, CreateSchedulePageModel> _createScheduleFactory;
        private readonly IAtmoUnitViewModel _atmoUnit;
        private readonly IReplicatedContentService _replicatedContentService;

        #endregion

        #region

        public ObservableCollection<Schedule> Schedules
        {
            get { return _schedules; }
            set { SetProperty(ref _schedules, value); }
        }

        public ScheduleType Mode
        {
            get { return _mode; }
            set { SetProperty(ref _mode, value); }
        }

        public IAsyncCommand NavigateToListPage { get; set; }

        public string Icon
        {
            get { return _icon; }
            set { SetProperty(ref _icon, value); }
        }

        public bool IsSendingCommand
        {
            get { return _isSendingCommand; }
            set { SetProperty(ref _isSendingCommand, value); }
        }

        public string ScheduleMode
        {
            get { return _scheduleMode; }
            set { SetProperty(ref _scheduleMode, value); }
        }

        public string Title
        {
            get { return _title; }
            set { SetProperty(ref _title, value); }
        }

        public ScheduleViewModel(IAsyncCommandFactory createCommand, IAnalyticsService analyticsService,
            INavigator navigator,
            Func<IAtmoUnitViewModel, ScheduleModeListPageModel> scheduleListFactory,
            Func<IAtmoUnitViewModel, CreateSchedulePageModel> createScheduleFactory,
            IAtmoUnitViewModel atmoUnit,
            IReplicatedContentService replicatedContentService) : base(createCommand)
        {
            _analyticsService = analyticsService;
            _navigator = navigator;
            _atmoUnit = atmoUnit;
            _replicatedContentService = replicatedContentService;
            _scheduleModeListPageModel = scheduleListFactory(atmoUnit);
            _createScheduleFactory = createScheduleFactory;
            // The command runs OnNavigateToListPage, which does not use its parameter or
            // cancellation token.
            NavigateToListPage = createCommand.Invoke(OnNavigateToListPage, null);
            // Schedules stays null until the unit raises a Schedules change or a caller sets it.
            atmoUnit.PropertyChanged += AtmoUnit_PropertyChanged;
        }

        private void AtmoUnit_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only a Schedules change triggers a rebuild. ScheduleMode must already be set,
            // because it is the filter value, and the new collection replaces the old instance
            // instead of being edited.
            if (e.PropertyName == "Schedules")
            {
                Schedules = new ObservableCollection<Schedule>(_atmoUnit.Schedules.Where(x =>
                    x.Command.Contains(ScheduleMode)));
            }
        }

        private async Task OnNavigateToListPage(object arg1, CancellationToken arg2)
        {
            // Schedules must not be null here. With no schedules to show, the list page is skipped
            // and the user goes straight to creating the first schedule.
            if (Schedules.Count == 0)
            {
                var createSchedulePageModel = _createScheduleFactory(_atmoUnit);
                createSchedulePageModel.Mode = Mode;
                createSchedulePageModel.IsNew = true;
                // A mode other than Auto, Night or Turbo leaves the create page title unset.
                if (Mode == ScheduleType.Auto)
                {
                    createSchedulePageModel.Title =
                        _replicatedContentService.GetString("Page_Scheduling_Auto_List_Header");
                }
                else if (Mode == ScheduleType.Night)
                {
                    createSchedulePageModel.Title =
                        _replicatedContentService.GetString("Page_Scheduling_Night_List_Header");
                }
                else if (Mode == ScheduleType.Turbo)
                {
                    createSchedulePageModel.Title =
                        _replicatedContentService.GetString("Page_Scheduling_Turbo_List_Header");
                }

                await _navigator.PushAsync(createSchedulePageModel, true);
                // The metric is logged only after PushAsync completes, with a value of 0.
                _analyticsService.LogPerformanceMetric("scheduling",
                    "navigate to schedule mode list page", 0);
            }
            else
            {
                _scheduleModeListPageModel.Mode = Mode;
                // The list page receives this collection instance, not a copy. A later rebuild by
                // the handler is not seen there until the next navigation assigns the new
                // instance.
                _scheduleModeListPageModel.Schedules = Schedules;
                _scheduleModeListPageModel.ScheduleMode = ScheduleMode;
                if (Mode == ScheduleType.Night)
                {
                    _scheduleModeListPageModel.Title =
                        _replicatedContentService.GetString("Page_Scheduling_Night_List_Header");
                    // Adding is allowed while fewer than three schedules exist: with two it is
                    // true, with three or more it is false.
                    if (Schedules.Count < 3)
                    {
                        _scheduleModeListPageModel.IsAddAvailable = true;
                    }
                    else
                    {
                        _scheduleModeListPageModel.IsAddAvailable = false;
                    }
                }
                else if (Mode == ScheduleType.Auto)
                {
                    _scheduleModeListPageModel.Title =
                        _replicatedContentService.GetString("Page_Scheduling_Auto_List_Header");
                    if (Schedules.Count < 3)
                    {
                        _scheduleModeListPageModel.IsAddAvailable = true;
                    }
                    else
                    {
                        _scheduleModeListPageModel.IsAddAvailable = false;
                    }
                }
                else if (Mode == ScheduleType.Turbo)
                {
                    _scheduleModeListPageModel.Title =
                        _replicatedContentService.GetString("Page_Scheduling_Turbo_List_Header");
                    if (Schedules.Count < 3)
                    {
                        _scheduleModeListPageModel.IsAddAvailable = true;
                    }
                    else
                    {
                        _scheduleModeListPageModel.IsAddAvailable = false;
                    }
                }

                await _navigator.PushAsync(_scheduleModeListPageModel, true);
                _analyticsService.LogPerformanceMetric("scheduling",
                    "navigate to create edit schedule", 0);
            }
        }

        /// <summary>
        /// Refresh loads nothing itself; Schedules is filled by AtmoUnit_PropertyChanged.
        /// </summary>
        protected override async Task Load(object parameter, CancellationToken cancellationToken)
        {
        }

        #endregion

        #region

        /// <summary>
        /// Logs a metric for any refresh exception and returns true for each one, without
        /// inspecting the exception.
        /// </summary>
        protected override bool OnRefreshException(Exception exception)
        {
            _analyticsService.LogPerformanceMetric("scheduling",
                "load schedules error", 0);
            return true;
        }

        #endregion
    }
}
