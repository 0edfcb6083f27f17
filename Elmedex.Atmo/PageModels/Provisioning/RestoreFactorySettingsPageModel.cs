/*
 * Runs a factory reset of the unit connected over Bluetooth as one step of the setup flow. The
 * Connect command acts only when the provisioning flow is a factory reset and no reset is already
 * running. It reads the firmware version to choose the Sky variant of the Bluetooth requests. When
 * the stored unit has a cloud id and its list entry is connected, it writes a proof token to the
 * device, unregisters the unit from the cloud with that token, then unsubscribes and unpairs it.
 * It then asks the device to reset, logs the elapsed time, disconnects, deletes the stored unit,
 * refreshes the unit list and returns to the drawer page.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Constants;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.PageModels.Global;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.Services.Things;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Networking.BLE;
using Elmedex.ConEx.Services.Persistence;
using Elmedex.ConEx.Services.Things;
using Xamarin.Forms;

namespace Elmedex.Atmo.PageModels.Provisioning
{
    public class RestoreFactorySettingsPageModel : SetupPageModel
    {
        #region Fields

        /// <summary>
        /// Backing field of the busy flag, which stops a second reset from starting while one is
        /// still running.
        /// </summary>
        private bool _isPerformingFactoryReset;

        #region Services

        private readonly IStoredAtmoUnitsService _storedUnitsService;
        private readonly IBleProvisioningService _bleProvisioningService;
        private readonly ICloudThingsService _cloudThingsService;
        private readonly IAtmoUnitListService _atmoUnitListService;

        #endregion

        #region Connected Things

        /// <summary>
        /// Taken once at construction from the unit view model; the reset and cancel paths both
        /// send their Bluetooth calls through this connection.
        /// </summary>
        private IBleConnectedAtmoUnit _bleConnectedAtmoUnit;

        #endregion

        #endregion

        #region Properties

        #region Commands

        public IAsyncCommand Cancel { get; private set; }
        public IAsyncCommand Connect { get; private set; }

        #endregion

        public bool IsPerformingFactoryReset
        {
            get => _isPerformingFactoryReset;
            set => SetProperty(ref _isPerformingFactoryReset, value, nameof(IsPerformingFactoryReset));
        }

        #endregion

        #region Analytics

        public override string AnalyticsSection => "restore factory settings";
        public override string AnalyticsDetail => "restore factory settings";

        #endregion

        public RestoreFactorySettingsPageModel(IBleProvisioningService bleProvisioningService,
            INavigator navigator,
            IAlertService alertService,
            IAnalyticsService analyticsService,
            IAsyncCommandFactory createCommand,
            IStoredAtmoUnitsService storedUnitsService,
            IProvisioningFlowService provisioningFlowService,
            ICloudThingsService cloudThingsService,
            IAtmoUnitListService atmoUnitListService,
            IAtmoUnitViewModel atmoUnitViewModel,
            IReplicatedContentService replicatedContentService,
            ISetupFlowService setupFlowService)
            : base(navigator, alertService, analyticsService, replicatedContentService, provisioningFlowService, setupFlowService, atmoUnitViewModel)
        {
            _cloudThingsService = cloudThingsService;

            //service
            _bleProvisioningService = bleProvisioningService;
            _storedUnitsService = storedUnitsService;
            _atmoUnitListService = atmoUnitListService;

            //command
            Cancel = createCommand(PerformCancel);
            Connect = createCommand(PerformConnect);
            // Exceptions thrown out of PerformConnect are passed to Connect_Handle, which clears
            // the busy flag so the reset can be tried again.
            Connect.Allow<Exception>(Connect_Handle);

            _bleConnectedAtmoUnit = atmoUnitViewModel.GetBleConnected<IBleConnectedAtmoUnit>();
        }

        private async Task PerformConnect(object parameter, CancellationToken cancellationToken)
        {
            var flowType = _provisioningService.GetProvisioningFlowState().CurrentProvisioningFlowType;
            // The flow type is read live from the provisioning state here, not from the value the
            // base class saved at construction; any other flow type makes the command do nothing.
            if (!flowType.Equals(ProvisioningFlowType.FactoryReset)) return;
            // A repeated tap while a reset is in progress returns at once.
            if (IsPerformingFactoryReset) return;
            {
                IsPerformingFactoryReset = true;
                var sw = Stopwatch.StartNew();
                // The "N" format gives 32 hex digits with no dashes, and the first 20 of them are
                // kept; the device and the cloud receive this same token.
                var uuid = Guid.NewGuid().ToString("N").Substring(0, 20);

                var firmwareVersion = await _bleConnectedAtmoUnit.GetFirmwareVersionAsync(cancellationToken);
                // Firmware newer than the named Sky version selects the Sky form of both the proof
                // token write and the reset request.
                var isSkyDevice = firmwareVersion > SkyFirmware.v1_1_7152;

                // Only units with a cloud id go through the cloud steps; units without one go
                // straight to the reset request.
                if (!string.IsNullOrEmpty(atmoUnit.StoredUnit.CloudId))
                {
                    var atmoUnitViewModel = _atmoUnitListService.Units.FirstOrDefault(x => x.StoredUnit.Id == atmoUnit.StoredUnit.Id);
                    // If no list entry matches the stored id, or the entry is not connected, the
                    // cloud steps are skipped but the device is still reset.
                    if (atmoUnitViewModel?.ConnectionState == ConnectionState.Connected)
                    {
                        var atmoUnitSerialNumber = atmoUnitViewModel.SerialNumber;

                        // The token is written to the device before the cloud unregister call that
                        // presents the same token.
                        await _bleProvisioningService.WriteProofTokenAsync(_bleConnectedAtmoUnit.BleDevice, uuid, cancellationToken, isSkyDevice);

                        if (isSkyDevice)
                        {
                            // On a false result the busy flag is cleared and an exception is
                            // thrown, so the device is never asked to reset and the command's
                            // exception handler runs.
                            if (!await _cloudThingsService.UnregisterThingAsync(atmoUnit.ThingType, atmoUnitSerialNumber, uuid, cancellationToken))
                            {
                                IsPerformingFactoryReset = false;
                                throw new Exception($"Unable to unregister unit");
                            }
                        }
                        else
                        {
                            if (!await _cloudThingsService.UnregisterThingAsync(atmoUnit.ThingType, atmoUnitSerialNumber, uuid, cancellationToken))
                            {
                                IsPerformingFactoryReset = false;
                                throw new Exception($"Unable to unregister unit");
                            }
                        }

                        // Errors from unsubscribing or unpairing are caught and discarded, so once
                        // unregistration has succeeded the reset goes ahead regardless.
                        try
                        {
                            await _atmoUnitListService.UnsubscribeCloudUnitFromNotifications(atmoUnit, cancellationToken);
                            await _cloudThingsService.UnpairAsync(atmoUnit.StoredUnit.CloudId);
                        }
                        catch (Exception)
                        {

                        }
                    }
                    atmoUnitViewModel = null;
                }

                // Comes after the cloud steps, so a failed unregistration exits before the device
                // is reset.
                await _bleProvisioningService.RequestFactoryReset(_bleConnectedAtmoUnit.BleDevice, cancellationToken, isSkyDevice);

                sw.Stop();
                // Time measured from just before the firmware read to after the reset request,
                // including any cloud calls.
                var elapsedMilliseconds = sw.ElapsedMilliseconds;
                _analyticsService.LogPerformanceMetric("factory reset", "factory reset", elapsedMilliseconds);//log performance metrics

                //Cleanup
                _bleConnectedAtmoUnit.Disconnected -= BleUnitDisconnected;
                // The Disconnected handler is detached first so that this deliberate disconnect
                // does not show the base class's unexpected-disconnection alert with its restart
                // button.
                await _bleConnectedAtmoUnit.DisconnectAsync();

                //remove the unit from the ble table
                _storedUnitsService.DeleteUnit(atmoUnit.StoredUnit);

                //unit list service
                await _atmoUnitListService.RefreshAsync(default(CancellationToken));

                // Navigation happens only after the stored unit has been deleted and the unit list
                // refreshed.
                await _navigator.PopToAsync<DrawerPageModel>();
            }
        }

        /// <summary>
        /// Leaves without resetting: the unit is disconnected and the setup modal is closed, with
        /// no cloud or reset calls.
        /// </summary>
        private async Task PerformCancel(object parameter, CancellationToken cancellationToken)
        {
            await _bleConnectedAtmoUnit.DisconnectAsync();
            await _navigator.PopModalAsync(true);
        }

        /// <summary>
        /// Clears the busy flag so Connect can run again, and returns false.
        /// </summary>
        private bool Connect_Handle(Exception ex)
        {
            IsPerformingFactoryReset = false;
            return false;
        }
    }
}
