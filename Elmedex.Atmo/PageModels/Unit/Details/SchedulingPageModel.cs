/*
 * Backs the scheduling landing page, which shows one summary each for the Night, Auto and Turbo
 * modes of a unit. Each summary is a ScheduleViewModel built with the same services, page
 * factories and unit. InitializeViewModels then sets its icon key, mode substring, ScheduleType,
 * localized title and the unit schedules whose Command contains that substring.
 * InitializeViewModels runs in the constructor and again on every appearance, so the summaries
 * pick up schedule changes made on pages opened from here. The banner text is loaded once, and the
 * banner is cleared when the page disappears or is dismissed.
 */
using Elmedex.ConEx.Services.Navigation;
using Elmedex.Atmo.ViewModels;
using Elmedex.Atmo.ViewModels.Unit;
using System;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.Atmo.ViewModels.Alerts;
using Xamarin.Forms;
using System.Linq;
using Elmedex.ConEx.Domain.Exceptions;
using Autofac;
using Elmedex.Atmo.Services.Persistence;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.ConEx.Services.Persistence;
using Elmedex.Atmo.ViewModels.Provisioning;
using Elmedex.Atmo.Services.Scheduling;
using Elmedex.Atmo.Domain.Models.Scheduling;
using System.Collections.ObjectModel;
using Elmedex.ConEx.Services.Commands;

namespace Elmedex.Atmo.PageModels.Unit.Details
{
    public class SchedulingPageModel : ConnectedUnitPageModel<IAtmoUnitViewModel>
    {
        public override string AnalyticsSection => "scheduling";
        public override string AnalyticsDetail => "scheduling landing page";
        /// <summary>
        /// Read from the unit on every access.
        /// </summary>
        public AtmoUnitType UnitType => _atmoUnit.UnitType;

        public Command DismissBanner { get; private set; }
        /// <summary>
        /// The three view models are created once and reconfigured by InitializeViewModels rather
        /// than replaced.
        /// </summary>
        public ScheduleViewModel NightViewModel { get; private set; }
        public ScheduleViewModel AutoViewModel { get; private set; }
        public ScheduleViewModel TurboViewModel { get; private set; }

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

        public SchedulingPageModel(INavigator navigator, IAlertService alertService, IAnalyticsService analyticsService, IAtmoUnitViewModel atmoUnit, IDeviceHelper deviceHelper, IAsyncCommandFactory createCommand, IReplicatedContentService replicatedContentService, Func<IAtmoUnitViewModel, ConnectToBluetoothAlertViewModel> createConnectToBluetoothAlertModel, Func<IAtmoUnitViewModel, CloudUnitOfflineAlertViewModel> createCloudUnitOfflineAlertModel, Func<IAtmoUnitViewModel, ScheduleModeListPageModel> scheduleListFactory, Func<IAtmoUnitViewModel, CreateSchedulePageModel> createScheduleFactory) : base(navigator, alertService, analyticsService, atmoUnit, deviceHelper, replicatedContentService, createConnectToBluetoothAlertModel, createCloudUnitOfflineAlertModel)
        {
            // Each summary receives the list-page and create-page factories together with the unit
            // and shared services.
            NightViewModel = new ScheduleViewModel(createCommand, analyticsService, navigator, scheduleListFactory, createScheduleFactory, atmoUnit, replicatedContentService);

            AutoViewModel = new ScheduleViewModel(createCommand, analyticsService, navigator, scheduleListFactory, createScheduleFactory, atmoUnit, replicatedContentService);

            TurboViewModel = new ScheduleViewModel(createCommand, analyticsService, navigator, scheduleListFactory, createScheduleFactory, atmoUnit, replicatedContentService);

            InitializeViewModels();

            BannerText = ReplicatedContentService.GetString("Alert_Banner_Scheduling_Changes_Not_Saved");
            DismissBanner = new Command(PerformDismissBanner);
        }

        public override void OnAppearing(object sender, EventArgs e)
        {
            base.OnAppearing(sender, e);

            // Re-running on each appearance refreshes the summaries after edits made on pushed
            // pages.
            InitializeViewModels();
        }

        public override void OnDisappearing(object sender, EventArgs e)
        {
            base.OnDisappearing(sender, e);

            ShowBanner = false;
        }

        private void PerformDismissBanner()
        {
            ShowBanner = false;
        }

        /// <summary>
        /// Uses the same mode strings that ScheduleModeListPageModel checks when choosing its
        /// header. For example, a unit with two schedules whose Command contains "AutoOn" and no
        /// others gives Auto two items and empty lists for Night and Turbo. A Command containing
        /// more than one mode string appears in each matching list.
        /// </summary>
        private void InitializeViewModels()
        {
            NightViewModel.Icon = "Schedule_Night_Mode";
            NightViewModel.ScheduleMode = "NightOn";
            NightViewModel.Mode = ScheduleType.Night;
            NightViewModel.Title = ReplicatedContentService.GetString("Label_OperatingMode_Night");

            AutoViewModel.Icon = "Schedule_Auto_Mode";
            AutoViewModel.ScheduleMode = "AutoOn";
            AutoViewModel.Mode = ScheduleType.Auto;
            AutoViewModel.Title = ReplicatedContentService.GetString("Label_OperatingMode_Auto");

            TurboViewModel.Icon = "Schedule_Turbo_Mode";
            TurboViewModel.ScheduleMode = "TurboOn";
            TurboViewModel.Mode = ScheduleType.Turbo;
            TurboViewModel.Title = ReplicatedContentService.GetString("Label_OperatingMode_Turbo");

            // A null schedule list yields empty collections, so the summaries never receive null.
            if (_atmoUnit.Schedules != null)
            {
                NightViewModel.Schedules = new ObservableCollection<Schedule>(_atmoUnit.Schedules.Where(x => x.Command.Contains("NightOn")));
                AutoViewModel.Schedules = new ObservableCollection<Schedule>(_atmoUnit.Schedules.Where(x => x.Command.Contains("AutoOn")));
                TurboViewModel.Schedules = new ObservableCollection<Schedule>(_atmoUnit.Schedules.Where(x => x.Command.Contains("TurboOn")));
            }
            else
            {
                NightViewModel.Schedules = new ObservableCollection<Schedule>();
                AutoViewModel.Schedules = new ObservableCollection<Schedule>();
                TurboViewModel.Schedules = new ObservableCollection<Schedule>();
            }
        }
    }
}
