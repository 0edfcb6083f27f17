/*
 * Runs the Bluetooth connection step of unit setup. Creating the page model starts the connect
 * command at once. The command disconnects any BLE-connected units, finds and connects to the
 * nearest unit, builds a unit record and view model, runs a key exchange and pushes the next setup
 * page. Failures are routed by exception type to handlers registered on the command; most of them
 * stop the command, clear Connecting, log, and show an alert whose button re-runs the connect
 * command. _discoveryFailCount is reset by a successful connection and raised by the no-units
 * handler to escalate its alerts. While the post-connect work runs, a Disconnected subscription
 * turns an unexpected drop into Cancel, which pops the page.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Domain.Exceptions.BLE;
using Elmedex.ConEx.Domain.Exceptions.Things;
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Domain.Models.Things;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Logging;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Networking.BLE;
using Elmedex.ConEx.Services.Persistence;
using Elmedex.ConEx.Services.Things;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.Services.Things;
using Elmedex.Atmo.Shared;

namespace Elmedex.Atmo.PageModels.Provisioning
{
    public class BluetoothConnectingPageModel : SetupPageModel
    {
        /// <summary>
        /// Backs Connecting; set true at the start of each attempt and cleared by the failure
        /// handlers.
        /// </summary>
        private bool _connecting;
        private IDiscoveredBluetoothThing _discoveredThing;
        /// <summary>
        /// Kept across attempts so that a retry and Cancel can disconnect the unit from the
        /// previous successful ConnectAsync.
        /// </summary>
        private IBleConnectedAtmoUnit _connectedAtmoUnit;
        /// <summary>
        /// Consecutive NoThingsNearbyException failures, used to pick the alert; reset to 0 only
        /// after ConnectAsync succeeds.
        /// </summary>
        private int _discoveryFailCount;
        private readonly IBluetoothAtmoUnitsService _bluetoothThingsService;
        private readonly IAtmoUnitListService _atmoUnitListService;
        private readonly IBleDeviceInformationService _deviceInfoService;
        private readonly IStoredAtmoUnitsService _storedAtmoUnitsService;

        private readonly Func<ISetupFlowService, IAtmoUnitViewModel, BluetoothDiscoveredPageModel> _bluetoothDiscoveredPageModelFactory;
        private readonly Func<ISetupFlowService, IAtmoUnitViewModel, BluetoothConnectedPageModel> _bluetoothConnectedPageModelFactory;
        /// <summary>
        /// These two factories are chosen between by whether the connected unit implements
        /// IConnectedSkyUnit.
        /// </summary>
        private readonly Func<AtmoUnit, ISkyUnitViewModel> _skyUnitViewModelFactory;
        private readonly Func<AtmoUnit, IMiniUnitViewModel> _miniUnitViewModelFactory;
        private readonly Func<IList<AlertActionViewModel>, CustomerSupportAlertViewModel> _customerServiceAlertViewModelFactory;
        private readonly ICloudAtmoUnitsService _cloudThingsService;
        private readonly ILogger _logger;

        public override string AnalyticsSection => "pairing";
        public override string AnalyticsDetail => "connecting to atmosphere";

        public bool Connecting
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
        public IAsyncCommand ConnectThing { get; private set; }
        public IAsyncCommand Cancel { get; private set; }

        public BluetoothConnectingPageModel(
            INavigator navigator,
            IAlertService alertService,
            IAnalyticsService analyticsService,
            IReplicatedContentService replicatedContentService,
            IProvisioningFlowService provisioningFlowService,
            ISetupFlowService setupFlowService,
            IAsyncCommandFactory createCommand,
            IBluetoothAtmoUnitsService bluetoothThingsService,
            IAtmoUnitListService atmoUnitListService,
            IBleDeviceInformationService deviceInfoService,
            IStoredAtmoUnitsService storedAtmoUnitsService,
            Func<AtmoUnit, ISkyUnitViewModel> skyUnitViewModelFactory,
            Func<AtmoUnit, IMiniUnitViewModel> miniUnitViewModelFactory,
            Func<ISetupFlowService, IAtmoUnitViewModel, BluetoothDiscoveredPageModel> bluetoothDiscoveredPageModelFactory,
            Func<ISetupFlowService, IAtmoUnitViewModel, BluetoothConnectedPageModel> bluetoothConnectedPageModelFactory,
            Func<IList<AlertActionViewModel>, CustomerSupportAlertViewModel> customerServiceAlertViewModelFactory,
            ICloudAtmoUnitsService cloudThingsService,
            ILogger logger
        )  : base(navigator, alertService, analyticsService, replicatedContentService, provisioningFlowService, setupFlowService, null)
        {
            _bluetoothThingsService = bluetoothThingsService;
            _atmoUnitListService = atmoUnitListService;
            _deviceInfoService = deviceInfoService;
            _storedAtmoUnitsService = storedAtmoUnitsService;

            _bluetoothDiscoveredPageModelFactory = bluetoothDiscoveredPageModelFactory;
            _bluetoothConnectedPageModelFactory = bluetoothConnectedPageModelFactory;
            _skyUnitViewModelFactory = skyUnitViewModelFactory;
            _miniUnitViewModelFactory = miniUnitViewModelFactory;
            _customerServiceAlertViewModelFactory = customerServiceAlertViewModelFactory;
            _cloudThingsService = cloudThingsService;
            _logger = logger;

            // Each Allow<T> call passes the method group ConnectThing_Handle, and C# overload
            // resolution binds the overload whose parameter type is T.
            ConnectThing = createCommand.Invoke(PerformConnectThing);
            ConnectThing.Allow<ThingCommunicationException>(ConnectThing_Handle);
            ConnectThing.Allow<MultipleThingsNearbyException>(ConnectThing_Handle);
            ConnectThing.Allow<NoThingsNearbyException>(ConnectThing_Handle);
            ConnectThing.Allow<BleConnectionException>(ConnectThing_Handle);
            ConnectThing.Allow<BleSecurityException>(ConnectThing_Handle);
            ConnectThing.Allow<TimeoutException>(ConnectThing_Handle);
            // Catch-all registration; its handler returns false, unlike every other handler here.
            ConnectThing.Allow<Exception>(ConnectThing_Handle);
            // Connecting starts as soon as the page model is built, with no command parameter.
            ConnectThing.Execute(null);

            Cancel = createCommand.Invoke(PerformCancel);
        }

        private async Task PerformConnectThing(object parameter, CancellationToken cancellationToken)
        {
            // The unit list is marked for refresh only after a connection succeeds, and it is
            // unmarked again if a characteristic is missing.
            _atmoUnitListService.NeedsRefreshed = false;

            // Retries come from alert buttons bound to this command, so the previous failure's
            // alert is hidden first.
            HideAlert();

            // On a retry, the connection from the last attempt is closed before discovery starts
            // again.
            if (_connectedAtmoUnit != null)
                await _connectedAtmoUnit.DisconnectAsync();

            Connecting = true;

            var allConnectedUnits = _atmoUnitListService.GetBleConnectedUnits();

            foreach (var c in allConnectedUnits)
                await c.DisconnectAsync();

            var state = _provisioningService.GetProvisioningFlowState();
            // A Full flow passes an empty serial number; every other flow type passes the serial
            // number held in the provisioning flow state.
            var serialNumberInQuestion = state.CurrentProvisioningFlowType == ProvisioningFlowType.Full
                ? string.Empty
                : state.SerialNumberInQuestion;
            
            // Discovery and connection sit outside the try below, so any exception here goes
            // straight to the handlers registered on ConnectThing.
            _discoveredThing = await _bluetoothThingsService.DiscoverNearestThingAsync(cancellationToken, serialNumberInQuestion);
            _connectedAtmoUnit = await _bluetoothThingsService.ConnectAsync(_discoveredThing);

            // The handler is removed in the finally block, so an unexpected disconnect triggers
            // Cancel only during the work inside the try.
            _connectedAtmoUnit.Disconnected += OnAtmoUnitDisconnected;

            _provisioningService.OnConnect();

            _discoveryFailCount = 0;
            _atmoUnitListService.NeedsRefreshed = true;

            // Only CharacteristicNotFoundException is caught here; other exceptions still reach
            // the command's handlers after the finally block unsubscribes.
            try
            {
                // The serial number is read over BLE with a 30-second timeout, and the stored
                // record for that serial is used when one exists.
                var atmoUnit = await GetAtmoUnitAsync(_connectedAtmoUnit, cancellationToken);
                var serialNumber = atmoUnit.SerialNumber;
                var firmwareVersion = await _connectedAtmoUnit.GetFirmwareVersionAsync(cancellationToken);
                var hardwareVersion = await _connectedAtmoUnit.GetHardwareVersionAsync(cancellationToken);

                // firmwareVersion?.ToString() records null when no firmware version is returned.
                _analyticsService.AddPersistentDataSources(new Dictionary<string, object>
                {
                    {"device_connectionType", "bluetooth"},
                    {"device_serialNumber", serialNumber},
                    {"device_hardwareModel", hardwareVersion},
                    {"device_firmwareVersion", firmwareVersion?.ToString()}
                });

                // The cast gives both branches of the conditional the common type
                // IAtmoUnitViewModel.
                var unitViewModel = _connectedAtmoUnit is IConnectedSkyUnit
                    ? (IAtmoUnitViewModel) _skyUnitViewModelFactory.Invoke(atmoUnit)
                    : _miniUnitViewModelFactory.Invoke(atmoUnit);

                unitViewModel.SetBleConnected(_connectedAtmoUnit);

                var isAuthSupported = await _connectedAtmoUnit.IsAuthenticationSupported(cancellationToken);
                // exchangeFailed is true only when authentication is supported and the
                // authenticated exchange returns false. If authentication is unsupported, it is
                // false and the else branch runs without any key exchange.
                var exchangeFailed = isAuthSupported && !await _connectedAtmoUnit.TryPerformAuthenticatedKeyExchangeAsync(cancellationToken);

                if (exchangeFailed)
                {
                    // Fallback path: an anonymous key exchange with a 15-second timeout, then the
                    // discovered page, which leads on to the physical access challenge.
                    await _connectedAtmoUnit.PerformAnonymousKeyExchangeAsync(cancellationToken, TimeSpan.FromSeconds(15));

                    var model = _bluetoothDiscoveredPageModelFactory.Invoke(_setupFlowService, unitViewModel);
                    _setupFlowService.Push(model);
                }
                else
                {
                    // In a BluetoothPairing flow with authentication done or unsupported, the unit
                    // is disconnected and the whole setup flow is closed. The return skips the
                    // cloud unpair step below; the finally block still runs.
                    if (_flowType == ProvisioningFlowType.BluetoothPairing)
                    {
                        await _connectedAtmoUnit.DisconnectAsync();
                        await _setupFlowService.Close();
                        return;
                    }

                    var model = _bluetoothConnectedPageModelFactory.Invoke(_setupFlowService, unitViewModel);
                    _setupFlowService.Push(model);
                }

                // After the next page is pushed, a unit that has both BLE and cloud connections
                // and a non-empty CloudId is unsubscribed from notifications and unpaired from the
                // cloud.
                var bleConnected = unitViewModel.GetBleConnected<IBleConnectedAtmoUnit>();
                var cloudConnected = unitViewModel.GetCloudConnected<ICloudConnectedAtmoUnit>();

                
                if (bleConnected != null && cloudConnected != null && !String.IsNullOrEmpty(atmoUnit.CloudId))
                {
                    // Any failure during the unsubscribe or unpair is swallowed, so setup
                    // continues on the page already pushed.
                    try
                    {
                        await _atmoUnitListService.UnsubscribeCloudUnitFromNotifications(unitViewModel, cancellationToken);
                        await _cloudThingsService.UnpairAsync(atmoUnit.CloudId);
                    }
                    catch (Exception ex)
                    {
                        //we can't do much in this case so just continue
                    }
                }
            }
            catch (CharacteristicNotFoundException ex)
            {
                // On a missing characteristic, the list is not refreshed and a restart-required
                // alert is shown instead. The command completes normally, so no handler alert
                // appears.
                _atmoUnitListService.NeedsRefreshed = false;
                _provisioningService.ShowUnitRestartRequiredAlert(_connectedAtmoUnit);
            }
            finally
            {
                // Runs on every outcome of the try, including the BluetoothPairing early return.
                _connectedAtmoUnit.Disconnected -= OnAtmoUnitDisconnected;
            }
        }

        /// <summary>
        /// Stops an attempt still in progress, releases the connected unit, forgets the discovered
        /// unit and pops this page.
        /// </summary>
        private async Task PerformCancel(object parameter, CancellationToken cancellationToken)
        {
            if (ConnectThing.IsExecuting)
                ConnectThing.Cancel();

            if (_connectedAtmoUnit != null)
            {
                // The handler is removed before disconnecting so this deliberate disconnect does
                // not fire OnAtmoUnitDisconnected and run Cancel again.
                _connectedAtmoUnit.Disconnected -= OnAtmoUnitDisconnected;
                await _connectedAtmoUnit.DisconnectAsync();
            }

            _discoveredThing = null;

            _setupFlowService.Pop();
        }

        /// <summary>
        /// The handlers below mostly share one pattern: stop the command, clear Connecting, show an
        /// alert whose button re-runs ConnectThing, log, and return true. With CanClose false, as
        /// here, retrying is the only way out of the alert.
        /// </summary>
        private bool ConnectThing_Handle(Elmedex.ConEx.Domain.Exceptions.Things.ThingCommunicationException ex)
        {
            ConnectThing.Cancel();
            Connecting = false;
            
            var alert = new CommandAlertViewModel("pairing", "bluetooth communication error")
            {
                ButtonCommand = ConnectThing,
                ButtonText = ReplicatedContentService.GetString("Alert_Button_BleConnectionError"),
                CanClose = false,
                Heading = ReplicatedContentService.GetString("Alert_Title_BleConnectionError"),
                Message = ReplicatedContentService.GetString("Alert_Message_BleConnectionError")
            };
            this.ShowAlert(alert, null);
            
            _logger.Error(ex);
            return true;
        }

        /// <summary>
        /// Multiple units in range reuses the first no-units-in-range strings. It reports the
        /// current fail count without raising it.
        /// </summary>
        private bool ConnectThing_Handle(MultipleThingsNearbyException ex)
        {
            ConnectThing.Cancel();
            Connecting = false;
            
            var alert = new CommandAlertViewModel("pairing", "bluetooth multiple units in range")
            {
                ButtonCommand = ConnectThing,
                ButtonText = ReplicatedContentService.GetString("Alert_Button_NoAtmosphereInRange_Attempt1"),
                CanClose = false,
                Heading = ReplicatedContentService.GetString("Alert_Title_NoAtmosphereInRange_Attempt1"), 
                Message = string.Format(
                    ReplicatedContentService.GetString("Alert_Message_NoAtmosphereInRange_Attempt1_Format"),
                    ReplicatedContentService.GetString("Url_CustomerService"),
                    ReplicatedContentService.GetString("Phone_Support"))
            };
            var additionalDictionary = new Dictionary<string, object> {{"attempts", _discoveryFailCount}};
            this.ShowAlert(alert, additionalDictionary);
            
            _logger.Error(ex);
            return true;
        }

        private bool ConnectThing_Handle(NoThingsNearbyException ex)
        {
            ConnectThing.Cancel();
            Connecting = false;
            
            string button;
            string heading;
            string message;
            // Pre-increment makes the first failure case 1. First failure: the attempt-1 alert
            // with the customer service URL and phone number formatted in. Second failure: the
            // attempt-2 strings. Third and later: the customer-support alert.
            switch (++_discoveryFailCount)
            {
                case 1:
                    button = ReplicatedContentService.GetString("Alert_Button_NoAtmosphereInRange_Attempt1");
                    heading = ReplicatedContentService.GetString("Alert_Title_NoAtmosphereInRange_Attempt1");
                    message = string.Format(ReplicatedContentService.GetString("Alert_Message_NoAtmosphereInRange_Attempt1_Format"),
                        ReplicatedContentService.GetString("Url_CustomerService"),
                        ReplicatedContentService.GetString("Phone_Support"));
                    break;
                case 2:
                    button = ReplicatedContentService.GetString("Alert_Button_NoAtmosphereInRange_Attempt2");
                    heading = ReplicatedContentService.GetString("Alert_Title_NoAtmosphereInRange_Attempt2");
                    message = ReplicatedContentService.GetString("Alert_Message_NoAtmosphereInRange_Attempt2");
                    break;
                default:
                    // The delegated handler shows its own alert and logs; its return value is
                    // ignored and true is returned here.
                    ConnectThing_CustomerSupport_Handle(ex);
                    return true;
            }
            
            // Unlike the other alerts, this one can be closed, and closing it runs Cancel, which
            // pops the page.
            var alert = new CommandAlertViewModel("pairing", "bluetooth no units in range")
            {
                AnalyticsLinkCategory = "error",
                AnalyticsLinkDetail = "no atmosphere in range",
                ButtonCommand = ConnectThing,
                ButtonText = button,
                CanClose = true,
                CloseButtonCommand = Cancel, 
                Heading = heading, 
                Message = message
            };
            var additionalDictionary = new Dictionary<string, object> {{"attempts", _discoveryFailCount}};
            this.ShowAlert(alert, additionalDictionary);
            
            _logger.Error(ex);
            return true;
        }

        /// <summary>
        /// Builds the escalated alert with one primary action that retries ConnectThing. Its
        /// message is assembled from separate strings around the URL and the phone number, and
        /// closing the alert runs Cancel.
        /// </summary>
        private bool ConnectThing_CustomerSupport_Handle(NoThingsNearbyException ex)
        {
            ConnectThing.Cancel();
            Connecting = false;

            var link = new AlertActionViewModel
            {
                ClickCategory = "error",
                ClickDetail = "no atmosphere in range",
                Text = ReplicatedContentService.GetString("Alert_Button_NoAtmosphereInRange_Attempt3"),
                Command = ConnectThing,
                ActionType = AlertActionType.Primary
            };

            var alert = _customerServiceAlertViewModelFactory.Invoke(new List<AlertActionViewModel>{link});
            alert.AnalyticsPageSection = "pairing";
            alert.AnalyticsPageDetail = "bluetooth no units in range";
            alert.CanClose = true;
            alert.Heading = ReplicatedContentService.GetString("Alert_Title_NoAtmosphereInRange_Attempt3");
            alert.MessageBeforeUrl = ReplicatedContentService.GetString("Alert_Message_NoAtmosphereInRange_Attempt3_BeforeUrl");
            alert.MessageBetweenUrlPhone = ReplicatedContentService.GetString("Alert_Message_NoAtmosphereInRange_Attampt3_BetweenUrlPhone");
            alert.MessageAfterPhone = ReplicatedContentService.GetString("Alert_Message_NoAtmosphereInRange_Attempt3_AfterPhone");
            alert.PhoneNumber = ReplicatedContentService.GetString("Phone_Support_CustomerServiceAlert");
            alert.CloseButtonCommand = Cancel;
            
            this.ShowAlert(alert, null);
            
            _logger.Error(ex);
            return true;
        }

        private bool ConnectThing_Handle(BleConnectionException ex)
        {
            ConnectThing.Cancel();
            Connecting = false;

            var alert = new CommandAlertViewModel("pairing", "bluetooth connection error")
            {
                ButtonCommand = ConnectThing,
                ButtonText = ReplicatedContentService.GetString("Alert_Button_BleConnectionError"),
                CanClose = false,
                Heading = ReplicatedContentService.GetString("Alert_Title_BleConnectionError"),
                Message = ReplicatedContentService.GetString("Alert_Message_BleConnectionError")
            };
            this.ShowAlert(alert, null);
            
            _logger.Error(ex);
            return true;
        }

        private bool ConnectThing_Handle(BleSecurityException ex)
        {
            ConnectThing.Cancel();
            Connecting = false;
            
            var alert = new CommandAlertViewModel
            {
                ButtonCommand = ConnectThing,
                ButtonText = ReplicatedContentService.GetString("Alert_Button_BLETimeOut"),
                CanClose = false,
                Heading = ReplicatedContentService.GetString("Alert_Header_KeyError"),
                Message = ReplicatedContentService.GetString("Alert_Body_KeyError")
            };
            this.ShowAlert(alert, null);
            
            _logger.Error(ex);
            return true;
        }

        /// <summary>
        /// Timeouts show the same strings as BleSecurityException.
        /// </summary>
        private bool ConnectThing_Handle(TimeoutException ex)
        {
            ConnectThing.Cancel();
            Connecting = false;
            
            var alert = new CommandAlertViewModel
            {
                ButtonCommand = ConnectThing,
                ButtonText = ReplicatedContentService.GetString("Alert_Button_BLETimeOut"),
                CanClose = false,
                Heading = ReplicatedContentService.GetString("Alert_Header_KeyError"),
                Message = ReplicatedContentService.GetString("Alert_Body_KeyError")
            };
            this.ShowAlert(alert, null);
            
            _logger.Error(ex);
            return true;
        }

        /// <summary>
        /// Catch-all for unregistered exception types: it only stops the command and logs. It
        /// leaves Connecting unchanged, shows no alert, and returns false.
        /// </summary>
        private bool ConnectThing_Handle(Exception ex)
        {
            ConnectThing.Cancel();
            
            _logger.Error(ex);
            return false;
        }

        /// <summary>
        /// Leaving the page stops any connection attempt still running.
        /// </summary>
        public override void OnDisappearing(object sender, EventArgs e)
        {
            base.OnDisappearing(sender, e);

            if (ConnectThing.IsExecuting)
                ConnectThing.Cancel();
        }

        private void OnAtmoUnitDisconnected(object sender, EventArgs e)
        {
            // Cancel navigates, so it is posted to the main thread, and this handler returns
            // without waiting for it.
            Device.BeginInvokeOnMainThread(() => { Cancel.Execute(null); });
        }

        private async Task<AtmoUnit> GetAtmoUnitAsync(IBleConnectedAtmoUnit bleConnected, CancellationToken cancellationToken)
        {
            var serialNumber = await _deviceInfoService.RetrieveSerialNumberAsync(bleConnected.BleDevice, cancellationToken, TimeSpan.FromSeconds(30));

            // The type pattern also rejects a null result, so both an unknown serial number and a
            // non-AtmoUnit result fall through to a new record.
            if (_storedAtmoUnitsService.FindUnit(serialNumber) is AtmoUnit stored)
                return stored;

            // A new record holds only the BLE device id, the current UTC time and the serial
            // number read from the unit.
            return new AtmoUnit
            {
                BluetoothId = bleConnected.BleDevice.Id,
                LastConnected = DateTime.UtcNow,
                SerialNumber = serialNumber
            };
        }
    }
}
