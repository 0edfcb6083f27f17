/*
 * Keeps Units, the ordered collection of unit view models, in step with stored units, the cloud's
 * list and nearby Bluetooth devices. RefreshAsync merges stored units and then reconciled cloud
 * units into Units by serial number, then starts cloud connections, Bluetooth discovery and
 * notification subscriptions without awaiting them. Callers learn the outcome through
 * WaitForRefresh and WaitForCloudUnitConnection, which hand out shared TaskCompletionSources that
 * the refresh and connection paths complete. Bluetooth scans run one at a time behind a semaphore,
 * and starting a scan cancels the previous one. A drop in internet connectivity clears every
 * unit's cloud link, and updates from the unit store are copied onto matching view models.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Constants;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Exceptions;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.Domain.Notifications;
using Elmedex.Atmo.Services;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.Services.Things;
using Elmedex.Atmo.ViewModels;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Domain.ApiGateway;
using Elmedex.ConEx.Domain.Exceptions;
using Elmedex.ConEx.Domain.Models.Things;
using Elmedex.ConEx.Domain.Networking.BLE;
using Elmedex.ConEx.Services.Auth;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Notifications;
using Xamarin.Forms;

namespace Elmedex.Atmo.Services
{
    public class AtmoUnitListService : IAtmoUnitListService
    {
        /// <summary>
        /// Seconds each Bluetooth discovery pass listens for devices.
        /// </summary>
        private const int SCAN_DURATION_SECONDS = 10;
        /// <summary>
        /// Maximum number of discovery passes in one ConnectBleUnits run, so a run takes at most
        /// about two 10-second scans plus connection time.
        /// </summary>
        private const int BLE_RETRIES = 2;
        /// <summary>
        /// Time limit in seconds for each key exchange, authenticated or anonymous.
        /// </summary>
        private const int KEY_EXCHANGE_TIMEOUT_SECONDS = 15;

        public ObservableCollection<IAtmoUnitViewModel> Units { get; private set; } = new ObservableCollection<IAtmoUnitViewModel>();

        public bool NeedsRefreshed { get; set; }
        public bool IsProvisioning { get; set; }
        /// <summary>
        /// Last connectivity state seen; it starts true, so a first report of no connection counts
        /// as a change and clears the cloud links.
        /// </summary>
        private bool _isInternetConnected = true;
        /// <summary>
        /// Starts true so that WaitForRefresh waits, rather than answering at once, until the first
        /// RefreshAsync has finished.
        /// </summary>
        private bool _isRefreshing = true;
        /// <summary>
        /// One permit: a single Bluetooth discovery run scans and connects at a time, and a newer
        /// run waits until the older one releases in its finally block.
        /// </summary>
        private readonly SemaphoreSlim _discoverySemaphore = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Bluetooth links from provisioning that no view model holds yet; RefreshAsync hands a
        /// link to the unit whose stored BluetoothId matches it, and a link leaves the list when it
        /// disconnects.
        /// </summary>
        private readonly IList<IBleConnectedAtmoUnit> _provisionedBleUnits = new List<IBleConnectedAtmoUnit>();
        private readonly Dictionary<string, CancellationTokenSource> _cloudUnitReconnectTokens = new Dictionary<string, CancellationTokenSource>();
        /// <summary>
        /// One shared completion per cloud thing id for WaitForCloudUnitConnection callers; guarded
        /// by locking the dictionary itself, and removed once a result is set.
        /// </summary>
        private readonly Dictionary<string, TaskCompletionSource<bool>> _cloudUnitConnectionTasks = new Dictionary<string, TaskCompletionSource<bool>>();

        private readonly IBluetoothAtmoUnitsService _bluetoothAtmoUnitsService;
        private readonly IStoredAtmoUnitsService _storedAtmoUnitsService;
        private readonly ICloudAtmoUnitsService _atmoCloudThingsService;
        private readonly IAtmoUnitShadowServiceManager _shadowServiceManager;
        private readonly IDeviceHelper _deviceHelper;
        private readonly IAuthService _authService;
        private readonly Func<AtmoUnit, ISkyUnitViewModel> _createSkyUnitViewModel;
        private readonly Func<AtmoUnit, IMiniUnitViewModel> _createMiniUnitViewModel;
        private readonly IThingNotificationTypeManager<SkyNotificationType> _skyNotificationTypeManager;
        private readonly IThingNotificationTypeManager<MiniNotificationType> _miniNotificationTypeManager;

        /// <summary>
        /// Cloud list from the latest fetch, which ConnectCloudUnits uses to find each unit's
        /// discovered counterpart; null until the first fetch.
        /// </summary>
        private IEnumerable<ICloudDiscoveredAtmoUnit> _cloudDiscoveredUnits = null;
        /// <summary>
        /// Token source of the Bluetooth scan started last; each new run cancels and replaces it.
        /// </summary>
        private CancellationTokenSource _bleDiscoveryTcs;
        /// <summary>
        /// Completion shared by every WaitForRefresh caller during one refresh; set back to null
        /// once it is completed or failed, so the next wait creates a new one.
        /// </summary>
        private TaskCompletionSource<bool> _refreshTcs;

        public AtmoUnitListService(IBluetoothAtmoUnitsService atmoBluetoothThingsService,
                                   IStoredAtmoUnitsService atmoStoredThingsService,
                                   ICloudAtmoUnitsService atmoCloudThingsService,
                                   IAtmoUnitShadowServiceManager shadowServiceManager,
                                   IDeviceHelper deviceHelper,
                                   IAuthService authService,
                                   Func<AtmoUnit, ISkyUnitViewModel> createSkyUnitViewModel,
                                   Func<AtmoUnit, IMiniUnitViewModel> createMiniUnitViewModel,
                                   IThingNotificationTypeManager<SkyNotificationType> skyNotificationTypeManager,
                                   IThingNotificationTypeManager<MiniNotificationType> miniNotificationTypeManager)
        {
            _bluetoothAtmoUnitsService = atmoBluetoothThingsService;
            _storedAtmoUnitsService = atmoStoredThingsService;
            _atmoCloudThingsService = atmoCloudThingsService;
            _authService = authService;
            _createSkyUnitViewModel = createSkyUnitViewModel;
            _createMiniUnitViewModel = createMiniUnitViewModel;
            _skyNotificationTypeManager = skyNotificationTypeManager;
            _miniNotificationTypeManager = miniNotificationTypeManager;
            _shadowServiceManager = shadowServiceManager;

            _deviceHelper = deviceHelper;

            // Connectivity changes and store updates reach this service through these two
            // handlers.
            _deviceHelper.InternetConnectivityChanged += DeviceHelper_InternetConnectivityChanged;
            _storedAtmoUnitsService.UnitUpdated += UnitUpdated;
        }

        public async Task RefreshAsync(CancellationToken clt = default)
        {
            _isRefreshing = true;
            // Cancelling the token runs OnRefreshFailed at once, failing waiters with
            // TaskCanceledException and resetting unit states; the steps below stop only where
            // they observe the token themselves.
            clt.Register(() =>
            {
                this.OnRefreshFailed(new TaskCanceledException());
            });

            try
            {
                // Stored units are merged first, so known units are listed before any network
                // call; a stored serial that CreateUnitViewModel rejects throws here and fails the
                // refresh.
                RetrieveStoredUnits();

                foreach (var unit in Units)
                {
                    unit.IsLoading = true;

                    var bleConnected = _provisionedBleUnits
                        .FirstOrDefault(x => x.BleDevice.Id == unit.StoredUnit.BluetoothId);

                    // A provisioning link moves to the unit whose stored BluetoothId equals its
                    // device id and leaves the pending list, so it is not matched twice.
                    if (bleConnected != null)
                    {
                        unit.SetBleConnected(bleConnected);
                        _provisionedBleUnits.Remove(bleConnected);
                    }
                }

                // Old cloud links and shadows are dropped before the new cloud list is fetched, so
                // no unit keeps a link from the previous list.
                ClearCloudConnectedUnits();

                var t = RetrieveCloudUnitsAsync(clt);
                var u = _authService.RetrieveStsCredentialsAsync(clt);
                // The cloud list and the STS credentials are fetched together; if either throws,
                // the awaited WhenAll rethrows and the catch blocks below handle it.
                await Task.WhenAll(t, u);

                // Not awaited: RefreshAsync returns while cloud units are still connecting, and
                // callers that need a link use WaitForCloudUnitConnection.
                _ = Task.Run(async () => await ConnectCloudUnits(clt));

                TryStartBleDiscovery();

                // Also not awaited, so a failing subscription does not fail the refresh.
                _ = Task.Run(async () => await SubscribeAllCloudUnitsToNotifications(clt));

                foreach (var unit in Units)
                {
                    unit.IsLoading = false;
                }
                // Waiters get true when at least one unit is listed and false for an empty list;
                // the field is cleared so that later waits start a new completion.
                _refreshTcs?.TrySetResult(Units?.Count > 0);
                _refreshTcs = null;
            }
            catch (ApiGatewayException e)
            {
                this.OnRefreshFailed(e);
                // API gateway failures reach the caller as PlatformUnavailableException, with the
                // original exception kept as the inner exception.
                throw new PlatformUnavailableException("API unavailable", e);
            }
            catch (Exception e)
            {
                this.OnRefreshFailed(e);
                throw e;
            }
            finally
            {
                // Cleared on success and on failure alike, which lets WaitForRefresh answer at
                // once when units exist.
                _isRefreshing = false;
            }
        }

        /// <summary>
        /// Fails pending waiters with the given exception and stops every loading indicator. Cloud
        /// units that are not connected are marked Disconnected, and if any Bluetooth unit is
        /// unconnected, one discovery run for those units starts after the loop.
        /// </summary>
        private void OnRefreshFailed(Exception ex)
        {
            _refreshTcs?.TrySetException(ex);
            _refreshTcs = null;
            var scanBle = false;

            foreach (var unit in Units)
            {
                unit.IsLoading = false;

                if (unit.ConnectionType == ConnectionType.Cloud && unit.ConnectionState != ConnectionState.Connected)
                {
                    unit.ConnectionState = ConnectionState.Disconnected;
                }
                else if (unit.ConnectionType == ConnectionType.Bluetooth && unit.ConnectionState != ConnectionState.Connected)
                {
                    scanBle = true;
                }
            }

            if (scanBle)
            {
                TryStartBleDiscovery();
            }
        }

        /// <summary>
        /// Makes Units hold exactly the serial numbers in toMerge while keeping the existing view
        /// model objects, so their live connections survive. Matching units take the incoming name,
        /// location and CloudId, units missing from toMerge are removed, new units are placed by
        /// ListIndex, and every ListIndex is then renumbered to its position.
        /// </summary>
        private void Merge(IEnumerable<IAtmoUnitViewModel> toMerge)
        {
            bool UnitAlreadyExists(IAtmoUnitViewModel x) => Units.Any(y => y.SerialNumber == x.SerialNumber);
            var insertEnd = toMerge.Where(UnitAlreadyExists).ToList();
            var appendEnd = toMerge.Where(x => Units.All(y => y.SerialNumber != x.SerialNumber)).ToList();
            var remove = Units.Where(x => !toMerge.Any(y => y.SerialNumber == x.SerialNumber)).ToList();

            //remove old units
            foreach (var unit in remove)
            {
                Units.Remove(unit);
            }

            //set new properties for units
            foreach (var unit in insertEnd)
            {
                // Single throws if two listed units share this serial number.
                var storedUnit = Units.Single(x => x.SerialNumber == unit.SerialNumber);

                //merge properties
                if (storedUnit.Name != unit.Name ||
                    storedUnit.Location != unit.Location)
                {
                    storedUnit.StoredUnit.Name = unit.Name;
                    storedUnit.StoredUnit.Location = unit.Location;
                }

                // CloudId is copied on every merge, so an incoming unit without a CloudId clears
                // it here too.
                storedUnit.StoredUnit.CloudId = unit.StoredUnit.CloudId;
            }

            //append new units to end
            foreach (var unit in appendEnd)
            {
                //append units with no order
                if (unit.ListIndex < 0)
                {
                    Units.Add(unit);
                    continue;
                }

                //insert units with an order
                var higherOrderUnit = Units.OrderBy(x => x.ListIndex).FirstOrDefault(x => x.ListIndex >= unit.ListIndex);
                if (higherOrderUnit == null)
                {
                    Units.Add(unit);
                }
                else
                {
                    Units.Insert(Units.IndexOf(higherOrderUnit), unit);
                }
            }

            //ensure order
            for (var i = 0; i < Units.Count; i++)
            {
                // Renumbers ListIndex to 0 through Count - 1 in list order; the A, D, B, C example
                // ends with indices 0, 1, 2, 3.
                Units[i].StoredUnit.ListIndex = i;
            }
        }

        /// <summary>
        /// Chooses the view model type from the four characters at index 10 of the serial number,
        /// looked up in the Sky and Mini part number lists. A null or empty serial, a serial
        /// shorter than 14 characters, or an unknown part code throws; 14 characters is the minimum
        /// that Substring(10, 4) needs.
        /// </summary>
        private IAtmoUnitViewModel CreateUnitViewModel(AtmoUnit unit)
        {
            if (string.IsNullOrEmpty(unit.SerialNumber) || unit.SerialNumber.Length < 14)
            {
                throw new Exception("todo: what if the serial number is too short?");
            }
            var deviceAbbr = unit.SerialNumber.Substring(SCAN_DURATION_SECONDS, 4);
            if (PartNumbers.Sky.Contains(deviceAbbr)) //sky
            {
                return _createSkyUnitViewModel(unit);
            }
            else if (PartNumbers.Mini.Contains(deviceAbbr))// mini
            {
                return _createMiniUnitViewModel(unit);
            }
            else
            {
                throw new Exception("todo: what if the hardware version doesn't match?");
            }
        }

        private void RetrieveStoredUnits()
        {
            var savedUnits = _storedAtmoUnitsService.RetrieveStoredUnits();
            Merge(savedUnits.Select(x => CreateUnitViewModel(x)));
        }

        /// <summary>
        /// Fetches the cloud's units, keeps them for ConnectCloudUnits, and merges the units that
        /// Reconcile returns; Merge then drops any listed unit absent from that result.
        /// </summary>
        private async Task RetrieveCloudUnitsAsync(CancellationToken clt)
        {
            _cloudDiscoveredUnits = await _atmoCloudThingsService.GetAtmoUnitsAsync(clt);
            var unitsWithUpdatedNames = _storedAtmoUnitsService.Reconcile(_cloudDiscoveredUnits);
            Merge(unitsWithUpdatedNames.Select(x => CreateUnitViewModel(x)));
        }

        private void DeviceHelper_InternetConnectivityChanged(object sender, EventArgs e)
        {
            var deviceIsConnected = _deviceHelper.IsInternetConnected();

            // The left side reads the old value before the assignment stores the new one, so the
            // test is true only on a change: an old true and a new false give true != false, and
            // cloud links are cleared.
            if (_isInternetConnected != (_isInternetConnected = deviceIsConnected))
            {
                // Regaining the connection does nothing here.
                if (!_isInternetConnected)
                {
                    ClearCloudConnectedUnits();
                }
            }
        }

        /// <summary>
        /// Answers true at once only when no refresh is running and units exist. Otherwise it joins
        /// the shared completion, creating one if none is pending; the next RefreshAsync completes
        /// it with whether units exist or fails it with its exception. An empty list with no
        /// refresh running therefore waits for a later refresh.
        /// </summary>
        public async Task<bool> WaitForRefresh(CancellationToken cancellationToken)
        {
            if (!_isRefreshing)
            {
                if (this.Units?.Count > 0)
                {
                    return true;
                }
            }

            var refreshTcs = _refreshTcs;
            if (refreshTcs == null)
            {
                refreshTcs = _refreshTcs = new TaskCompletionSource<bool>();
            }

            // The token cancels the shared completion, so other callers waiting on the same
            // refresh are cancelled as well.
            cancellationToken.Register(() =>
            {
                refreshTcs.TrySetCanceled();
            });

            return await refreshTcs.Task;
        }

        /// <summary>
        /// Returns false for an empty id, an id that no unit carries, or a unit whose connection
        /// type is not Cloud, and returns true if the unit is already connected. Otherwise it waits
        /// on the completion for that id, which ConnectCloudUnit or the failure path of
        /// ConnectCloudUnits resolves.
        /// </summary>
        public async Task<bool> WaitForCloudUnitConnection(string thingId, CancellationToken cancellationToken)
        {
            if (string.IsNullOrEmpty(thingId))
            {
                return false;
            }

            var unit = this.Units?.FirstOrDefault(x => x.StoredUnit.CloudId == thingId);

            if (unit?.ConnectionType != ConnectionType.Cloud)
            {
                return false;
            }

            if (unit.ConnectionState == ConnectionState.Connected)
            {
                return true;
            }

            TaskCompletionSource<bool> tcs;

            // The lock makes concurrent waiters for one id share a single completion instead of
            // replacing each other's.
            lock (_cloudUnitConnectionTasks)
            {
                if (!_cloudUnitConnectionTasks.TryGetValue(thingId, out tcs))
                {
                    tcs = new TaskCompletionSource<bool>();
                    _cloudUnitConnectionTasks[thingId] = tcs;
                }
            }

            // Cancellation ends the shared completion for every waiter on this id.
            cancellationToken.Register(() =>
            {
                tcs.TrySetCanceled();
            });

            return await tcs.Task;
        }

        /// <summary>
        /// Connects each cloud-type unit that has a CloudId, one after another, using the list kept
        /// from the last cloud fetch. Without internet, or with a missing or empty list, those
        /// units are set to no cloud link instead.
        /// </summary>
        private async Task ConnectCloudUnits(CancellationToken cancellationToken)
        {
            try
            {
                // A lazy query: Any and each foreach run it again against the current Units and
                // their connection types.
                var units = Units
                    .Where(x => x.ConnectionType == ConnectionType.Cloud
                        && !string.IsNullOrEmpty(x.StoredUnit.CloudId));

                if (units.Any())
                {
                    if (_deviceHelper.IsInternetConnected() && _cloudDiscoveredUnits != null && _cloudDiscoveredUnits.Any())
                    {
                        foreach (var unit in units)
                        {
                            // All targets show Connecting first, because the connections below run
                            // one at a time.
                            unit.ConnectionState = ConnectionState.Connecting;
                        }

                        foreach (var unit in units)
                        {
                            // Once cancellation is requested, the remaining units are set to no
                            // link instead of being connected.
                            if (cancellationToken.IsCancellationRequested)
                            {
                                unit.SetCloudConnected(null);
                                continue;
                            }

                            var discoveredUnit = _cloudDiscoveredUnits
                                .FirstOrDefault(x => x.ThingId == unit.StoredUnit.CloudId);

                            // A unit whose CloudId is not in the cloud list is skipped here.
                            if (discoveredUnit != null)
                            {
                                await ConnectCloudUnit(unit, discoveredUnit, cancellationToken);
                            }
                        }
                    }
                    else
                    {
                        foreach (var unit in units)
                        {
                            unit.SetCloudConnected(null);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // ConnectCloudUnit catches its own failures, so this handles errors from the loop
                // itself; units still Connecting lose their link and their waiters get false.
                foreach (var unit in Units.Where(x => x.ConnectionType == ConnectionType.Cloud && x.ConnectionState == ConnectionState.Connecting).ToList())
                {
                    unit.SetCloudConnected(null);
                    SetCloudUnitConnectionTaskResult(unit.StoredUnit.CloudId, false);
                }
            }
        }

        /// <summary>
        /// Resolves and removes the completion for this id, so a later wait starts a fresh one;
        /// with no waiters it does nothing.
        /// </summary>
        private void SetCloudUnitConnectionTaskResult(string thingId, bool result)
        {
            lock (_cloudUnitConnectionTasks)
            {
                if (_cloudUnitConnectionTasks.TryGetValue(thingId, out var tcs))
                {
                    tcs.TrySetResult(result);
                    _cloudUnitConnectionTasks.Remove(thingId);
                }
            }
        }

        /// <summary>
        /// Drops the unit's old cloud link, connects the discovered unit, sets the new link and
        /// resolves waiters with true. Any failure leaves the unit with no link, resolves waiters
        /// with false and is not rethrown.
        /// </summary>
        private async Task ConnectCloudUnit(IAtmoUnitViewModel unit, ICloudDiscoveredAtmoUnit cloudDiscoveredUnit, CancellationToken cancellationToken)
        {
            try
            {
                unit.SetCloudConnected(null);
                unit.ConnectionState = ConnectionState.Connecting;
                var cloudConnectedUnit = await cloudDiscoveredUnit.ConnectAsync(cancellationToken);
                unit.SetCloudConnected(cloudConnectedUnit);
                SetCloudUnitConnectionTaskResult(unit.StoredUnit.CloudId, true);
            }
            catch (Exception e)
            {
                unit.SetCloudConnected(null);
                SetCloudUnitConnectionTaskResult(unit.StoredUnit.CloudId, false);
            }
        }

        /// <summary>
        /// Resets the shadow services, clears the HasRetriedWifi mark that ReconnectCloudUnit sets,
        /// drops each unit's cloud link and cancels any reconnect token sources.
        /// </summary>
        private void ClearCloudConnectedUnits()
        {
            _shadowServiceManager.Reset();

            foreach (var unit in Units)
            {
                unit.HasRetriedWifi = false;
                unit.SetCloudConnected(null);
            }

            foreach (var tokenSource in _cloudUnitReconnectTokens.Values)
            {
                tokenSource?.Cancel();
            }
        }

        /// <summary>
        /// Needs a unit with a CloudId and an internet connection; otherwise it only clears the
        /// unit's cloud link, and a null unit does nothing. It marks HasRetriedWifi, shows
        /// Searching, fetches a fresh cloud list that replaces the stored one, and reconnects if
        /// the unit's id is in that list.
        /// </summary>
        public async Task ReconnectCloudUnit(IAtmoUnitViewModel unit, CancellationToken cancellationToken)
        {
            if (!string.IsNullOrEmpty(unit?.StoredUnit.CloudId) && _deviceHelper.IsInternetConnected())
            {
                unit.HasRetriedWifi = true;

                try
                {
                    unit.ConnectionState = ConnectionState.Searching;
                    _cloudDiscoveredUnits = await _atmoCloudThingsService.GetAtmoUnitsAsync(cancellationToken);
                    var cloudDiscoveredUnit = _cloudDiscoveredUnits?.FirstOrDefault(x => x.ThingId == unit.StoredUnit.CloudId);
                    if (cloudDiscoveredUnit != null)
                    {
                        // The unit's existing shadow service is closed before it connects again.
                        _shadowServiceManager.CloseShadowService(cloudDiscoveredUnit);
                        await ConnectCloudUnit(unit, cloudDiscoveredUnit, cancellationToken);
                        return;
                    }
                    else
                    {
                        unit.SetCloudConnected(null);
                    }
                }
                catch (Exception)
                {
                    unit.SetCloudConnected(null);
                }
            }
            else
            {
                unit?.SetCloudConnected(null);
            }
        }

        /// <summary>
        /// Copies the name, location and BluetoothId from a store update onto the listed unit with
        /// the same serial; this is skipped when the view model already holds that same object,
        /// since it then has the changes.
        /// </summary>
        private void UnitUpdated(object sender, AtmoUnit unit)
        {
            var unitModel = Units.FirstOrDefault(x => x.StoredUnit.SerialNumber == unit.SerialNumber);
            if (unitModel != null &&
                unitModel.StoredUnit != unit)
            {
                unitModel.StoredUnit.Name = unit.Name;
                unitModel.StoredUnit.Location = unit.Location;
                unitModel.StoredUnit.BluetoothId = unit.BluetoothId;
            }
        }

        /// <summary>
        /// Calls EnsureChattyMode on each unit that currently has a cloud link; units without one
        /// are skipped.
        /// </summary>
        public void EnsureCloudUnitsConnected()
        {
            var cloudConnectedAtmoUnits = Units
                .Select(x => x.GetCloudConnected<ICloudConnectedAtmoUnit>())
                .Where(x => x != null);

            foreach (var cloudUnit in cloudConnectedAtmoUnits)
            {
                (cloudUnit as ICloudConnectedAtmoUnit).EnsureChattyMode();
            }
        }

        /// <summary>
        /// Does nothing while provisioning; otherwise it scans for every Bluetooth-type unit that
        /// has no link yet, and ConnectBleUnits ignores an empty list.
        /// </summary>
        public void TryStartBleDiscovery()
        {
            if (this.IsProvisioning)
            {
                return;
            }

            //connect all bluetooth units
            var list = Units.Where(x => x.GetBleConnected<IBleConnectedAtmoUnit>() == null && x.ConnectionType == ConnectionType.Bluetooth).ToList();

            ConnectBleUnits(list);
        }

        /// <summary>
        /// Stops the current scan through its token source; the running pass ends when discovery or
        /// a key exchange observes the token, and its finally block then marks unlinked units
        /// Disconnected.
        /// </summary>
        public void CancelBleDiscovery()
        {
            _bleDiscoveryTcs?.Cancel();

            _bleDiscoveryTcs = null;
        }

        private void ConnectBleUnits(List<IAtmoUnitViewModel> unitModels)
        {
            // An empty list returns before the running scan is cancelled, so that scan keeps
            // going.
            if (unitModels == null || unitModels.Count == 0)
            {
                return;
            }

            _bleDiscoveryTcs?.Cancel();

            // The local copy keeps this run tied to its own token even after a newer run replaces
            // the field.
            var taskCts = _bleDiscoveryTcs = new CancellationTokenSource();

            // Not awaited: the method returns at once and the scan runs in the background.
            Task.Factory.StartNew(async () =>
            {
                try
                {
                    // Waits until the cancelled previous run has left its finally block and
                    // released the semaphore.
                    await _discoverySemaphore.WaitAsync();

                    foreach (var unitModel in unitModels)
                    {
                        unitModel.ConnectionState = ConnectionState.Searching;
                    }

                    var retryCount = 0;
                    var numConnectedUnits = 0;

                    // Runs at most BLE_RETRIES passes of SCAN_DURATION_SECONDS each, stopping
                    // early on cancellation or once every target is linked; numConnectedUnits
                    // counts across passes.
                    while (taskCts.IsCancellationRequested == false
                        && retryCount < BLE_RETRIES)
                    {
                        foreach (var thing in (await _bluetoothAtmoUnitsService.DiscoverNearbyThingsAsync(taskCts.Token, TimeSpan.FromSeconds(SCAN_DURATION_SECONDS))))
                        {
                            // A stored BluetoothId decides on its own: when it is set, only an
                            // equal device id matches. Without one, the serial number may match
                            // the device name, the advertised local name, or the serial in the
                            // manufacturer data.
                            Func<IAtmoUnitViewModel, IDiscoveredBluetoothThing, bool> isUnitMatch =
                                (unitModel, discoveredThing) =>
                                {
                                    if (unitModel.StoredUnit.BluetoothId != null)
                                    {
                                        return (unitModel.StoredUnit.BluetoothId == discoveredThing.BleDevice.Id);
                                    }
                                    if (unitModel.StoredUnit.SerialNumber == discoveredThing.BleDevice.Name)
                                    {
                                        return true;
                                    }
                                    if (unitModel.StoredUnit.SerialNumber == discoveredThing.BleDevice.AdvertisementData?.LocalName)
                                    {
                                        return true;
                                    }
                                    if (_bluetoothAtmoUnitsService.TryGetManufacturerData(discoveredThing.BleDevice.AdvertisementData, out var manufacturerData)
                                        && unitModel.StoredUnit.SerialNumber == manufacturerData.SerialNumber.ToString())
                                    {
                                        return true;
                                    }
                                    return false;
                                };

                            IAtmoUnitViewModel matchingUnit = unitModels.FirstOrDefault(unit => isUnitMatch(unit, thing));

                            // Units already linked in an earlier pass or by another discovered
                            // device are skipped.
                            if (matchingUnit != null
                                 && matchingUnit.GetBleConnected<IBleConnectedAtmoUnit>() == null)
                            {
                                IBleConnectedAtmoUnit bleConnectedUnit = null;

                                try
                                {
                                    matchingUnit.ConnectionState = ConnectionState.Connecting;

                                    // connect
                                    bleConnectedUnit = await _bluetoothAtmoUnitsService.ConnectAsync(thing);

                                    if (bleConnectedUnit != null)
                                    {
                                        // Authenticated exchange comes first when supported:
                                        // success sets authSupported to false and skips the
                                        // anonymous exchange, while failure leaves it true and
                                        // runs the anonymous exchange. A unit that reports no
                                        // support gets neither exchange.
                                        var authSupported = await bleConnectedUnit.IsAuthenticationSupported(taskCts.Token);
                                        if (authSupported)
                                        {
                                            // if there is a wifi credential for the cloud record, then authenticate
                                            authSupported = !await bleConnectedUnit.TryPerformAuthenticatedKeyExchangeAsync(taskCts.Token, TimeSpan.FromSeconds(KEY_EXCHANGE_TIMEOUT_SECONDS));
                                        }
                                        if (authSupported)
                                        {
                                            // otherwise do not
                                            await bleConnectedUnit.PerformAnonymousKeyExchangeAsync(taskCts.Token, TimeSpan.FromSeconds(KEY_EXCHANGE_TIMEOUT_SECONDS));
                                        }

                                        //if we've connected, set up the view model and check units off the list
                                        matchingUnit.SetBleConnected(bleConnectedUnit);

                                        // This breaks only the loop over discovered devices; the
                                        // check after that loop ends the pass loop as well.
                                        if (++numConnectedUnits == unitModels.Count)
                                        {
                                            //if we have connected all units, leave the scan without waiting the entire duration
                                            break;
                                        }
                                    }
                                }
                                catch (Exception e)
                                {
                                    // A failed connection or exchange disconnects the partial link
                                    // and returns the unit to Searching, so a later device in this
                                    // pass, or the next pass, can try it again.
                                    if (bleConnectedUnit != null)
                                    {
                                        await bleConnectedUnit.DisconnectAsync();
                                    }
                                    matchingUnit.ConnectionState = ConnectionState.Searching;
                                }
                                bleConnectedUnit = null;
                            }
                        }

                        if (numConnectedUnits == unitModels.Count)
                        {
                            break;
                        }

                        ++retryCount;
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    // Exceptions from the run, cancellation included, are swallowed above; here
                    // any unit the run could not link is marked Disconnected, and the permit is
                    // released for the next run.
                    foreach (var unitModel in unitModels)
                    {
                        if (unitModel.GetBleConnected<IBleConnectedAtmoUnit>() == null)
                        {
                            unitModel.ConnectionState = ConnectionState.Disconnected;
                        }
                    }
                    _discoverySemaphore.Release();
                }
            });
        }

        /// <summary>
        /// Adds a provisioning link unless a link to the same device id is already known, and
        /// removes it from the list again when it disconnects.
        /// </summary>
        public void AddProvisionedBleUnit(IBleConnectedAtmoUnit unit)
        {
            if (GetBleConnectedUnits().Any(x => x.BleDevice.Id == unit.BleDevice.Id) == false)
            {
                EventHandler disconnectedHandler = null;

                // The handler unsubscribes itself, which is why the variable is declared before
                // the lambda that uses it.
                disconnectedHandler = (sender, e) =>
                {
                    unit.Disconnected -= disconnectedHandler;
                    _provisionedBleUnits.Remove(unit);
                };

                unit.Disconnected += disconnectedHandler;

                _provisionedBleUnits.Add(unit);
            }
        }

        /// <summary>
        /// Snapshot of the links held by view models plus the pending provisioning links; Union
        /// drops entries that appear in both.
        /// </summary>
        public IEnumerable<IBleConnectedAtmoUnit> GetBleConnectedUnits()
        {
            return Units
                .Select(unit => unit.GetBleConnected<IBleConnectedAtmoUnit>())
                .Where((bleConnected) => bleConnected != null)
                .Union(_provisionedBleUnits)
                .ToList();
        }

        /// <summary>
        /// Disconnects one link at a time from the snapshot, so removals made by the Disconnected
        /// handlers do not change the loop; the pending list is cleared afterwards.
        /// </summary>
        public async Task DisconnectBleUnitsAsync()
        {
            var bleUnits = GetBleConnectedUnits();
            foreach (var bleUnit in bleUnits)
            {
                await bleUnit.DisconnectAsync();
            }
            _provisionedBleUnits.Clear();
        }

        /// <summary>
        /// Starts one subscription per unit with a CloudId, all running together; the returned task
        /// faults if any of them fails.
        /// </summary>
        public Task SubscribeAllCloudUnitsToNotifications(CancellationToken cancellationToken = default(CancellationToken))
        {
            var tasks = new List<Task>();
            foreach (var unit in Units)
            {
                if (!string.IsNullOrEmpty(unit.StoredUnit.CloudId))
                {
                    tasks.Add(SubscribeCloudUnitToNotifications(unit, cancellationToken));
                }
            }
            return Task.WhenAll(tasks);
        }

        /// <summary>
        /// Subscribes Sky and Mini units to their default notifications through the matching
        /// manager; units of any other type, or units without a CloudId, are left alone.
        /// </summary>
        public async Task SubscribeCloudUnitToNotifications(IAtmoUnitViewModel unit, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (!string.IsNullOrEmpty(unit.StoredUnit.CloudId))
            {
                if (unit.UnitType == AtmoUnitType.Sky)
                {
                    await _skyNotificationTypeManager.SubscribeToDefaultNotificationsAsync(unit.StoredUnit.CloudId, cancellationToken);
                }
                if (unit.UnitType == AtmoUnitType.Mini)
                {
                    await _miniNotificationTypeManager.SubscribeToDefaultNotificationsAsync(unit.StoredUnit.CloudId, cancellationToken);
                }
            }
        }

        /// <summary>
        /// Counterpart of SubscribeAllCloudUnitsToNotifications: one unsubscribe per unit with a
        /// CloudId, all run together.
        /// </summary>
        public Task UnsubscribeAllCloudUnitsFromNotifications(CancellationToken cancellationToken = default(CancellationToken))
        {
            var tasks = new List<Task>();
            foreach (var unit in Units)
            {
                if (!string.IsNullOrEmpty(unit.StoredUnit.CloudId))
                {
                    tasks.Add(UnsubscribeCloudUnitFromNotifications(unit, cancellationToken));
                }
            }
            return Task.WhenAll(tasks);
        }

        /// <summary>
        /// Removes every notification subscription of a Sky or Mini unit through its manager; other
        /// unit types do nothing.
        /// </summary>
        public async Task UnsubscribeCloudUnitFromNotifications(IAtmoUnitViewModel unit, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (!string.IsNullOrEmpty(unit.StoredUnit.CloudId))
            {
                if (unit.UnitType == AtmoUnitType.Sky)
                {
                    await _skyNotificationTypeManager.UnsubscribeFromAllNotificationsAsync(unit.StoredUnit.CloudId, cancellationToken);
                }
                if (unit.UnitType == AtmoUnitType.Mini)
                {
                    await _miniNotificationTypeManager.UnsubscribeFromAllNotificationsAsync(unit.StoredUnit.CloudId, cancellationToken);
                }
            }
        }
    }
}
