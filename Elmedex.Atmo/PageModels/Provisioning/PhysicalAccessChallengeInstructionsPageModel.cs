/*
 * Two page models drive the physical access challenge step of provisioning. The instructions page
 * waits five seconds after appearing, then runs its Advance command, which builds the challenge
 * page model through an injected factory and pushes it onto the setup flow. On first appearing,
 * the challenge page runs ExchangeKeys once, guarded by a semaphore. If the unit supports
 * authentication, it pairs, logs the pairing time, performs the authenticated key exchange and
 * completes a shared TaskCompletionSource. It then disconnects or closes the flow, depending on
 * the flow type. Timeout and security errors show an alert whose button runs Cancel, which
 * disconnects and then closes or restarts the flow.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.Services.Things;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Domain.Exceptions.BLE;
using Elmedex.ConEx.Domain.Models.Things;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;
using Elmedex.ConEx.Services.Analytics;

namespace Elmedex.Atmo.PageModels.Provisioning
{
    public class PhysicalAccessChallengeInstructionsPageModel : SetupPageModel
    {
        /// <summary>
        /// Seconds OnAppearing waits before firing Advance; TimeSpan.FromSeconds turns 5 into a
        /// five-second delay.
        /// </summary>
        private const double DelaySeconds = 5;

        private bool _isIndia;

        /// <summary>
        /// Called by Perform_Advance with this page's setup flow service and unit, so the next step
        /// acts on the same flow and unit.
        /// </summary>
        private readonly Func<ISetupFlowService, IAtmoUnitViewModel, PhysicalAccessChallengePageModel> _physicalAccessChallengePageModelFactory;

        public override string AnalyticsSection => "pairing";

        public override string AnalyticsDetail => "physical access challenge instructions";

        public ICommand Advance { get; private set; }

        /// <summary>
        /// True only when the country preference is exactly "IN" and the stored-units service is in
        /// mock mode; SetProperty raises change notification for bindings.
        /// </summary>
        public bool IsMockIndia
        {
            get => _isIndia;
            set => SetProperty(ref _isIndia, value);
        }

        public PhysicalAccessChallengeInstructionsPageModel(INavigator navigator, IAlertService alertService, IAnalyticsService analyticsService, IReplicatedContentService replicatedContentService, IProvisioningFlowService provisioningService, ISetupFlowService setupFlowService, IAtmoUnitViewModel atmoUnit, IAsyncCommandFactory commandFactory, Func<ISetupFlowService, IAtmoUnitViewModel, PhysicalAccessChallengePageModel> physicalAccessChallengePageModelFactory, IStoredAtmoUnitsService atmoStorageService, ICultureService cultureService)
            : base(navigator, alertService, analyticsService, replicatedContentService, provisioningService, setupFlowService, atmoUnit)
        {
            _physicalAccessChallengePageModelFactory = physicalAccessChallengePageModelFactory;

            // Assigned in the constructor, so it is already set by the time the delayed
            // continuation in OnAppearing calls Execute.
            Advance = commandFactory(Perform_Advance, null);
            GetCulture(cultureService, atmoStorageService);
        }

        /// <summary>
        /// Runs once, at construction, so later changes to the country preference or mock mode are
        /// not picked up. string.Equals is ordinal and case-sensitive, so "in" gives false.
        /// </summary>
        private void GetCulture(ICultureService cultureService, IStoredAtmoUnitsService atmoStorageService)
        {
            if (cultureService.GetCountryPreference().Equals("IN") && atmoStorageService.IsMockMode)
            {
                IsMockIndia = true;
            }
            else
            {
                IsMockIndia = false;
            }
        }

        private async Task Perform_Advance(object parameter, CancellationToken cancellationToken)
        {
            PhysicalAccessChallengePageModel pageModel = _physicalAccessChallengePageModelFactory(_setupFlowService, atmoUnit);
            _setupFlowService.Push(pageModel);
        }

        public override void OnAppearing(object sender, EventArgs e)
        {
            base.OnAppearing(sender, e);

            // We'll wait for an amount of time to allow the UI to load before we try to do anything
            Task.Delay(TimeSpan.FromSeconds(DelaySeconds))
                .ContinueWith(t => Advance.Execute(this));
        }
    }

    /// <summary>
    /// Runs the BLE key exchange against the unit, then routes the flow according to its flow type
    /// and the exchange outcome.
    /// </summary>
    public class PhysicalAccessChallengePageModel : SetupPageModel
    {
        private bool _isIndia;

        /// <summary>
        /// Set to true after a successful authenticated key exchange, or faulted with the handled
        /// exception. It is handed to BluetoothConnectedPageModel so that page can observe the
        /// outcome. The TrySet calls let only the first outcome take effect.
        /// </summary>
        private readonly TaskCompletionSource<bool> _secureConnectionTcs;
        /// <summary>
        /// BLE-connected view of the unit, fetched once at construction; every pairing, exchange
        /// and disconnect call goes through it.
        /// </summary>
        private readonly IBleConnectedAtmoUnit _bleConnected;

        private readonly Func<ISetupFlowService, IAtmoUnitViewModel, TaskCompletionSource<bool>, BluetoothConnectedPageModel> _bluetoothConnectedPageModelFactory;
        private readonly Func<ISetupFlowService, IAtmoUnitViewModel, SetupSuccessPageModel> _setupSuccessPageModelFactory;

        /// <summary>
        /// Set once Perform_ExchangeKeys gets past the authentication block; Dispose reads it to
        /// decide whether to cancel and disconnect.
        /// </summary>
        private bool _isKeyExchangeComplete;

        public override string AnalyticsSection => "pairing";

        public override string AnalyticsDetail => "physical access challenge";

        public IAsyncCommand ExchangeKeys { get; private set; }

        public IAsyncCommand Advance { get; private set; }

        public IAsyncCommand Cancel { get; private set; }

        public bool IsMockIndia
        {
            get => _isIndia;
            set => SetProperty(ref _isIndia, value);
        }

        public PhysicalAccessChallengePageModel(INavigator navigator, IAlertService alertService, IAnalyticsService analyticsService, IReplicatedContentService replicatedContentService, IProvisioningFlowService provisioningService, ISetupFlowService setupFlowService, IAtmoUnitViewModel atmoUnit, IAsyncCommandFactory commandFactory, Func<ISetupFlowService, IAtmoUnitViewModel, TaskCompletionSource<bool>, BluetoothConnectedPageModel> bluetoothConnectedPageModelFactory, Func<ISetupFlowService, IAtmoUnitViewModel, SetupSuccessPageModel> setupSuccessPageModelFactory, IStoredAtmoUnitsService atmoStorageService, ICultureService cultureService)
            : base(navigator, alertService, analyticsService, replicatedContentService, provisioningService, setupFlowService, atmoUnit)
        {
            _bluetoothConnectedPageModelFactory = bluetoothConnectedPageModelFactory;
            _setupSuccessPageModelFactory = setupSuccessPageModelFactory;

            _secureConnectionTcs = new TaskCompletionSource<bool>();
            _bleConnected = atmoUnit.GetBleConnected<IBleConnectedAtmoUnit>();

            ExchangeKeys = commandFactory(Perform_ExchangeKeys, null);

            // Each exception type is routed to the matching Handle_ExchangeKeys overload, chosen
            // by parameter type. Both overloads show an alert and fault the TaskCompletionSource.
            ExchangeKeys.Allow<PhysicalAccessChallengeTimeoutException>(Handle_ExchangeKeys);
            ExchangeKeys.Allow<BleSecurityException>(Handle_ExchangeKeys);

            Advance = commandFactory(Perform_Advance, null);

            Cancel = commandFactory(Perform_Cancel, null);
            GetCulture(cultureService, atmoStorageService);
        }

        private void GetCulture(ICultureService cultureService, IStoredAtmoUnitsService atmoStorageService)
        {
            if (cultureService.GetCountryPreference().Equals("IN") && atmoStorageService.IsMockMode)
            {
                IsMockIndia = true;
            }
            else
            {
                IsMockIndia = false;
            }
        }

        /// <summary>
        /// One slot, so overlapping calls to Initialize run one at a time; the second caller waits,
        /// then sees _initialized and returns without a second exchange.
        /// </summary>
        private readonly SemaphoreSlim _initializationSemaphore = new SemaphoreSlim(1, 1);

        private bool _initialized;

        private async Task Initialize()
        {
            await _initializationSemaphore.WaitAsync();

            try
            {
                if (_initialized)
                {
                    return;
                }

                // If this await throws, _initialized stays false and a later appearance runs the
                // exchange again; the finally block still releases the semaphore.
                await ExchangeKeys.ExecuteAsync(null);

                _initialized = true;
            }
            finally
            {
                _initializationSemaphore.Release();
            }
        }

        public override void OnAppearing(object sender, EventArgs e)
        {
            base.OnAppearing(sender, e);

            // The returned task is not awaited, so OnAppearing returns while the exchange
            // continues.
            Initialize();
        }

        /// <summary>
        /// Performs pairing and the authenticated key exchange only when the unit supports
        /// authentication. In either case it marks the exchange complete and finishes by
        /// disconnecting or closing the flow, depending on the flow type.
        /// </summary>
        private async Task Perform_ExchangeKeys(object parameter, CancellationToken cancellationToken)
        {
            // Check if bluetooth authentication is supported on the unit
            if (await _bleConnected.IsAuthenticationSupported(cancellationToken))
            {
                var stopWatch = Stopwatch.StartNew();

                // Passes a callback that runs Advance with this command's parameter and token;
                // this method itself never calls Advance directly.
                await _bleConnected.PerformAuthenticationPairingAsync(cancellationToken, null, () => Advance.Execute(parameter, cancellationToken));

                // This will be used to keep track of key exchange timings 
                stopWatch.Stop();
                // Measures only the pairing call; for example, 3200 ms elapsed is logged as 3200
                // under "provisioning" / "bluetooth secure connect".
                var result = stopWatch.ElapsedMilliseconds;
                _analyticsService.LogPerformanceMetric("provisioning", "bluetooth secure connect", result);

                bool securePairingStarted =
                    await _bleConnected.TryPerformAuthenticatedKeyExchangeAsync(cancellationToken);

                // A false result becomes a BleSecurityException, so it reaches the same alert
                // handler as other security failures and faults the TaskCompletionSource instead
                // of leaving it pending.
                if (!securePairingStarted)
                {
                    throw new BleSecurityException("Unable to perform authenticated key exchange after authentication pairing");
                }

                // When authentication is not supported this block is skipped, and the
                // TaskCompletionSource is left uncompleted here.
                _secureConnectionTcs.TrySetResult(true);
            }

            _isKeyExchangeComplete = true;

            // For the bluetooth pair flow, the verification has saved the atmo unit from the cloud. Disconnecting will return back to the
            // render splash so the unit will not be available for 1 minute until the unit is connected back to the local wifi.
            if (_flowType == ProvisioningFlowType.BluetoothPairing)
            {
                // Unsubscribing first keeps this intended disconnect from invoking
                // BleUnitDisconnected.
                _bleConnected.Disconnected -= BleUnitDisconnected;

                await _bleConnected.DisconnectAsync();
            }
            else if (_flowType == ProvisioningFlowType.BluetoothPhysicalChallenge)
            {
                // The physical-challenge flow ends here by closing the setup flow, without
                // disconnecting.
                await _setupFlowService.Close();
            }
        }

        /// <summary>
        /// BluetoothPairing pushes the success page and BluetoothPhysicalChallenge pushes nothing.
        /// Every other flow type pushes the bluetooth-connected page along with the shared
        /// TaskCompletionSource.
        /// </summary>
        private async Task Perform_Advance(object parameter, CancellationToken cancellationToken)
        {
            if (_flowType == ProvisioningFlowType.BluetoothPairing)
            {
                SetupSuccessPageModel pageModel = _setupSuccessPageModelFactory(_setupFlowService, atmoUnit);
                _setupFlowService.Push(pageModel);
            }
            else if (_flowType != ProvisioningFlowType.BluetoothPhysicalChallenge)
            {
                BluetoothConnectedPageModel pageModel = _bluetoothConnectedPageModelFactory(_setupFlowService, atmoUnit, _secureConnectionTcs);
                _setupFlowService.Push(pageModel);
            }
        }

        /// <summary>
        /// Bound as the button command of both error alerts. It hides the alert, stops any running
        /// exchange, then unsubscribes and disconnects before leaving or restarting the flow.
        /// </summary>
        private async Task Perform_Cancel(object parameter, CancellationToken cancellationToken)
        {
            HideAlert();

            if (ExchangeKeys.IsExecuting)
            {
                ExchangeKeys.Cancel();
            }

            // Disconnect from the bluetooth adapter if it is still connected.
            _bleConnected.Disconnected -= BleUnitDisconnected;
            await _bleConnected.DisconnectAsync();

            if (_flowType == ProvisioningFlowType.BluetoothPhysicalChallenge)
            {
                // Leave the flow and do not restart
                await _setupFlowService.Close();
            }
            else
            {
                // Restart the flow
                _setupFlowService.Restart();
            }
        }

        /// <summary>
        /// Shows the timeout alert; the body string has the literal 45 formatted into its
        /// placeholder.
        /// </summary>
        private bool Handle_ExchangeKeys(PhysicalAccessChallengeTimeoutException ex)
        {
            CommandAlertViewModel viewModel = new CommandAlertViewModel
            {
                AnalyticsPageSection = "pairing",
                AnalyticsPageDetail = "bluetooth secure connect timeout",
                Heading = ReplicatedContentService.GetString("Alert_Header_BLETimeOut"),
                Message = string.Format(ReplicatedContentService.GetString("Alert_Body_BLETimeOut"), 45),
                ButtonText = ReplicatedContentService.GetString("Alert_Button_BLETimeOut"),
                ButtonCommand = Cancel
            };

            ShowAlert(viewModel);
            // Faults the shared TaskCompletionSource unless it has already completed, so a waiting
            // page sees the timeout exception.
            _secureConnectionTcs.TrySetException(ex);

            return true;
        }

        private bool Handle_ExchangeKeys(BleSecurityException ex)
        {
            CommandAlertViewModel viewModel = new CommandAlertViewModel
            {
                AnalyticsPageSection = "pairing",
                AnalyticsPageDetail = "bluetooth secure connect error",
                Heading = ReplicatedContentService.GetString("Alert_Header_KeyError"),
                Message = ReplicatedContentService.GetString("Alert_Body_KeyError"),
                ButtonText = ReplicatedContentService.GetString("Alert_Button_KeyError"),
                ButtonCommand = Cancel
            };

            ShowAlert(viewModel);
            // Faults the shared TaskCompletionSource with the security exception, unless it has
            // already completed.
            _secureConnectionTcs.TrySetException(ex);

            return true;
        }

        /// <summary>
        /// Cleans up only when the key exchange has not finished. It cancels a running exchange
        /// and, outside the physical-challenge flow, disconnects. The disconnect task is not
        /// awaited, so base.Dispose runs right away.
        /// </summary>
        public override void Dispose()
        {
            // If the key pairing has started and the unit is about to be dismounted, we need to disconnect the ble so
            // that the ble communication does not happen outside the scope of the device page model. Disconnecting 
            // the ble unit allows the ble connection to be re-enagaged.           
            if (!_isKeyExchangeComplete)
            {
                if (ExchangeKeys.IsExecuting)
                {
                    ExchangeKeys.Cancel();
                }

                // Disconnect the ble unit and unregister from the disconnected event. The `Disposed` method
                // within the SetupFlowService will re-register back to the disconnected event. 
                if (_flowType != ProvisioningFlowType.BluetoothPhysicalChallenge)
                {
                    _bleConnected.DisconnectAsync();
                }
            }

            base.Dispose();
        }
    }
}
