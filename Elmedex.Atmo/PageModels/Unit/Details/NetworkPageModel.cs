/*
 * Backs a unit's network details screen, showing whether the unit is reached through the cloud
 * (Wi‑Fi) or over Bluetooth, with commands to connect to Wi‑Fi, forget the network, and pair or
 * unpair this phone. The constructor derives the connection and pairing flags from the unit's
 * ConnectionType, its cloud network data and any stored BLE pairing certificate. It also decides
 * whether the Bluetooth section is visible. The connect and pair commands first record a
 * provisioning flow type for the unit's serial number, then push a modal page chosen by whether a
 * live BLE connection exists. Forget and unpair show a confirmation alert whose primary button
 * does the work, and OnAppearing refreshes the Wi‑Fi signal data and the BLE pairing flag each
 * time the page shows.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using SkiaSharp;
using Elmedex.Atmo.Domain;
using Elmedex.Atmo.Domain.Constants;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.Services.Things;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.Atmo.ViewModels.Provisioning.WifiSelection;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Networking.BLE;
using Elmedex.ConEx.Services.Networking.BLE.Security;
using Elmedex.ConEx.Services.Persistence;
using Xamarin.Essentials;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Elmedex.Atmo.PageModels.Provisioning;
using Elmedex.ConEx.Domain.Models.Things;

namespace Elmedex.Atmo.PageModels.Unit.Details
{
    public class NetworkPageModel : ConnectedUnitPageModel<IAtmoUnitViewModel>
    {
        #region Fields
        private bool _isBleConnected;
        private bool _isWifiConnected;
        private bool _isWifiPaired;
        private bool _isBleVisible;
        private bool _isBlePaired;
        private string _bleDeviceName;
        private readonly IProvisioningFlowService _provisioningFlowService;
        private readonly IBleSecurityService _bleSecurityService;
        private readonly IStoredAtmoUnitsService _storedUnitsService;
        private readonly IAtmoUnitListService _unitListService;
        /// <summary>
        /// Unit list screen, refreshed when a unit that was reached over BLE is unpaired, so the
        /// list drops it.
        /// </summary>
        private readonly BaseUnitListPageModel _unitListPageModel;
        private readonly Func<ISetupFlowService, IAtmoUnitViewModel, PhysicalAccessChallengePageModel> _physicalAccessChallengePageModelFactory;
        /// <summary>
        /// Each container factory takes a function that builds the inner page model from the
        /// ISetupFlowService the container supplies, so the inner page is created by the container
        /// rather than here.
        /// </summary>
        private readonly Func<Func<ISetupFlowService, PhysicalAccessChallengePageModel>, SetupContainerPageModel<PhysicalAccessChallengePageModel>> _physicalAccessChallengeContainerPageModelFactory;
        private readonly Func<ISetupFlowService, IAtmoUnitViewModel, NetworkSelectionPageModel> _networkSelectionPageModelFactory;
        private readonly Func<Func<ISetupFlowService, NetworkSelectionPageModel>, SetupContainerPageModel<NetworkSelectionPageModel>> _networkSelectionContainerPageModelFactory;
        private readonly Func<SetupContainerPageModel> _setupPageModelFactory;
        #endregion

        #region Public properties
        public override string AnalyticsSection => "durables details";

        public override string AnalyticsDetail => "network";

        public bool IsBleConnected
        {
            get => _isBleConnected;
            set => SetProperty(ref _isBleConnected, value);
        }

        public bool IsWifiConnected
        {
            get => _isWifiConnected;
            set => SetProperty(ref _isWifiConnected, value);
        }

        public bool IsWifiPaired
        {
            get => _isWifiPaired;
            set => SetProperty(ref _isWifiPaired, value);
        }

        public bool IsBleVisible
        {
            get => _isBleVisible;
            set => SetProperty(ref _isBleVisible, value);
        }

        public bool IsBlePaired
        {
            get => _isBlePaired;
            set => SetProperty(ref _isBlePaired, value);
        }

        public ICommand ForgetNetwork { get; private set; }

        public ICommand ConnectToWifi { get; private set; }

        public ICommand UnpairMobileDevice { get; private set; }

        public ICommand PairMobileDevice { get; private set; }

        public string BleDeviceName
        {
            get => _bleDeviceName;
            set => SetProperty(ref _bleDeviceName, value);
        }

        public WifiViewModel WifiViewModel { get; set; }

        public IAsyncCommand Initialize { get; private set; }
        #endregion

        public NetworkPageModel(
            INavigator navigator,
            IAlertService alertService,
            IAnalyticsService analyticsService,
            IAtmoUnitViewModel atmoUnit,
            IDeviceHelper deviceHelper,
            IAsyncCommandFactory createCommand,
            IProvisioningFlowService provisioningFlowService,
            IReplicatedContentService replicatedContentService,
            IBleSecurityService bleSecurityService,
            IStoredAtmoUnitsService storedUnitsService,
            IAtmoUnitListService unitListService,
            BaseUnitListPageModel unitListPageModel,
            Func<SetupContainerPageModel> setupPageModelFactory,
            Func<ISetupFlowService, IAtmoUnitViewModel, PhysicalAccessChallengePageModel> physicalAccessChallengePageModelFactory,
            Func<Func<ISetupFlowService, PhysicalAccessChallengePageModel>, SetupContainerPageModel<PhysicalAccessChallengePageModel>> physicalAccessChallengeContainerPageModelFactory,
            Func<ISetupFlowService, IAtmoUnitViewModel, NetworkSelectionPageModel> networkSelectionPageModelFactory,
            Func<Func<ISetupFlowService, NetworkSelectionPageModel>, SetupContainerPageModel<NetworkSelectionPageModel>> networkSelectionContainerPageModelFactory,
            Func<IAtmoUnitViewModel, ConnectToBluetoothAlertViewModel> createConnectToBluetoothAlertModel,
            Func<IAtmoUnitViewModel, CloudUnitOfflineAlertViewModel> createCloudUnitOfflineAlertModel
        )
            : base(navigator,
                alertService,
                analyticsService,
                atmoUnit,
                deviceHelper,
                replicatedContentService,
                createConnectToBluetoothAlertModel,
                createCloudUnitOfflineAlertModel)
        {
            _provisioningFlowService = provisioningFlowService;
            _setupPageModelFactory = setupPageModelFactory;
            _physicalAccessChallengePageModelFactory = physicalAccessChallengePageModelFactory;
            _physicalAccessChallengeContainerPageModelFactory = physicalAccessChallengeContainerPageModelFactory;
            _networkSelectionPageModelFactory = networkSelectionPageModelFactory;
            _networkSelectionContainerPageModelFactory = networkSelectionContainerPageModelFactory;
            _bleSecurityService = bleSecurityService;
            _storedUnitsService = storedUnitsService;
            _unitListService = unitListService;
            _unitListPageModel = unitListPageModel;

            // The cloud unit or its Network may be null when the unit is not cloud connected; Rssi
            // then falls back to 0 and Ssid to null.
            var cloudUnit = _atmoUnit.GetCloudConnected<ICloudConnectedAtmoUnit>();
            WifiViewModel = new WifiViewModel
            {
                Rssi = cloudUnit?.Network?.Rssi ?? 0,
                Ssid = cloudUnit?.Network?.Ssid
            };

            ConnectToWifi = createCommand(PerformConnectToWifi);
            ForgetNetwork = createCommand(PerformForgetNetwork);
            PairMobileDevice = createCommand(PerformPairMobileDevice);
            UnpairMobileDevice = createCommand(PerformUnpairMobileDevice);

            // Both flags come from a single ConnectionType value, so at most one of them is true.
            IsWifiConnected = _atmoUnit.ConnectionType == ConnectionType.Cloud;
            IsBleConnected = _atmoUnit.ConnectionType == ConnectionType.Bluetooth;
            // Wi‑Fi counts as paired with a live cloud connection or with any non-empty SSID from
            // the cloud network data; for example, a Bluetooth-connected unit whose cloud data
            // still reports an SSID is treated as Wi‑Fi paired.
            IsWifiPaired = IsWifiConnected || !string.IsNullOrEmpty(WifiViewModel.Ssid);
            // The Bluetooth section starts visible only with a live BLE connection; when Wi‑Fi is
            // paired and BLE is not connected, it stays hidden.
            IsBleVisible = _isBleConnected;
            if (!_isBleVisible && !_isWifiPaired)
            {
                var connectedUnit = _atmoUnit.GetConnected<IConnectedAtmoUnit>();
                if (_atmoUnit.UnitType == AtmoUnitType.Sky)
                {
                    // For Sky units visibility waits on a firmware query, so it can change after
                    // the constructor returns. The continuation shows the section only when the
                    // task neither faulted nor was cancelled and the version is at or above
                    // SkyFirmware.v1_3_7332; short-circuiting means t.Result is read only after
                    // those checks, since reading Result on a faulted task would throw.
                    connectedUnit.GetFirmwareVersionAsync()
                        .ContinueWith(t => { IsBleVisible = t.Exception == null && !t.IsCanceled && t.Result >= SkyFirmware.v1_3_7332; });
                }
                else
                {
                    // Any other unit type always shows the Bluetooth section in this case.
                    IsBleVisible = true;
                }
            }
            // Must run after IsBleConnected is set, because SetIsBlePaired reads it.
            SetIsBlePaired();
            BleDeviceName = _deviceHelper.GetDeviceName();
        }

        private async Task PerformForgetNetwork(object param, CancellationToken cancellationToken)
        {
            // The default button only closes the alert. Confirming runs the ConnectToWifi command
            // with the same parameter, which for a cloud-connected unit records a WifiReset flow,
            // and then clears IsWifiConnected.
            var prompt = new MultiOptionAlertViewModel("durables details", "network")
            {
                DefaultButtonCommand = new Command(obj =>
                {
                    HideAlert();
                }),
                PrimaryButtonCommand = new Command(() =>
                {
                    HideAlert();
                    ConnectToWifi.Execute(param);
                    IsWifiConnected = false;
                }),
                CanClose = true,
                Heading = ReplicatedContentService.GetString("Alert_Header_Forget_Confirm"),
                Message = ReplicatedContentService.GetString("Alert_Label_Forget_Confirm"),
                DefaultButtonText = ReplicatedContentService.GetString("Alert_Button_Forget_No"),
                PrimaryButtonText = ReplicatedContentService.GetString("Alert_Button_Forget_Yes"),
            };
            ShowAlert(prompt);
        }

        private async Task PerformConnectToWifi(object parameter, CancellationToken cancellationToken)
        {
            // The unit list service is flagged as provisioning before any setup page is shown.
            _unitListService.IsProvisioning = true;

            // A cloud-connected unit goes through the WifiReset flow; any other connection type
            // uses the ConnectToWifi flow.
            if (_atmoUnit.ConnectionType == ConnectionType.Cloud)
            {
                // Treat this the same as resetting the unit.
                _provisioningFlowService.SetProvisioningFlowState(_atmoUnit.SerialNumber, ProvisioningFlowType.WifiReset);
            }
            else
            {
                _provisioningFlowService.SetProvisioningFlowState(_atmoUnit.SerialNumber, ProvisioningFlowType.ConnectToWifi);
            }

            // The page is chosen as follows: without a BLE connection, the general setup
            // container; with BLE and no known SSID, network selection directly; with BLE and a
            // known SSID, the general setup container.
            var bleConnectedUnit = _atmoUnit.GetBleConnected<IBleConnectedAtmoUnit>();

            if (bleConnectedUnit is null)
            {
                var setupPageModel = _setupPageModelFactory();
                await _navigator.PushModalAsync(setupPageModel);
            }
            else
            {
                if (string.IsNullOrEmpty(WifiViewModel.Ssid))
                {
                    // The lambda binds this unit to the network selection page built inside the
                    // container.
                    var networkSelectionPageModel = _networkSelectionContainerPageModelFactory(
                        flowService => _networkSelectionPageModelFactory(flowService, _atmoUnit)
                    );
                    await _navigator.PushModalAsync(networkSelectionPageModel);
                }
                else
                {
                    var setupPageModel = _setupPageModelFactory();
                    await _navigator.PushModalAsync(setupPageModel);
                }
            }
        }

        private async Task PerformUnpairMobileDevice(object parameter, CancellationToken cancellationToken)
        {
            // The default button only closes the alert. Confirming clears the persisted BLE
            // security data for the serial number and marks the phone unpaired.
            var prompt = new MultiOptionAlertViewModel("durables details", "network")
            {
                DefaultButtonCommand = new Command(obj =>
                {
                    HideAlert();
                }),
                PrimaryButtonCommand = new Command(async () =>
                {
                    HideAlert();
                    _bleSecurityService.ClearPersistedData(_atmoUnit.SerialNumber);
                    IsBlePaired = false;

                    // When Wi‑Fi is not paired either, the stored record of the unit is deleted as
                    // well.
                    if (!IsWifiPaired)
                    {
                        _storedUnitsService.DeleteUnit(_atmoUnit.StoredUnit);
                    }

                    var bleConnectedUnit = _atmoUnit.GetBleConnected<IBleConnectedAtmoUnit>();
                    if (bleConnectedUnit is object)
                    {
                        // Immediately mark this unit as unauthenticated so we don't start any new inbound requests.
                        bleConnectedUnit.IsAuthenticated = false;

                        // Prevent cleanup work from running.
                        bleConnectedUnit.Disconnected -= ConnectedUnit_Disconnected;

                        await bleConnectedUnit.DisconnectAsync();

                        // IsBleConnected reflects the connection type captured in the constructor.
                        // The list is refreshed and the navigation stack popped to root because
                        // this unit's details no longer apply.
                        if (IsBleConnected)
                        {
                            // This unit was discovered over BLE, so it has to be removed
                            // from the list manually.
                            _unitListPageModel.Refresh.Execute(null);

                            await _navigator.PopToRootAsync();
                        }
                    }
                }),
                CanClose = true,
                Heading = ReplicatedContentService.GetString("Alert_Header_Unpair_Confirm"),
                Message = ReplicatedContentService.GetString("Alert_Label_Unpair_Confirm"),
                DefaultButtonText = ReplicatedContentService.GetString("Alert_Button_Unpair_No"),
                PrimaryButtonText = ReplicatedContentService.GetString("Alert_Button_Unpair_Yes"),
            };
            ShowAlert(prompt);

        }

        private async Task PerformPairMobileDevice(object parameter, CancellationToken cancellationToken)
        {
            // Records a BluetoothPairing flow for this serial number before either page is pushed.
            _provisioningFlowService.SetProvisioningFlowState(_atmoUnit.SerialNumber, ProvisioningFlowType.BluetoothPairing);

            var bleConnectedUnit = _atmoUnit.GetBleConnected<IBleConnectedAtmoUnit>();
            // The two branches have different types, so the cast to IPageModel gives the
            // conditional operator a common type. Without a BLE connection the general setup
            // container is used; with one, the physical access challenge container for this unit
            // is used.
            var pageModel = bleConnectedUnit is null
                ? (IPageModel)_setupPageModelFactory()
                : _physicalAccessChallengeContainerPageModelFactory(
                    flowService => _physicalAccessChallengePageModelFactory(flowService, _atmoUnit));
            await _navigator.PushModalAsync(pageModel);
        }

        public override void OnAppearing(object sender, EventArgs e)
        {
            base.OnAppearing(sender, e);

            // Only the WifiViewModel values are refreshed here; IsWifiConnected and IsWifiPaired
            // keep the values computed in the constructor.
            var cloudUnit = _atmoUnit.GetCloudConnected<ICloudConnectedAtmoUnit>();
            WifiViewModel.Rssi = cloudUnit?.Network?.Rssi ?? 0;
            WifiViewModel.Ssid = cloudUnit?.Network?.Ssid;
            // Recomputed on every appearance, so a pairing certificate stored while this page was
            // hidden is reflected.
            SetIsBlePaired();
        }

        private void SetIsBlePaired()
        {
            // A live BLE connection always counts as paired. Otherwise the phone counts as paired
            // only when a pairing certificate stored for the serial number is non-null and
            // non-empty.
            if (IsBleConnected)
            {
                IsBlePaired = true;
            }
            else
            {
                var cert = _bleSecurityService.GetPairingCertificate(_atmoUnit.SerialNumber);
                IsBlePaired = cert != null && cert.Any();
            }
        }

    }
}
