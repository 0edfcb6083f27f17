/*
 * Drives a summary card that shows up to three schedules of one type as three
 * ScheduleStatusViewModel tiles, and opens the schedule list page when any tile is tapped. The
 * constructor creates the list page model once through its factory. Initialize must then be called
 * to build the Schedules collection, share that collection instance with the list page model,
 * create the tiles and set the Title. Tapping runs NavigateToScheduleListPageAsync, which
 * configures the list page from the tapped type and the schedule count and then pushes it. Night
 * mode changes are forwarded to the tiles on the main thread.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Scheduling;
using Elmedex.Atmo.PageModels.Unit.Details;
using Elmedex.Atmo.ViewModels.OutdoorAirQuality;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;
using Xamarin.Forms;

namespace Elmedex.Atmo.ViewModels.Unit
{
    public class ScheduleSummaryViewModel : RemoteCarouselViewModel
    {
        #region 

        private string _title;
        private ScheduleStatusViewModel _statusViewOne;
        private ScheduleStatusViewModel _statusViewTwo;
        private ScheduleStatusViewModel _statusViewThree;
        private ObservableCollection<Schedule> _schedules;
        private readonly INavigator _navigator;
        private readonly IAtmoUnitViewModel _atmoUnit;
        /// <summary>
        /// Created once per summary and reused on every navigation, so values set on it by one tap
        /// stay until the next tap overwrites them.
        /// </summary>
        private readonly ScheduleModeListPageModel _scheduleModeListPageModel;
        private readonly IReplicatedContentService _replicatedContentService;
        /// <summary>
        /// Takes the unit, a schedule (null for an empty slot) and the type, and returns one tile;
        /// each run of Initialize calls it three times.
        /// </summary>
        private readonly Func<IAtmoUnitViewModel, Schedule, ScheduleType, ScheduleStatusViewModel> _scheduleStatusViewModelFactory;
        private readonly IAsyncCommandFactory _createCommand;

        #endregion

        #region

        public override bool IsNightModeBackground
        {
            get { return base.IsNightModeBackground; }
            set
            {
                base.IsNightModeBackground = value;
                // The tile updates are queued to the main thread and run after this setter
                // returns; they apply the captured value, not whatever the property holds by then.
                Device.BeginInvokeOnMainThread(
                () =>{
                    // The tiles are null until Initialize has run, so each one is checked before
                    // use.
                    if (StatusViewOne != null)
                        StatusViewOne.IsNightModeOn = value;
                    if (StatusViewTwo != null)
                        StatusViewTwo.IsNightModeOn = value;
                    if (StatusViewThree != null)
                        StatusViewThree.IsNightModeOn = value;
                });
            }
        }

        public string Title
        {
            get { return _title; }
            set { SetProperty(ref _title, value); }
        }

        public ScheduleStatusViewModel StatusViewOne
        {
            get { return _statusViewOne; }
            set { SetProperty(ref _statusViewOne, value); }
        }

        public ScheduleStatusViewModel StatusViewTwo
        {
            get { return _statusViewTwo; }
            set { SetProperty(ref _statusViewTwo, value); }
        }

        public ScheduleStatusViewModel StatusViewThree
        {
            get { return _statusViewThree; }
            set { SetProperty(ref _statusViewThree, value); }
        }

        public ObservableCollection<Schedule> Schedules
        {
            get { return _schedules; }
            set { SetProperty(ref _schedules, value); }
        }

        #endregion

        #region

        /// <summary>
        /// Only stores the dependencies and prepares the list page model; the tiles, Schedules and
        /// Title stay unset until Initialize is called.
        /// </summary>
        public ScheduleSummaryViewModel(IAtmoUnitViewModel atmoUnit, ScheduleType mode,
        Func<IAtmoUnitViewModel,Schedule, ScheduleType, ScheduleStatusViewModel> scheduleStatusViewModelFactory,  
        INavigator navigator, 
        Func<IAtmoUnitViewModel, ScheduleModeListPageModel> scheduleListFactory,
        IAsyncCommandFactory createCommand,
        IReplicatedContentService replicatedContentService)
        {
            _navigator = navigator;
            _atmoUnit = atmoUnit;
            _createCommand = createCommand;
            _replicatedContentService = replicatedContentService;
            _scheduleStatusViewModelFactory = scheduleStatusViewModelFactory;
            // The list page model is built here, not on each tap. Its Mode is preset from the
            // constructor's mode, and NavigateToScheduleListPageAsync overwrites it with the
            // tapped type.
            _scheduleModeListPageModel = scheduleListFactory(atmoUnit);
            _scheduleModeListPageModel.Mode = mode;

        }

        public void Initialize(ScheduleType scheduleType, List<Schedule> schedules)
        {
            // One command instance is shared by all three tiles.
            IAsyncCommand schedulePageNavigationCommand = _createCommand.Invoke(NavigateToScheduleListPageAsync, null);
            // A null list becomes an empty collection, so Schedules is never null after
            // Initialize. The collection is built from a copy of the passed items, so later
            // changes to the passed list do not show here.
            Schedules = new ObservableCollection<Schedule>(schedules ?? new List<Schedule>());
            // The list page gets the same collection instance, so both view models see the same
            // items.
            _scheduleModeListPageModel.Schedules = Schedules;
            if (schedules != null && schedules.Count > 0)
            {
                // With one to three schedules, each schedule fills a tile in order. The remaining
                // tiles get null, which turns them into add tiles.
                switch (schedules.Count)
                {
                    case 1:
                        StatusViewOne = _scheduleStatusViewModelFactory(_atmoUnit, schedules[0], scheduleType);
                        StatusViewTwo = _scheduleStatusViewModelFactory(_atmoUnit,null, scheduleType);
                        StatusViewThree = _scheduleStatusViewModelFactory(_atmoUnit,null, scheduleType);
                        StatusViewThree.TappedCommand = StatusViewTwo.TappedCommand = StatusViewOne.TappedCommand = schedulePageNavigationCommand;
                        break;
                    case 2:
                        StatusViewOne = _scheduleStatusViewModelFactory(_atmoUnit,schedules[0], scheduleType);
                        StatusViewTwo = _scheduleStatusViewModelFactory(_atmoUnit,schedules[1], scheduleType);
                        StatusViewThree = _scheduleStatusViewModelFactory(_atmoUnit,null, scheduleType);
                        StatusViewThree.TappedCommand = StatusViewTwo.TappedCommand = StatusViewOne.TappedCommand = schedulePageNavigationCommand;
                        break;
                    case 3:
                        StatusViewOne = _scheduleStatusViewModelFactory(_atmoUnit,schedules[0], scheduleType);
                        StatusViewTwo = _scheduleStatusViewModelFactory(_atmoUnit,schedules[1], scheduleType);
                        StatusViewThree = _scheduleStatusViewModelFactory(_atmoUnit,schedules[2], scheduleType);
                        StatusViewThree.TappedCommand = StatusViewTwo.TappedCommand = StatusViewOne.TappedCommand = schedulePageNavigationCommand;
                        break;
                    default:
                    if (schedules.Count > 3)
                    {
                            // Keeps the last three schedules in their original order. For five
                            // schedules A to E, reversing gives E D C B A, taking three gives E D
                            // C, and reversing again gives C D E.
                            List<Schedule> schedules1 = schedules.AsEnumerable().Reverse().Take(3).Reverse().ToList();
                            StatusViewOne = _scheduleStatusViewModelFactory(_atmoUnit, schedules1[0], scheduleType);
                            StatusViewTwo = _scheduleStatusViewModelFactory(_atmoUnit,schedules1[1], scheduleType);
                            StatusViewThree = _scheduleStatusViewModelFactory(_atmoUnit,schedules1[2], scheduleType);
                            StatusViewThree.TappedCommand = StatusViewTwo.TappedCommand = StatusViewOne.TappedCommand = schedulePageNavigationCommand;
                        }
                        else
                        {
                            StatusViewOne = _scheduleStatusViewModelFactory(_atmoUnit, null, scheduleType);
                            StatusViewTwo = _scheduleStatusViewModelFactory(_atmoUnit, null, scheduleType);
                            StatusViewThree = _scheduleStatusViewModelFactory(_atmoUnit, null, scheduleType);
                            StatusViewThree.TappedCommand = StatusViewTwo.TappedCommand = StatusViewOne.TappedCommand = schedulePageNavigationCommand;
                        }
                        break;
                }
            }
            else
            {
                StatusViewOne = _scheduleStatusViewModelFactory(_atmoUnit, null, scheduleType);
                StatusViewTwo = _scheduleStatusViewModelFactory(_atmoUnit, null, scheduleType);
                StatusViewThree = _scheduleStatusViewModelFactory(_atmoUnit, null, scheduleType);
                StatusViewThree.TappedCommand = StatusViewTwo.TappedCommand = StatusViewOne.TappedCommand = schedulePageNavigationCommand;
            }
            // The title comes from the scheduleType passed here, not from the mode given to the
            // constructor; an unknown type gives an empty title.
            switch (scheduleType)
            {
                case ScheduleType.Auto:
                    Title = _replicatedContentService.GetString("Label_Schedule_Summary_Auto_Schedules");
                    break;
                case ScheduleType.Night:
                    Title = _replicatedContentService.GetString("Label_Schedule_Summary_Night_Schedules");
                    break;
                case ScheduleType.Turbo:
                    Title = _replicatedContentService.GetString("Label_Schedule_Summary_Turbo_Schedules");
                    break;
                default:
                    Title = "";
                    break;
            }
        }


        /// <summary>
        /// Expects parameter to be a boxed ScheduleType, since it is cast directly. Initialize must
        /// have run first so that Schedules is not null.
        /// </summary>
        private async Task NavigateToScheduleListPageAsync(object parameter, CancellationToken cancellationToken)
        {
            // Mode is taken from the command parameter, not from the mode this summary was built
            // with.
            _scheduleModeListPageModel.Mode = (ScheduleType) parameter;
            // Each type sets a mode string and a header, and allows adding only while fewer than
            // three schedules exist: with two schedules IsAddAvailable is true, with three it is
            // false. A type not listed here keeps the previous ScheduleMode, Title and
            // IsAddAvailable.
            switch ((ScheduleType)parameter)
            {
                case ScheduleType.Turbo:
                    _scheduleModeListPageModel.ScheduleMode = "TurboOn";
                    _scheduleModeListPageModel.Title = _replicatedContentService.GetString("Page_Scheduling_Turbo_List_Header");
                    if (Schedules.Count < 3)
                    {
                        _scheduleModeListPageModel.IsAddAvailable = true;
                    }
                    else
                    {
                        _scheduleModeListPageModel.IsAddAvailable = false;
                    }
                    break;
                case ScheduleType.Night:
                    _scheduleModeListPageModel.ScheduleMode = "NightOn";
                    _scheduleModeListPageModel.Title = _replicatedContentService.GetString("Page_Scheduling_Night_List_Header");
                    if (Schedules.Count < 3)
                    {
                        _scheduleModeListPageModel.IsAddAvailable = true;
                    }
                    else
                    {
                        _scheduleModeListPageModel.IsAddAvailable = false;
                    }
                    break;
                case ScheduleType.Auto:
                    _scheduleModeListPageModel.ScheduleMode = "AutoOn";
                    _scheduleModeListPageModel.Title =_replicatedContentService.GetString("Page_Scheduling_Auto_List_Header");
                    if (Schedules.Count < 3)
                    {
                        _scheduleModeListPageModel.IsAddAvailable = true;
                    }
                    else
                    {
                        _scheduleModeListPageModel.IsAddAvailable = false;
                    }
                    break;
            }
            // The same page model instance is pushed on every tap.
            await _navigator.PushAsync(_scheduleModeListPageModel, true);
        }
        #endregion
    }
}
