/*
 * Page model shown during pairing once a unit is connected over Bluetooth. On appearing it sets
 * IsConnecting and runs Initialize. Initialize starts registration for the unit's serial number,
 * waits at least five seconds (and also on an injected TaskCompletionSource if one was given),
 * clears IsConnecting, pauses two more seconds, then runs Advance on the main thread. Advance
 * pushes either the restore-factory-settings page or the network selection instructions, depending
 * on the flow type. Handle_Initialize is registered for exceptions raised by Initialize.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.Atmo.PageModels.Provisioning
{
    public class BluetoothConnectedPageModel : SetupPageModel
    {
		#region Analytics
		public override string AnalyticsSection => "pairing";
		public override string AnalyticsDetail => "bluetooth connected";
        #endregion

        #region Initialize
        public IAsyncCommand Initialize
        {
            get;
			private set;
        }

        /// <summary>
        /// Backing field for IsConnecting; it is true from OnAppearing until Initialize finishes
        /// its waits.
        /// </summary>
        bool _connecting;
        public bool IsConnecting
        {
            get
            {
                return _connecting;
            }
            set
            {
                SetProperty(ref _connecting, value);
            }
        }
        #endregion

        #region Advance
        public ICommand Advance
        {
            get;
            private set;
        }
        #endregion

        /// <summary>
        /// Minimum time the connecting state stays visible, however quickly registration starts.
        /// </summary>
        const double MinDelaySeconds = 5d;

        readonly IThreadHelper _threadHelper;
        /// <summary>
        /// Optional extra gate, null when not passed. When supplied, Initialize also waits for it
        /// after the minimum delay, so the page can be held in the connecting state until a caller
        /// completes it.
        /// </summary>
        readonly TaskCompletionSource<bool> _delayTcs;
        readonly Func<ISetupFlowService, IAtmoUnitViewModel, NetworkSelectionInstructionsPageModel> _networkSelectionInstructionsPageModelFactory;
        readonly Func<ISetupFlowService, IAtmoUnitViewModel, RestoreFactorySettingsPageModel> _restoreFactorySettingsPageModelFactory;
        readonly RegistrationViewModel _registrationViewModel;

        public BluetoothConnectedPageModel
        (
            INavigator navigator,
            IAlertService alertService,
            IAnalyticsService analyticsService,
            IReplicatedContentService replicatedContentService,
            IProvisioningFlowService provisioningService,
            ISetupFlowService setupFlowService,
			IAtmoUnitViewModel atmoUnit,
			IAsyncCommandFactory commandFactory,
            IThreadHelper threadHelper,
            Func<ISetupFlowService, IAtmoUnitViewModel, NetworkSelectionInstructionsPageModel> networkSelectionInstructionsPageModelFactory,
            Func<ISetupFlowService, IAtmoUnitViewModel, RestoreFactorySettingsPageModel> restoreFactorySettingsPageModelFactory,
            RegistrationViewModel registrationViewModel,
            TaskCompletionSource<bool> delayTcs = null) : base
        (
            navigator,
            alertService,
            analyticsService,
            replicatedContentService,
            provisioningService,
            setupFlowService,
            atmoUnit)
        {
            _threadHelper = threadHelper;
            _delayTcs = delayTcs;
            _networkSelectionInstructionsPageModelFactory = networkSelectionInstructionsPageModelFactory;
            _restoreFactorySettingsPageModelFactory = restoreFactorySettingsPageModelFactory;
            _registrationViewModel = registrationViewModel;

            Advance = commandFactory.Invoke(Perform_Advance, null);

            Initialize = commandFactory.Invoke(Perform_Initialize, null);

            // Registers Handle_Initialize against exceptions of type Exception raised while
            // Initialize runs.
            Initialize.Allow<Exception>(Handle_Initialize);
        }

        public override void OnAppearing(object sender, EventArgs e)
        {
            // Set before the base call and before Initialize runs, so the connecting state shows
            // as soon as the page appears; Initialize clears it later.
            IsConnecting = true;

            base.OnAppearing(sender, e);

            Initialize.Execute(this);
        }

        async Task Perform_Advance(object parameter, CancellationToken cancellationToken)
        {
            // Factory-reset flows skip network setup and go straight to restoring factory
            // settings. Every other flow type continues to the network selection instructions.
            if (_flowType == ProvisioningFlowType.FactoryReset)
            {
                var restoreFactorySettingsPageModel = _restoreFactorySettingsPageModelFactory.Invoke(_setupFlowService, atmoUnit);
				_setupFlowService.Push(restoreFactorySettingsPageModel);
            }
            else
            {
                var networkSelectionInstructionsPageModel = _networkSelectionInstructionsPageModelFactory.Invoke(_setupFlowService, atmoUnit);
				_setupFlowService.Push(networkSelectionInstructionsPageModel);
            }
        }

        async Task Perform_Initialize(object parameter, CancellationToken cancellationToken)
        {
			// Starts registration for this unit's serial number. The call is not awaited, so the
			// minimum delay below starts at once.
			_registrationViewModel.Perform_Initialize(atmoUnit.SerialNumber, cancellationToken);


			// Example: with no _delayTcs, Advance runs at least 5 s + 2 s = 7 s after Initialize
			// starts; with one, the wait lasts longer if the gate completes after the first 5 s.
			await Task.Delay(TimeSpan.FromSeconds(MinDelaySeconds));

            if (_delayTcs != null)
            {
                await _delayTcs.Task;
            }

            IsConnecting = false;

            await Task.Delay(TimeSpan.FromSeconds(2));

            // Advance is dispatched to the main thread, so the page push into the setup flow
            // happens there.
            await _threadHelper.BeginInvokeOnMainThread(() =>
            {
                Advance.Execute(this);
            });
        }

        /// <summary>
        /// Returns true for every exception it receives.
        /// </summary>
        bool Handle_Initialize(Exception ex)
        {
            return true;
        }
    }
}
