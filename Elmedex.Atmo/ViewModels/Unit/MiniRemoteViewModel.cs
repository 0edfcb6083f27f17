/*
 * Remote-control page model for a Mini unit: it shows operating mode, fan speed and child lock,
 * and sends changes over the unit's active connection. Five commands share IsSendingCommand as a
 * busy flag. Each can run only while no command is in flight, and changing the flag re-queries all
 * five so bound controls enable or disable together. Timeouts, and for child lock any exception,
 * go to handlers that clear the flag, restore the unit's own value and set a banner. While the
 * page is shown it listens to the unit's property changes; OnAppearing subscribes and re-reads,
 * and OnDisappearing detaches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.PageModels;
using Elmedex.Atmo.PageModels.Unit.Details;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.Atmo.ViewModels.Unit
{
    public class MiniRemoteViewModel : AtmoPageModel
    {
        /// <summary>
        /// The Mini runs at three fan speeds.
        /// </summary>
        public const int MaxFanSpeed = 3;

        private int _fanSpeedDisplay;
        private OperatingMode _unitOperatingMode;
        private bool _isSendingCommand;
        private bool _isChildLockOn;
        private string _bannerText;
        private bool _suppressAlerts;
        private readonly IMiniUnitViewModel _miniUnit;

        public override string AnalyticsSection => "dashboard";

        public override string AnalyticsDetail => string.Empty;

        public override bool AnalyticsTracked => true;

        public int FanSpeedDisplay
        {
            get => _fanSpeedDisplay;
            set => SetProperty(ref _fanSpeedDisplay, value);
        }

        public OperatingMode UnitOperatingMode
        {
            get => _unitOperatingMode;
            set => SetProperty(ref _unitOperatingMode, value);
        }

        public bool IsSendingCommand
        {
            get => _isSendingCommand;
            set
            {
                if (SetProperty(ref _isSendingCommand, value))
                {
                    // Every command's can-execute check reads this flag, so all five are
                    // re-evaluated whenever it flips.
                    SetStandbyMode.ChangeCanExecute();
                    SetAutoMode.ChangeCanExecute();
                    SetNightMode.ChangeCanExecute();
                    SetSpeed.ChangeCanExecute();
                    ToggleChildLockCommand.ChangeCanExecute();
                }
            }
        }

        public bool IsChildLockOn
        {
            get => _isChildLockOn;
            set => SetProperty(ref _isChildLockOn, value);
        }

        public string BannerText
        {
            get => _bannerText;
            set => SetProperty(ref _bannerText, value);
        }

        public bool SuppressAlerts
        {
            get => _suppressAlerts;
            set => SetProperty(ref _suppressAlerts, value);
        }

        public IInterceptableAsyncCommand SetStandbyMode { get; private set; }

        public IInterceptableAsyncCommand SetAutoMode { get; private set; }

        public IInterceptableAsyncCommand SetNightMode { get; private set; }

        public IInterceptableAsyncCommand SetSpeed { get; private set; }

        public IInterceptableAsyncCommand ToggleChildLockCommand { get; private set; }

        public IAsyncCommand ShowDetails { get; private set; }

        public UnitDetailsPageModel DetailsViewModel { get; private set; }

        public MiniRemoteViewModel(
            INavigator navigator,
            IAlertService alertService,
            IAnalyticsService analyticsService,
            IAsyncCommandFactory createCommand,
            IInterceptableAsyncCommandFactory createInterceptableCommand,
            IMiniUnitViewModel miniUnit,
            IReplicatedContentService replicatedContentService,
            Func<IAtmoUnitViewModel, UnitDetailsPageModel> detailsViewModelFactory)
            : base(navigator, alertService, analyticsService, replicatedContentService)
        {
            _miniUnit = miniUnit;

            // The TimeoutException handler registered on each command restores the display when
            // the device does not answer in time.
            SetStandbyMode = createInterceptableCommand(PerformSetStandbyMode, () => !IsSendingCommand);
            SetStandbyMode.Allow<TimeoutException>(SetMode_HandleTimeout);

            SetAutoMode = createInterceptableCommand(PerformSetAutoMode, () => !IsSendingCommand);
            SetAutoMode.Allow<TimeoutException>(SetMode_HandleTimeout);

            SetNightMode = createInterceptableCommand(PerformSetNightMode, () => !IsSendingCommand);
            SetNightMode.Allow<TimeoutException>(SetMode_HandleTimeout);

            SetSpeed = createInterceptableCommand(PerformSetFanSpeed, () => !IsSendingCommand);
            SetSpeed.Allow<TimeoutException>(SetSpeed_HandleTimeout);

            ToggleChildLockCommand = createInterceptableCommand(Perform_ToggleChildLock, () => !IsSendingCommand);
            // Child lock registers a handler for any Exception, not only timeouts, because its
            // send path has no finally to clear the busy flag.
            ToggleChildLockCommand.Allow<Exception>(Handle_SetChildLock);

            ShowDetails = createCommand(PerformShowDetails);

            // The details page model is built once for this unit and reused on every ShowDetails.
            DetailsViewModel = detailsViewModelFactory(_miniUnit);

            // Initial values are read here and read again in OnAppearing.
            UnitOperatingMode = _miniUnit.OperatingMode;
            FanSpeedDisplay = _miniUnit.FanSpeed;
            IsChildLockOn = _miniUnit.ChildLockEnabled;
        }

        private async Task PerformSetStandbyMode(object parameter, CancellationToken cancellationToken)
        {
            await SendModeAsync(connected => connected.ToggleStandbyModeAsync(cancellationToken), "standby");
        }

        private async Task PerformSetAutoMode(object parameter, CancellationToken cancellationToken)
        {
            await SendModeAsync(connected => connected.ToggleAutoModeAsync(cancellationToken), "auto");
        }

        private async Task PerformSetNightMode(object parameter, CancellationToken cancellationToken)
        {
            await SendModeAsync(connected => connected.ToggleNightModeAsync(cancellationToken), "night");
        }

        /// <summary>
        /// Shared by the three mode commands. The toggle's returned mode becomes the displayed
        /// mode, and finally clears the busy flag even when the send throws.
        /// </summary>
        private async Task SendModeAsync(Func<IConnectedMiniUnit, Task<OperatingMode>> toggle, string analyticsDetail)
        {
            // Returns early when another command is in flight, in addition to the can-execute
            // check.
            if (_isSendingCommand)
            {
                return;
            }

            IsSendingCommand = true;

            Stopwatch timer = Stopwatch.StartNew();
            try
            {
                UnitOperatingMode = await toggle(_miniUnit.Connected);
            }
            finally
            {
                IsSendingCommand = false;
            }
            // The timing is logged only on success, because an exception leaves the method before
            // this point.
            timer.Stop();

            _analyticsService.LogPerformanceMetric("dashboard", analyticsDetail, timer.ElapsedMilliseconds);
        }

        /// <summary>
        /// Sends the speed given (or the one on display), kept within 1 and <see cref="MaxFanSpeed"/>.
        /// </summary>
        private async Task PerformSetFanSpeed(object parameter, CancellationToken cancellationToken)
        {
            if (_isSendingCommand)
            {
                return;
            }

            // A non-int parameter falls back to the displayed speed. The value is clamped to 1–3,
            // so 5 sends 3 and 0 sends 1, and the clamped value is shown before sending.
            var fanSpeed = parameter is int requested ? requested : FanSpeedDisplay;
            FanSpeedDisplay = Math.Max(1, Math.Min(MaxFanSpeed, fanSpeed));

            IsSendingCommand = true;

            Stopwatch timer = Stopwatch.StartNew();
            try
            {
                // The display then takes the speed the unit reports back.
                FanSpeedDisplay = await _miniUnit.Connected.SetFanSpeedAsync(FanSpeedDisplay, cancellationToken);
            }
            finally
            {
                IsSendingCommand = false;
            }
            timer.Stop();

            _analyticsService.LogPerformanceMetric("dashboard", "fan speed", timer.ElapsedMilliseconds);
        }

        /// <summary>
        /// Unlike the other commands this has no re-entry check and no finally. If the send throws,
        /// Handle_SetChildLock clears the busy flag.
        /// </summary>
        private async Task Perform_ToggleChildLock(object parameter, CancellationToken cancellationToken)
        {
            IsSendingCommand = true;
            // With no active link of that type, the display falls back to the unit's stored
            // child-lock state and nothing is sent.
            if (_miniUnit.GetConnected<IConnectedAtmoUnit>() is IConnectedAtmoUnit connectedAtmoUnit)
            {
                IsChildLockOn = await connectedAtmoUnit.ToggleChildLockAsync(cancellationToken);
            }
            else
            {
                IsChildLockOn = _miniUnit.ChildLockEnabled;
            }

            IsSendingCommand = false;

            // No timing is measured for child lock, so zero is logged as the duration.
            _analyticsService.LogPerformanceMetric("dashboard", IsChildLockOn ? "child lock on" : "child lock off", 0);
        }

        private async Task PerformShowDetails(object parameter, CancellationToken cancellationToken)
        {
            await _navigator.PushAsync<UnitDetailsPageModel>(DetailsViewModel);
        }

        /// <summary>
        /// Restoring the unit's fan speed undoes the clamped value shown before sending.
        /// </summary>
        private bool SetSpeed_HandleTimeout(TimeoutException ex)
        {
            IsSendingCommand = false;

            FanSpeedDisplay = _miniUnit.FanSpeed;

            BannerText = ReplicatedContentService.GetString("Alert_Title_BleConnectionError");

            _analyticsService.LogPerformanceMetric("dashboard", "fan speed fail", 0);
            return true;
        }

        /// <summary>
        /// Restores the unit's operating mode, since the toggle result never arrived.
        /// </summary>
        private bool SetMode_HandleTimeout(TimeoutException ex)
        {
            IsSendingCommand = false;

            UnitOperatingMode = _miniUnit.OperatingMode;

            BannerText = ReplicatedContentService.GetString("Alert_Title_BleConnectionError");

            _analyticsService.LogPerformanceMetric("dashboard", "mode fail", 0);
            return true;
        }

        /// <summary>
        /// Resets the child-lock display to the unit's value after any failure.
        /// </summary>
        private bool Handle_SetChildLock(Exception ex)
        {
            IsSendingCommand = false;

            BannerText = ReplicatedContentService.GetString("Alert_Title_BleConnectionError");

            IsChildLockOn = _miniUnit.ChildLockEnabled;
            return true;
        }

        public override void OnAppearing(object sender, EventArgs e)
        {
            base.OnAppearing(sender, e);

            _miniUnit.PropertyChanged += MiniUnit_PropertyChanged;

            UnitOperatingMode = _miniUnit.OperatingMode;
            FanSpeedDisplay = _miniUnit.FanSpeed;
            IsChildLockOn = _miniUnit.ChildLockEnabled;
        }

        /// <summary>
        /// Detaching here stops unit changes from updating this page model while it is hidden.
        /// </summary>
        public override void OnDisappearing(object sender, EventArgs e)
        {
            _miniUnit.PropertyChanged -= MiniUnit_PropertyChanged;
        }

        /// <summary>
        /// When suppressed, no alert is shown and false is returned.
        /// </summary>
        protected override bool ShowAlert<T>(T alertViewModel, Dictionary<string, object> info = null)
        {
            if (SuppressAlerts)
            {
                return false;
            }

            return base.ShowAlert(alertViewModel, info);
        }

        /// <summary>
        /// Only these three properties are mirrored; every other change from the unit is ignored.
        /// </summary>
        private void MiniUnit_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(IAtmoUnitViewModel.OperatingMode):
                    UnitOperatingMode = _miniUnit.OperatingMode;
                    break;
                case nameof(IAtmoUnitViewModel.FanSpeed):
                    FanSpeedDisplay = _miniUnit.FanSpeed;
                    break;
                case nameof(IAtmoUnitViewModel.ChildLockEnabled):
                    IsChildLockOn = _miniUnit.ChildLockEnabled;
                    break;
            }
        }
    }
}
