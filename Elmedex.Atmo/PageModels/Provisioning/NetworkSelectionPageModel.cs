/*
 * Drives the Wi-Fi network choice step of unit setup over a Bluetooth LE link. Each time the page
 * appears, Initialize restarts BLE provisioning. On the first full pass it also decides WEP
 * support and runs a scan that fills DiscoveredNetworks with enabled entries, disabled entries and
 * a trailing "Other" card. Setting SelectedNetwork fires SelectNetwork, which hands the work to
 * the chosen item's own Select. The item-specific commands then show a modal password or
 * credentials page, store DesiredNetwork, or show an alert. A non-null DesiredNetwork enables
 * ConnectToCloud, which pushes the connecting page onto the setup flow.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Elmedex.Atmo.Domain;
using Elmedex.Atmo.Domain.Constants;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.Shared;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.Atmo.ViewModels.Provisioning;
using Elmedex.Atmo.ViewModels.Provisioning.WifiSelection;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Domain;
using Elmedex.ConEx.Domain.Exceptions;
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Domain.Provisioning.Enums;
using Elmedex.ConEx.Domain.Provisioning.Models;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Networking.BLE;
using Elmedex.ConEx.Services.Persistence;
using Xamarin.Forms;

namespace Elmedex.Atmo.PageModels.Provisioning
{
    /// <summary>
    /// Navigation, alerts, analytics, content strings, the setup flow service and the unit come
    /// from SetupPageModel; this class adds the BLE scan and the network-choice commands on top of
    /// them.
    /// </summary>
    public class NetworkSelectionPageModel : SetupPageModel
    {
        private OtherWifiViewModel _otherNetwork;
        private BaseWifiViewModel _selectedNetwork;
        /// <summary>
        /// Starts true so the view shows the scanning state before the first scan begins; each scan
        /// sets it true again, and either the success path or one of the registered error handlers
        /// sets it false.
        /// </summary>
        private bool _isScanning = true;
        /// <summary>
        /// Counts only scans that ran to the end; a scan that throws never reaches the increment.
        /// </summary>
        private int _numScans = 0;
        /// <summary>
        /// Null until a network is chosen; it is cleared again at the start of every scan and
        /// whenever password or credentials entry is cancelled.
        /// </summary>
        private DesiredNetwork _desiredNetwork;
        /// <summary>
        /// Decided once in Perform_Initialize; it controls both which scanned networks count as
        /// enabled and whether WEP is offered for the Other network.
        /// </summary>
        private bool _isWepSupported;
        private readonly IBleProvisioningService _bleProvisioningService;
        private readonly Func<IList<AlertActionViewModel>, CustomerSupportAlertViewModel> _customerSupportAlertViewModelFactory;
        private readonly Func<Func<ISetupFlowService, EnterNetworkPasswordPageModel>, SetupContainerPageModel<EnterNetworkPasswordPageModel>> _enterNetworkPasswordContainerPageModelFactory;
        private readonly Func<ISetupFlowService, IAtmoUnitViewModel, DesiredNetwork, EnterNetworkPasswordPageModel> _enterNetworkPasswordPageModelFactory;
        private readonly Func<Func<ISetupFlowService, EnterNetworkCredentialsPageModel>, SetupContainerPageModel<EnterNetworkCredentialsPageModel>> _enterNetworkCredentialsContainerPageModelFactory;
        private readonly Func<ISetupFlowService, IAtmoUnitViewModel, DesiredNetwork, IList<SecurityType>, EnterNetworkCredentialsPageModel> _enterNetworkCredentialsPageModelFactory;
        private readonly Func<ISetupFlowService, IAtmoUnitViewModel, DesiredNetwork, NetworkConnectingPageModel> _networkConnectingPageModelFactory;
        private readonly Func<ISetupFlowService, IAtmoUnitViewModel, NetworkSelectionInstructionsPageModel> _networkSelectionInstructionsPageModelFactory;
        /// <summary>
        /// Obtained from the unit in the constructor; its BleDevice is the target of every
        /// provisioning and scan call in this class.
        /// </summary>
        private readonly IBleConnectedAtmoUnit _bleConnected;

        /// <summary>
        /// Becomes true only after initialization, including the first scan, has finished, so an
        /// interrupted first pass is redone on the next appearance.
        /// </summary>
        private bool _initialized = false;

        public override string AnalyticsSection => "pairing";
        public override string AnalyticsDetail => "network selection";

        public IAsyncCommand Initialize { get; private set; }
        public IAsyncCommand RetrieveNearbyNetworks { get; private set; }
        public IAsyncCommand ConnectToCloud { get; private set; }
        public IAsyncCommand ShowTroubleshootingInfo { get; private set; }
        public IAsyncCommand SelectNetwork { get; private set; }

        public ICommand Back { get; private set; }

        public ObservableCollection<BaseWifiViewModel> DiscoveredNetworks { get; private set; }

        public OtherWifiViewModel OtherNetwork
        {
            get => _otherNetwork;
            set => SetProperty(ref _otherNetwork, value);
        }

        public BaseWifiViewModel SelectedNetwork
        {
            get => _selectedNetwork;
            set
            {
                // When SetProperty reports a change, including a change to null, SelectNetwork
                // runs; Perform_SelectNetwork ignores null, so the resets to null further down do
                // not start another selection.
                if (SetProperty(ref _selectedNetwork, value))
                {
                    SelectNetwork.Execute(this);
                }
            }
        }

        public bool IsScanning
        {
            get => _isScanning;
            set => SetProperty(ref _isScanning, value);
        }

        public int NumScans
        {
            get => _numScans;
            set => SetProperty(ref _numScans, value);
        }

        public DesiredNetwork DesiredNetwork
        {
            get => _desiredNetwork;
            set
            {
                // Re-evaluates ConnectToCloud, whose predicate is DesiredNetwork != null, so the
                // connect action is enabled and disabled together with the choice.
                if (SetProperty(ref _desiredNetwork, value))
                {
                    ConnectToCloud.ChangeCanExecute();
                }
            }
        }

        internal IAsyncCommand SelectValidNetwork { get; private set; }
        internal IAsyncCommand SelectOtherNetwork { get; private set; }
        internal IAsyncCommand SelectDisabledNetwork { get; private set; }

        public bool IsWepSupported
        {
            get => _isWepSupported;
            // Only Perform_Initialize sets this, which is why the setter is private.
            private set => SetProperty(ref _isWepSupported, value);
        }

        public NetworkSelectionPageModel(INavigator navigator,
                                             IAlertService alertService,
                                             IAnalyticsService analyticsService,
                                             IReplicatedContentService replicatedContentService,
                                             IProvisioningFlowService provisioningService,
                                             ISetupFlowService setupFlowService,
                                             IAtmoUnitViewModel atmoUnit,
                                             IAsyncCommandFactory commandFactory,
                                             IBleProvisioningService bleProvisioningService,
                                             Func<IList<AlertActionViewModel>, CustomerSupportAlertViewModel> customerSupportAlertViewModelFactory,
                                             Func<ISetupFlowService, IAtmoUnitViewModel, DesiredNetwork, EnterNetworkPasswordPageModel> enterNetworkPasswordPageModelFactory,
                                             Func<Func<ISetupFlowService, EnterNetworkPasswordPageModel>, SetupContainerPageModel<EnterNetworkPasswordPageModel>> enterNetworkPasswordContainerPageModelFactory,
                                             Func<ISetupFlowService, IAtmoUnitViewModel, DesiredNetwork, IList<SecurityType>, EnterNetworkCredentialsPageModel> enterNetworkCredentialsPageModelFactory,
                                             Func<Func<ISetupFlowService, EnterNetworkCredentialsPageModel>, SetupContainerPageModel<EnterNetworkCredentialsPageModel>> enterNetworkCredentialsContainerPageModelFactory,
                                             Func<ISetupFlowService, IAtmoUnitViewModel, DesiredNetwork, NetworkConnectingPageModel> networkConnectingPageModelFactory,
                                             Func<ISetupFlowService, IAtmoUnitViewModel, NetworkSelectionInstructionsPageModel> networkSelectionInstructionsPageModelFactory)
            : base(navigator, alertService, analyticsService, replicatedContentService, provisioningService, setupFlowService, atmoUnit)
        {
            _bleProvisioningService = bleProvisioningService;

            _customerSupportAlertViewModelFactory = customerSupportAlertViewModelFactory;
            _enterNetworkPasswordPageModelFactory = enterNetworkPasswordPageModelFactory;
            _enterNetworkPasswordContainerPageModelFactory = enterNetworkPasswordContainerPageModelFactory;
            _enterNetworkCredentialsPageModelFactory = enterNetworkCredentialsPageModelFactory;
            _enterNetworkCredentialsContainerPageModelFactory = enterNetworkCredentialsContainerPageModelFactory;
            _networkSelectionInstructionsPageModelFactory = networkSelectionInstructionsPageModelFactory;
            _networkConnectingPageModelFactory = networkConnectingPageModelFactory;

            // One OtherWifiViewModel instance lives as long as the page model and is appended
            // again at the end of DiscoveredNetworks after every scan.
            OtherNetwork = new OtherWifiViewModel(replicatedContentService);
            DiscoveredNetworks = new ObservableCollection<BaseWifiViewModel>();

            Initialize = commandFactory.Invoke(Perform_Initialize);
            RetrieveNearbyNetworks = commandFactory.Invoke(Perform_RetrieveNearbyNetworks);
            // Three handlers are registered on one command and matched by overload to the
            // exception type. Each clears IsScanning, because the scan method clears it only when
            // it finishes normally. UnexpectedValueException gets a no-Wi-Fi alert, a timeout is
            // absorbed without an alert, and any other exception returns false, meaning not
            // handled.
            RetrieveNearbyNetworks.Allow<UnexpectedValueException>(Handle_RetrieveNearbyNetworks);
            RetrieveNearbyNetworks.Allow<TimeoutException>(Handle_RetrieveNearbyNetworks);
            RetrieveNearbyNetworks.Allow<Exception>(Handle_RetrieveNearbyNetworks);
            SelectNetwork = commandFactory.Invoke(Perform_SelectNetwork);
            SelectValidNetwork = commandFactory.Invoke(Perform_SelectValidNetwork);
            SelectOtherNetwork = commandFactory.Invoke(Perform_SelectOtherNetwork);
            SelectDisabledNetwork = commandFactory.Invoke(Perform_SelectDisabledNetwork);
            ShowTroubleshootingInfo = commandFactory.Invoke(Perform_ShowTroubleshootingInfo);
            // The second argument is the CanExecute predicate, refreshed from the DesiredNetwork
            // setter.
            ConnectToCloud = commandFactory.Invoke(Perform_ConnectToCloud, () => DesiredNetwork != null);
            Back = commandFactory.Invoke(Perform_Back);

            _bleConnected = atmoUnit.GetBleConnected<IBleConnectedAtmoUnit>();
        }

        public override void OnAppearing(object sender, EventArgs e)
        {
            base.OnAppearing(sender, e);
            // Runs on every appearance; Perform_Initialize decides how much of the work is
            // repeated.
            Initialize.Execute(sender);
        }

        public override void OnDisappearing(object sender, EventArgs e)
        {
            if (RetrieveNearbyNetworks.IsExecuting)
            {
                // Stops an in-flight scan through its token when the page goes away, so a late
                // result does not refill the list of a page that is no longer shown.
                RetrieveNearbyNetworks.Cancel();
            }

            base.OnDisappearing(sender, e);
        }

        public override async Task<IDictionary<string, object>> GetMetadata()
        {
            // Always the same fixed metadata entry, independent of the page state.
            return new Dictionary<string, object> { { "event_name", "wifi_connection_start" } };
        }

        private async Task Perform_Initialize(object parameter, CancellationToken cancellationToken)
        {
            // Start (or Restart) Bl Provisioning
            await _bleProvisioningService.StartProvisioningAsync(_bleConnected.BleDevice, cancellationToken);

            // Finish
            if (_initialized)
            {
                // After the first full pass, a later appearance stops here: provisioning has been
                // restarted, but the network list and the WEP flag stay as they were.
                return;
            }

            if (_bleConnected is ISkyUnitViewModel)
            {
                // Only units that are ISkyUnitViewModel ask for firmware, and WEP counts as
                // supported only when the version is strictly greater than the named SkyFirmware
                // constant; every other unit type supports WEP.
                IsWepSupported = (await _bleConnected.GetFirmwareVersionAsync(cancellationToken)) > (SoftwareVersion)SkyFirmware.v1_1_7152;
            }
            else
            {
                IsWepSupported = true;
            }

            // Awaited, so _initialized is not set before the first scan completes; the Initialize
            // token is passed on, which lets Perform_Back's cancellation reach the scan as well.
            await RetrieveNearbyNetworks.ExecuteAsync(parameter, cancellationToken);

            _initialized = true;
        }

        private async Task Perform_Back(object parameter, CancellationToken cancellationToken)
        {
            if (Initialize.IsExecuting)
            {
                // Cancels an initialization still in progress, including its first scan, before
                // leaving the page.
                Initialize.Cancel();
            }

            var instructionsPage = _networkSelectionInstructionsPageModelFactory(_setupFlowService, atmoUnit);

            // Removes this page before pushing the instructions page, so the flow returns to the
            // instructions step rather than stacking a new page on top of this one.
            _setupFlowService.Remove(this);
            _setupFlowService.Push(instructionsPage);
        }

        private async Task Perform_SelectNetwork(object parameter, CancellationToken cancellationToken)
        {
            if (SelectedNetwork != null)
            {
                // Passes this page model to the item, so each kind of list entry decides how its
                // selection is handled.
                await SelectedNetwork.Select(this);
            }
        }

        private async Task Perform_RetrieveNearbyNetworks(object parameter, CancellationToken cancellationToken)
        {
            // Matches whole SSIDs only: for example "Hidden1234" is skipped, while "Hidden" alone
            // or "MyHidden12" still appears.
            var hiddenRegex = new Regex(@"^Hidden\d+$");

            // Tell End User We Are Doing Something!

            HideAlert();
            // Clears any alert left over from an earlier failed scan before showing the scanning
            // state again.
            IsScanning = true;

            // Get Networks

            DesiredNetwork = null;
            // The previous choice and list are dropped before the await, so during a rescan
            // ConnectToCloud is disabled and the list is empty.
            DiscoveredNetworks.Clear();

            // The command's token is passed through so OnDisappearing and Perform_Back can abandon
            // the wait.
            var networks = await _bleProvisioningService.RetrieveNearbyNetworksAsync(_bleConnected.BleDevice, cancellationToken, true);

            // Process Access Points

            foreach (var network in networks.Networks)
            {
                // Do Not Show "Hiddenxxxx" Networks

                if (hiddenRegex.IsMatch(network.Ssid))
                {
                    continue;
                }

                // Declared as WifiViewModel, so DisabledWifiViewModel derives from it and both
                // kinds can share the list.
                WifiViewModel wifiViewModel;

                // Add "Enabled" Networks

                if (network.SecurityType.IsEnabled(!IsWepSupported))
                {
                    // IsEnabled receives the negation of IsWepSupported; a network it rejects is
                    // not dropped but listed as disabled in the else branch.
                    wifiViewModel = new WifiViewModel(network);
                }

                // Add "Disabled" Networks

                else
                {
                    // Disabled entries stay visible, so choosing one can explain through an alert
                    // why it cannot be used.
                    wifiViewModel = new DisabledWifiViewModel(network);
                }

                // Add Network To List

                DiscoveredNetworks.Add(wifiViewModel);
            }

            // Add "Other" Network Card

            DiscoveredNetworks.Add(OtherNetwork);

            // Finish

            IsScanning = false;

            // Runs only after the Other card has been appended, so NumScans counts completed
            // lists.
            NumScans += 1;
        }

        private async Task Perform_ConnectToCloud(object parameter, CancellationToken cancellationToken)
        {
            if (DesiredNetwork == null)
            {
                // Returns without navigating whenever no network is chosen, whatever path invoked
                // the command.
                return;
            }

            var nextPage = _networkConnectingPageModelFactory(_setupFlowService, atmoUnit, DesiredNetwork);

            nextPage.IsSkipNetworkSelection = false;

            // Pushes onto the setup flow and leaves this page beneath it, unlike Back, which
            // removes this page first.
            _setupFlowService.Push(nextPage);
        }

        private async Task Perform_ShowTroubleshootingInfo(object parameter, CancellationToken cancellationToken)
        {
            // Button

            var hideButton = new AlertActionViewModel()
            {
                Text = ReplicatedContentService.GetString("Alert_Button_WiFiTroubleshooting"),
                Command = new Command(HideAlert),
                ActionType = AlertActionType.Primary,
            };

            // Customer Support Alert

            var customerSupportViewModel = _customerSupportAlertViewModelFactory(
                new[] { hideButton }
            );

            // These analytics tags belong to the alert and are separate from this page's own
            // AnalyticsSection and AnalyticsDetail.
            customerSupportViewModel.AnalyticsPageSection = "pairing";
            customerSupportViewModel.AnalyticsPageDetail = "wifi troubleshooting";

            customerSupportViewModel.CanClose = true;
            // All alert text and the support phone number are looked up by key from replicated
            // content each time the alert is built.
            customerSupportViewModel.Heading = ReplicatedContentService.GetString("Alert_Title_WiFiTroubleshooting");
            customerSupportViewModel.MessageBeforeUrl = ReplicatedContentService.GetString("Alert_Message_WiFiTroubleshooting_BeforeUrl");
            customerSupportViewModel.MessageBetweenUrlPhone = ReplicatedContentService.GetString("Alert_Message_WiFiTroubleshooting_BetweenUrlPhone");
            customerSupportViewModel.MessageAfterPhone = ReplicatedContentService.GetString("Alert_Message_WiFiTroubleshooting_AfterPhone");
            customerSupportViewModel.PhoneNumber = ReplicatedContentService.GetString("Phone_Support_CustomerServiceAlert");

            // Fire Alert

            ShowAlert(customerSupportViewModel);
        }

        private async Task Perform_SelectValidNetwork(object parameter, CancellationToken cancellationToken)
        {
            // The chosen item arrives as the command parameter, while SelectedNetwork must still
            // be set for the method to go on.
            var network = parameter as WifiViewModel;

            if (SelectedNetwork == null)
            {
                return;
            }

            // Clears every IsSelected flag first, so only the network marked at the end of this
            // method stays highlighted.
            DeselectAllNetworks();

            // Secure networks go through a modal password page and then connect at once; open
            // networks only become DesiredNetwork and wait for ConnectToCloud.
            if (network.IsSecure)
            {
                var desiredNetwork = new DesiredNetwork
                {
                    Ssid = network.Ssid,
                    SecurityType = network.SecurityType,
                };

                EnterNetworkPasswordPageModel enterPasswordPageModel = null;

                // The container builds the password page itself through this lambda, which also
                // captures that page in enterPasswordPageModel; the subscriptions below depend on
                // the capture having happened by the time the factory returns.
                var containerPageModel = _enterNetworkPasswordContainerPageModelFactory(flowService =>
                {
                    return enterPasswordPageModel = _enterNetworkPasswordPageModelFactory(flowService, atmoUnit, desiredNetwork);
                });

                // Turns the page's Confirmed and Cancelled events into an awaitable task:
                // confirming completes it with true, cancelling marks it cancelled.
                var tcs = new TaskCompletionSource<bool>();

                EventHandler confirmed = null;
                EventHandler cancelled = null;

                // Each handler detaches both handlers, so whichever event comes first settles the
                // task and later events no longer reach this page model; TrySet calls also
                // tolerate a second completion.
                confirmed = (sender, e) =>
                {
                    enterPasswordPageModel.Confirmed -= confirmed;
                    enterPasswordPageModel.Cancelled -= cancelled;

                    tcs.TrySetResult(true);
                };

                cancelled = (sender, e) =>
                {
                    enterPasswordPageModel.Confirmed -= confirmed;
                    enterPasswordPageModel.Cancelled -= cancelled;

                    tcs.TrySetCanceled();
                };

                enterPasswordPageModel.Confirmed += confirmed;
                enterPasswordPageModel.Cancelled += cancelled;

                // The user's answer is awaited separately through the task below, after the modal
                // has been pushed.
                await _navigator.PushModalAsync(containerPageModel, true);

                try
                {
                    // A cancelled task throws TaskCanceledException here and control jumps to the
                    // catch, so PopModalAsync runs only after confirmation.
                    await tcs.Task;

                    await _navigator.PopModalAsync(true);
                }
                catch (TaskCanceledException)
                {
                    // On cancel both selections are cleared and the method returns before any item
                    // is marked selected.
                    SelectedNetwork = null;
                    DesiredNetwork = null;

                    return;
                }

                // Stored only after confirmation; ConnectToCloud then runs immediately, so
                // confirming a password moves straight on to the connecting page.
                DesiredNetwork = desiredNetwork;

                await ConnectToCloud.ExecuteAsync(null);
            }
            else
            {
                // Open networks need no password: the choice is stored, which enables
                // ConnectToCloud for the user to trigger.
                DesiredNetwork = new DesiredNetwork
                {
                    Ssid = network.Ssid,
                    SecurityType = network.SecurityType,
                };
            }

            // The item is marked before SelectedNetwork is reset; the reset runs SelectNetwork
            // again with null, which does nothing.
            SelectedNetwork.IsSelected = true;
            SelectedNetwork = null;
        }

        private async Task Perform_SelectOtherNetwork(object parameter, CancellationToken cancellationToken)
        {
            // Cleared at the start because this path never reads SelectedNetwork.
            SelectedNetwork = null;

            DeselectAllNetworks();

            // Prepare For Credentials

            var desiredNetwork = new DesiredNetwork
            {
                Hidden = true,
                SecurityType = SecurityType.Open,
            };

            // Open is the starting security type and Open and WPA are both offered; WEP is added
            // only when IsWepSupported, so a unit at or below the firmware threshold is offered
            // Open and WPA only.
            var supportedSecurityTypes = new List<SecurityType> { SecurityType.Open, SecurityType.WPA };

            if (IsWepSupported)
            {
                supportedSecurityTypes.Add(SecurityType.WEP);
            }

            EnterNetworkCredentialsPageModel enterNetworkCredentialsPageModel = null;

            // The same capture pattern as the password flow; the desiredNetwork object handed to
            // the credentials page is the one stored after confirmation.
            var containerPageModel = _enterNetworkCredentialsContainerPageModelFactory(flowService =>
            {
                return enterNetworkCredentialsPageModel = _enterNetworkCredentialsPageModelFactory(flowService, atmoUnit, desiredNetwork, supportedSecurityTypes);
            });

            // Same event-to-task bridge as in Perform_SelectValidNetwork: confirming completes the
            // task, cancelling cancels it, and both handlers detach themselves.
            var tcs = new TaskCompletionSource<bool>();

            EventHandler confirmed = null;
            EventHandler cancelled = null;

            confirmed = (sender, e) =>
            {
                enterNetworkCredentialsPageModel.Confirmed -= confirmed;
                enterNetworkCredentialsPageModel.Cancelled -= cancelled;

                tcs.TrySetResult(true);
            };

            cancelled = (sender, e) =>
            {
                enterNetworkCredentialsPageModel.Confirmed -= confirmed;
                enterNetworkCredentialsPageModel.Cancelled -= cancelled;

                tcs.TrySetCanceled();
            };

            enterNetworkCredentialsPageModel.Confirmed += confirmed;
            enterNetworkCredentialsPageModel.Cancelled += cancelled;

            await _navigator.PushModalAsync(containerPageModel, true);

            try
            {
                // Throws TaskCanceledException on cancel, so the modal is popped only after
                // confirmation.
                await tcs.Task;

                await _navigator.PopModalAsync(true);
            }
            catch (TaskCanceledException)
            {
                SelectedNetwork = null;
                DesiredNetwork = null;

                return;
            }

            // The object that was given to the credentials page becomes DesiredNetwork, and the
            // connecting page is then reached through ConnectToCloud.
            DesiredNetwork = desiredNetwork;

            await ConnectToCloud.ExecuteAsync(null);
        }

        private async Task Perform_SelectDisabledNetwork(object parameter, CancellationToken cancellationToken)
        {
            // No navigation happens on this path; the selection is cleared and the user only gets
            // an alert about the network.
            SelectedNetwork = null;

            DeselectAllNetworks();

            // Button

            var hideButton = new AlertActionViewModel()
            {
                Text = ReplicatedContentService.GetString("Alert_Button_InaccessibleNetwork"),
                Command = new Command(HideAlert),
                ActionType = AlertActionType.Primary,
            };

            // Customer Support Alert

            var customerSupportViewModel = _customerSupportAlertViewModelFactory(
                new[] { hideButton }
            );

            customerSupportViewModel.AnalyticsPageSection = "pairing";
            // Tags this alert for analytics separately from the troubleshooting and no-network
            // alerts.
            customerSupportViewModel.AnalyticsPageDetail = "unsupported network";

            customerSupportViewModel.CanClose = true;
            customerSupportViewModel.Heading = ReplicatedContentService.GetString("Alert_Title_InaccessibleNetwork");
            customerSupportViewModel.MessageBeforeUrl = ReplicatedContentService.GetString("Alert_Message_InaccessibleNetwork_BeforeUrl");
            customerSupportViewModel.MessageBetweenUrlPhone = ReplicatedContentService.GetString("Alert_Message_InaccessibleNetwork_BetweenUrlPhone");
            customerSupportViewModel.MessageAfterPhone = ReplicatedContentService.GetString("Alert_Message_InaccessibleNetwork_AfterPhone");
            customerSupportViewModel.PhoneNumber = ReplicatedContentService.GetString("Phone_Support_CustomerServiceAlert");

            // Fire Alert

            ShowAlert(customerSupportViewModel);
        }

        private bool Handle_RetrieveNearbyNetworks(UnexpectedValueException ex)
        {
            // Called when the scan throws UnexpectedValueException; it tracks an analytics event
            // and then shows an alert, leaving the cleared list without the Other card.
            IsScanning = false;

            // Track Event

            _analyticsService.TrackEvent("wifi_out_of_range", new Dictionary<string, object>
            {
                { "event_category", "error" },
                { "event_name", "no wifi in range" }
            });

            // Button

            var hideButton = new AlertActionViewModel()
            {
                Text = ReplicatedContentService.GetString("Alert_PrimaryButton_NoWiFiInRange"),
                Command = new Command(HideAlert),
                ActionType = AlertActionType.Primary,
            };

            // Customer Support Alert

            var customerSupportViewModel = _customerSupportAlertViewModelFactory(
                new[] { hideButton }
            );

            customerSupportViewModel.AnalyticsPageSection = "pairing";
            customerSupportViewModel.AnalyticsPageDetail = "no network found";

            customerSupportViewModel.CanClose = true;
            customerSupportViewModel.Heading = ReplicatedContentService.GetString("Alert_Title_NoWiFiInRange");
            // The body reuses the WiFiTroubleshooting message strings; only the title and the
            // button text differ from the troubleshooting alert.
            customerSupportViewModel.MessageBeforeUrl = ReplicatedContentService.GetString("Alert_Message_WiFiTroubleshooting_BeforeUrl");
            customerSupportViewModel.MessageBetweenUrlPhone = ReplicatedContentService.GetString("Alert_Message_WiFiTroubleshooting_BetweenUrlPhone");
            customerSupportViewModel.MessageAfterPhone = ReplicatedContentService.GetString("Alert_Message_WiFiTroubleshooting_AfterPhone");
            customerSupportViewModel.PhoneNumber = ReplicatedContentService.GetString("Phone_Support_CustomerServiceAlert");

            // Fire Alert

            ShowAlert(customerSupportViewModel);

            // Returning true reports the exception as handled.
            return true;
        }

        private bool Handle_RetrieveNearbyNetworks(TimeoutException ex)
        {
            // Only stops the scanning state: no alert or analytics event is raised, and the list,
            // cleared before the wait, stays empty without the Other card.
            IsScanning = false;

            return true;
        }

        private bool Handle_RetrieveNearbyNetworks(Exception ex)
        {
            // Clears the scanning state even though the exception is passed on, so the view does
            // not stay in scanning mode.
            IsScanning = false;

            // Do Not Handle

            return false;
        }

        private void DeselectAllNetworks()
        {
            // Resets every entry, including the Other card when it is in the list.
            foreach (var network in DiscoveredNetworks)
            {
                network.IsSelected = false;
            }
        }
    }
}
