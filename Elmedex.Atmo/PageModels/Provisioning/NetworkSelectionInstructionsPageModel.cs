/*
 * Runs the setup step that follows Bluetooth pairing: it sends the phone's location and UTC offset
 * to the BLE-connected unit, reads the unit's firmware version and network status, and then lets
 * the user pick a network, skip network selection, or confirm a Bluetooth-only setup. Each time
 * the page appears, it starts Initialize and RetrieveNetworkStatus without awaiting them, and it
 * cancels both when the page disappears. Initialize runs its work once, guarded by a semaphore and
 * a flag, and starts the geo-location, UTC-offset and firmware commands in parallel. The next page
 * is built through an injected factory and pushed onto the setup flow, except the Bluetooth-only
 * choice, which is shown as a modal whose confirm or cancel events complete a
 * TaskCompletionSource.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Constants;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.Services.Networking.BLE;
using Elmedex.Atmo.Services.Things;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Domain.Models.Things;
using Elmedex.ConEx.Domain.Provisioning.Models;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Networking.BLE;
using Elmedex.ConEx.Services.Permissions;
using Elmedex.ConEx.Services.Persistence;
using Xamarin.Forms;

namespace Elmedex.Atmo.PageModels.Provisioning
{
    /// <summary>
    /// The outcome properties IsNetworkConnected and IsBluetoothOnlySupported are filled in
    /// asynchronously after the page appears, so they read false until their commands finish.
    /// </summary>
    public class NetworkSelectionInstructionsPageModel : SetupPageModel
    {
        private bool _isBluetoothOnlySupported;
        private bool _isNetworkConnected;
        /// <summary>
        /// Backs IsMockIndia and is set once, from the constructor, by GetCulture.
        /// </summary>
        private bool _isIndia;
        private readonly IStoredAtmoUnitsService _storedUnitsService;
        private readonly IBleProvisioningService _bleProvisioningService;
        private readonly IBleStateService _bleStateService;
        private readonly ILocationPermissionsService _locationPermissionsService;
        private readonly IAtmoUnitListService _unitListService;

        private readonly Func<ISetupFlowService, IAtmoUnitViewModel, NetworkSelectionPageModel>
            _networkSelectionPageModelFactory;

        private readonly Func<ISetupFlowService, IAtmoUnitViewModel, NetworkConnectingPageModel>
            _networkConnectingPageModelFactory;

        private readonly Func<ISetupFlowService, IAtmoUnitViewModel, CustomizationPageModel>
            _customizationPageModelFactory;

        /// <summary>
        /// This factory takes a function that builds the inner page from the container's own flow
        /// service, which lets Perform_ConfirmBluetoothOnly capture the inner page model it
        /// creates.
        /// </summary>
        private readonly
            Func<Func<ISetupFlowService, BluetoothOnlyPageModel>,
                SetupContainerPageModel<BluetoothOnlyPageModel>> _bluetoothOnlyContainerPageModelFactory;

        private readonly Func<ISetupFlowService, IAtmoUnitViewModel, BluetoothOnlyPageModel> _bluetoothOnlyPageModelFactory;
        /// <summary>
        /// This flag becomes true only after all three initialization commands finish; if the
        /// combined wait throws, it stays false and the next appearance repeats the work.
        /// </summary>
        private bool _initialized;

        public override string AnalyticsSection => "pairing";
        public override string AnalyticsDetail => "network selection instructions";

        public bool IsBluetoothOnlySupported
        {
            get => _isBluetoothOnlySupported;
            set => SetProperty(ref _isBluetoothOnlySupported, value);
        }

        public bool IsNetworkConnected
        {
            get => _isNetworkConnected;
            set => SetProperty(ref _isNetworkConnected, value);
        }

        public bool IsMockIndia
        {
            get => _isIndia;
            set => SetProperty(ref _isIndia, value);
        }

        public IAsyncCommand ShowNetworks { get; private set; }
        public IAsyncCommand SkipNetworkSelection { get; private set; }
        public IAsyncCommand ConfirmBluetoothOnly { get; private set; }
        public IAsyncCommand RetrieveNetworkStatus { get; private set; }
        public IAsyncCommand RetrieveFirmwareVersion { get; private set; }
        public IAsyncCommand SendGeoLocation { get; private set; }
        public IAsyncCommand SendUtcOffset { get; private set; }
        public IAsyncCommand Initialize { get; private set; }
        /// <summary>
        /// Allows one Initialize run at a time, so an overlapping appearance waits and then sees
        /// the flag instead of resending location and offset.
        /// </summary>
        private readonly SemaphoreSlim _initializationSemaphore = new SemaphoreSlim(1, 1);

        public NetworkSelectionInstructionsPageModel(
            INavigator navigator,
            IAlertService alertService,
            IAnalyticsService analyticsService,
            IReplicatedContentService replicatedContentService,
            IProvisioningFlowService provisioningService,
            ISetupFlowService setupFlowService,
            IAtmoUnitViewModel atmoUnit,
            IStoredAtmoUnitsService storedUnitsService,
            IBleProvisioningService bleProvisioningService,
            IBleStateService bleStateService,
            ILocationPermissionsService locationPermissionsService,
            IAtmoUnitListService unitListService,
            IAsyncCommandFactory commandFactory,
            Func<ISetupFlowService, IAtmoUnitViewModel, NetworkSelectionPageModel> networkSelectionPageModelFactory,
            Func<ISetupFlowService, IAtmoUnitViewModel, NetworkConnectingPageModel> networkConnectingPageModelFactory,
            Func<ISetupFlowService, IAtmoUnitViewModel, CustomizationPageModel> customizationPageModelFactory,
            Func<Func<ISetupFlowService, BluetoothOnlyPageModel>,
                SetupContainerPageModel<BluetoothOnlyPageModel>> bluetoothOnlyContainerPageModelFactory,
            Func<ISetupFlowService, IAtmoUnitViewModel, BluetoothOnlyPageModel> bluetoothOnlyPageModelFactory, 
            ICultureService cultureService)
            : base(
                navigator,
                alertService,
                analyticsService,
                replicatedContentService,
                provisioningService,
                setupFlowService,
                atmoUnit)
        {
            _storedUnitsService = storedUnitsService;
            _bleProvisioningService = bleProvisioningService;
            _bleStateService = bleStateService;
            _locationPermissionsService = locationPermissionsService;
            _unitListService = unitListService;
            _networkSelectionPageModelFactory = networkSelectionPageModelFactory;
            _networkConnectingPageModelFactory = networkConnectingPageModelFactory;
            _customizationPageModelFactory = customizationPageModelFactory;
            _bluetoothOnlyContainerPageModelFactory = bluetoothOnlyContainerPageModelFactory;
            _bluetoothOnlyPageModelFactory = bluetoothOnlyPageModelFactory;

            ShowNetworks = commandFactory.Invoke(Perform_ShowNetworks);
            SkipNetworkSelection = commandFactory.Invoke(Perform_SkipNetworkSelection);
            ConfirmBluetoothOnly = commandFactory.Invoke(Perform_ConfirmBluetoothOnly);

            Initialize = commandFactory.Invoke(Perform_Initialize);

            SendGeoLocation = commandFactory.Invoke(Perform_SendGeoLocation);
            // On any exception, Handle_SendGeoLocation cancels this command and returns true; the
            // same pattern is used for the UTC offset and network status commands.
            SendGeoLocation.Allow<Exception>(Handle_SendGeoLocation);

            SendUtcOffset = commandFactory.Invoke(Perform_SendUtcOffset);
            SendUtcOffset.Allow<Exception>(Handle_SendUtcOffset);

            RetrieveNetworkStatus = commandFactory.Invoke(Perform_RetrieveNetworkStatus);
            RetrieveNetworkStatus.Allow<Exception>(Handle_RetrieveNetworkStatus);

            RetrieveFirmwareVersion = commandFactory.Invoke(Perform_RetrieveFirmwareVersion);

            // The culture check runs only at construction, so a later change of country preference
            // or mock mode is not reflected on this instance.
            GetCulture(cultureService, storedUnitsService);
        }

        public override void OnAppearing(object sender, EventArgs e)
        {
            base.OnAppearing(sender, e);

            // Neither Execute call is awaited, so initialization and the network status read run
            // concurrently.
            Initialize.Execute(this);
            RetrieveNetworkStatus.Execute(this);
        }

        public override void OnDisappearing(object sender, EventArgs e)
        {
            base.OnDisappearing(sender, e);

            Initialize.Cancel();
            RetrieveNetworkStatus.Cancel();
        }

        /// <summary>
        /// The metadata holds the same fixed event name whatever the user later chooses on this
        /// page.
        /// </summary>
        public override async Task<IDictionary<string, object>> GetMetadata()
        {
            return new Dictionary<string, object>
            {
                {"event_name", "bluetooth_pairing_complete"}
            };
        }

        private void GetCulture(ICultureService cultureService, IStoredAtmoUnitsService atmoStorageService)
        {
            // The flag is true only when the country preference is "IN" and the stored-units
            // service is in mock mode; every other combination sets it to false.
            if (cultureService.GetCountryPreference().Equals("IN") && atmoStorageService.IsMockMode)
            {
                IsMockIndia = true;
                return;
            }

            IsMockIndia = false;
        }

        private async Task Perform_ShowNetworks(object parameter, CancellationToken cancellationToken)
        {
            var networkSelectionPageModel = _networkSelectionPageModelFactory.Invoke(_setupFlowService, atmoUnit);
            _setupFlowService.Push(networkSelectionPageModel);
        }

        private async Task Perform_SkipNetworkSelection(object parameter, CancellationToken cancellationToken)
        {
            // The connecting page is pushed directly with IsSkipNetworkSelection set, bypassing
            // the network list.
            var networkConnectingPageModel = _networkConnectingPageModelFactory.Invoke(_setupFlowService, atmoUnit);
            networkConnectingPageModel.IsSkipNetworkSelection = true;
            _setupFlowService.Push(networkConnectingPageModel);
        }

        private async Task Perform_ConfirmBluetoothOnly(object parameter, CancellationToken cancellationToken)
        {
            BluetoothOnlyPageModel bluetoothOnlyPageModel = null;

            // The subscriptions below dereference the captured page model, so the container
            // factory must call the inner factory before it returns.
            var setupContainerPageModel = _bluetoothOnlyContainerPageModelFactory.Invoke(flowService =>
                bluetoothOnlyPageModel = _bluetoothOnlyPageModelFactory.Invoke(flowService, atmoUnit));

            var tcs = new TaskCompletionSource<bool>();

            // Both handlers are declared first, set to null, so each lambda can refer to the other
            // and unsubscribe both, whichever event fires.
            EventHandler confirmed = null;
            EventHandler cancelled = null;
            confirmed = (sender, e) =>
            {
                bluetoothOnlyPageModel.Confirmed -= confirmed;
                bluetoothOnlyPageModel.Cancelled -= cancelled;
                // TrySetResult ignores any later attempt to complete the task, so the first event
                // decides the result.
                tcs.TrySetResult(true);
            };

            cancelled = (sender, e) =>
            {
                bluetoothOnlyPageModel.Confirmed -= confirmed;
                bluetoothOnlyPageModel.Cancelled -= cancelled;
                tcs.TrySetResult(false);
            };

            bluetoothOnlyPageModel.Confirmed += confirmed;
            bluetoothOnlyPageModel.Cancelled += cancelled;

            await _navigator.PushModalAsync(setupContainerPageModel, true);

            // The modal is popped only after the user confirms or cancels; a confirm yields true
            // and a cancel yields false.
            var isBluetoothOnly = await tcs.Task;
            await _navigator.PopModalAsync(true);

            if (isBluetoothOnly)
            {
                var bleConnected = atmoUnit.GetBleConnected<IBleConnectedAtmoUnit>();
                // A confirmed Bluetooth-only setup registers the unit as provisioned over BLE in
                // every flow type.
                _unitListService.AddProvisionedBleUnit(bleConnected);

                // In a Reconnect flow, this method pushes nothing further after registering the
                // unit; other flows save the stored unit and continue to customization.
                if (_flowType != ProvisioningFlowType.Reconnect)
                {
                    _storedUnitsService.SaveOrUpdate(atmoUnit.StoredUnit);

                    var customizationPageModel = _customizationPageModelFactory.Invoke(_setupFlowService, atmoUnit);
                    _setupFlowService.Push(customizationPageModel);
                }
            }
            else
            {
                // Cancelling the Bluetooth-only dialog sends the user to the network list instead.
                ShowNetworks.Execute(this);
            }
        }

        private async Task Perform_Initialize(object parameter, CancellationToken cancellationToken)
        {
            // The wait takes no cancellation token, so a cancelled run still waits its turn before
            // it returns.
            await _initializationSemaphore.WaitAsync();
            try
            {
                if (_initialized)
                {
                    return;
                }

                // A unit without a name gets the placeholder string from replicated content and
                // its location set to Other.
                if (string.IsNullOrEmpty(atmoUnit.StoredUnit.Name))
                {
                    atmoUnit.StoredUnit.Location = Location.Other;
                    atmoUnit.StoredUnit.Name = ReplicatedContentService.GetString("Placeholder_MySkyUnit");
                }

                await Task.WhenAll(
                    SendGeoLocation.ExecuteAsync(parameter, cancellationToken),
                    SendUtcOffset.ExecuteAsync(parameter, cancellationToken),
                    RetrieveFirmwareVersion.ExecuteAsync(parameter, cancellationToken));
                _initialized = true;
            }
            finally
            {
                _initializationSemaphore.Release();
            }
        }

        /// <summary>
        /// Runs on every appearance, unlike Initialize; with no BLE connection it returns and
        /// leaves IsNetworkConnected unchanged.
        /// </summary>
        private async Task Perform_RetrieveNetworkStatus(object parameter, CancellationToken cancellationToken)
        {
            var bleConnected = atmoUnit.GetBleConnected<IBleConnectedAtmoUnit>();
            if (bleConnected == null)
            {
                return;
            }

            var network = await _bleProvisioningService.RetrieveNetworkStatusAsync(
                bleConnected.BleDevice, 
                cancellationToken);

            // Assigning false first means that a true result passes through false before becoming
            // true, even when the property was already true.
            IsNetworkConnected = false;
            // All four flags must hold; for example, a connected network with an invalid
            // certificate reports false.
            IsNetworkConnected =
                network.IsNetworkConnected &&
                network.IsInternetConnected &&
                network.IsPlatformConnected &&
                network.IsCertificateValid;

            // In mock mode, the mock Wi-Fi flag replaces the value read from the device.
            if (_storedUnitsService.IsMockMode)
            {
                IsNetworkConnected = _storedUnitsService.IsWifiConnectedMock;
            }
        }

        private async Task Perform_RetrieveFirmwareVersion(object parameter, CancellationToken cancellationToken)
        {
            var bleConnected = atmoUnit.GetBleConnected<IBleConnectedAtmoUnit>();

            var firmwareVersion =
                await bleConnected.GetFirmwareVersionAsync(cancellationToken);
            // Units that are not Sky units always support Bluetooth-only setup; a Sky unit needs
            // firmware at or above SkyFirmware.v1_3_7332, so older Sky firmware yields false.
            IsBluetoothOnlySupported = (!(atmoUnit is ISkyUnitViewModel) ||
                                        firmwareVersion >= SkyFirmware.v1_3_7332);
        }

        private async Task Perform_SendGeoLocation(object parameter, CancellationToken cancellationToken)
        {
            var bleConnected = atmoUnit.GetBleConnected<IBleConnectedAtmoUnit>();

            // The coordinate lookup is given a five-second timeout.
            var location = await _locationPermissionsService.GetCoordinatesAsync(TimeSpan.FromSeconds(5),
                cancellationToken);
            // The coordinates are stored on the unit before sending, so they are kept even if the
            // BLE send then fails.
            atmoUnit.StoredUnit.Latitude = location.Latitude;
            atmoUnit.StoredUnit.Longitude = location.Longitude;

            // Invariant culture keeps the decimal point as a dot, so the comma only separates the
            // two values; for example, latitude 51.5 and longitude -0.12 give
            // "51.5000000,-0.1200000".
            var gpsCoordinates = string.Format(CultureInfo.InvariantCulture, "{0:F7},{1:F7}", location.Latitude,
                location.Longitude);

            await _bleStateService.SendGeoLocationAsync(bleConnected.BleDevice, gpsCoordinates, cancellationToken);
        }

        private async Task Perform_SendUtcOffset(object parameter, CancellationToken cancellationToken)
        {
            var bleConnected = atmoUnit.GetBleConnected<IBleConnectedAtmoUnit>();

            // Only the whole-hours part of the offset is sent; for example, UTC+5:30 gives 5 and
            // UTC-3:30 gives -3.
            var timeUtcOffset = (sbyte) TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).Hours;

            await _bleStateService.SendUtcOffsetAsync(bleConnected.BleDevice, timeUtcOffset, cancellationToken);
        }

        private bool Handle_SendGeoLocation(Exception ex)
        {
            // Cancels the command and returns true from its exception handler; the UTC offset
            // handler below does the same.
            SendGeoLocation.Cancel();
            return true;
        }

        private bool Handle_SendUtcOffset(Exception ex)
        {
            SendUtcOffset.Cancel();
            return true;
        }

        private bool Handle_RetrieveNetworkStatus(Exception ex)
        {
            // A failed status read is shown as not connected before the command is cancelled.
            IsNetworkConnected = false;
            RetrieveNetworkStatus.Cancel();
            return true;
        }
    }
}
