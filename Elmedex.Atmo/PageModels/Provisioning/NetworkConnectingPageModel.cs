/*
 * Drives the part of device setup that runs while a unit joins Wi‑Fi and gets paired to the cloud
 * account over its BLE link, then decides which setup page comes next. Showing the page starts the
 * Connect command. That command optionally sends network credentials over BLE, writes a random
 * proof token, pairs the unit in the cloud, pulls its name and location, saves it, pushes
 * metadata, subscribes to notifications and drops the BLE link. Failures are turned into alerts by
 * the handlers registered on the commands, and some of those start the password or credential
 * re-entry flows. ProvisioningStep and _provisioningAnalyticsStatus track progress for the UI and
 * for the analytics event sent when the page disappears.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Elmedex.Atmo.Domain.Constants;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.Services.Things;
using Elmedex.Atmo.Shared;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.Atmo.ViewModels.Provisioning;
using Elmedex.Atmo.ViewModels.Unit;
using Xamarin.Forms;
using Elmedex.ConEx.Domain.ApiGateway;
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Domain.Models.Things;
using Elmedex.ConEx.Domain.Models.Things.Abstract;
using Elmedex.ConEx.Domain.Provisioning.Enums;
using Elmedex.ConEx.Domain.Provisioning.Exceptions;
using Elmedex.ConEx.Domain.Provisioning.Models;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.ApiGateway;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Logging;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Networking.BLE;
using Elmedex.ConEx.Services.Persistence;
using Elmedex.ConEx.Services.Things;
using Elmedex.Atmo.PageModels.Unit.Details;

namespace Elmedex.Atmo.PageModels.Provisioning
{
    public class NetworkConnectingPageModel : SetupPageModel
    {
        /// <summary>
        /// Set to true when the cloud reports other users on the unit, and back to false just
        /// before they are removed; Perform_Advance uses it to choose between the name/location
        /// page and the registration or success page.
        /// </summary>
        private bool _isSkipNameLocationPage;
        /// <summary>
        /// Advanced by Perform_Connect and the BLE progress callbacks in the order
        /// ConnectingToNetwork, ConnectingToCloud, SecuringConnection, Pairing; with no desired
        /// network it goes straight to Pairing.
        /// </summary>
        private ProvisioningStep _provisioningStep;
        /// <summary>
        /// Only read here, in Perform_Advance, to decide whether the earlier password and
        /// network-selection page models are handed to the flow service for removal.
        /// </summary>
        private bool _isSkipNetworkSelection;
        /// <summary>
        /// Password from the previous failed attempt, compared in Perform_ReEnterPassword to spot a
        /// retry with an unchanged password.
        /// </summary>
        private string _previouslyEnteredPassword;
        private bool _isIndia;

        private readonly IBleProvisioningService _bleProvisioningService;
        private readonly ICloudAtmoUnitsService _cloudThingsService;
        private readonly IStoredAtmoUnitsService _storedUnitsService;
        private readonly ILogger _logger;
        private readonly IAtmoUnitListService _unitListService;

        private readonly AlertViewModelFactory _alertViewModelFactory;
        private readonly Func<ISetupFlowService, IAtmoUnitViewModel, SetupSuccessPageModel> _setupSuccessPageModelFactory;
        private readonly Func<ISetupFlowService, IAtmoUnitViewModel, NetworkConnectedPageModel> _networkConnectedPageModelFactory;
        private readonly Func<Func<ISetupFlowService, EnterNetworkPasswordPageModel>, SetupContainerPageModel<EnterNetworkPasswordPageModel>> _enterNetworkPasswordContainerPageModelFactory;
        private readonly Func<ISetupFlowService, IAtmoUnitViewModel, DesiredNetwork, EnterNetworkPasswordPageModel> _enterNetworkPasswordPageModelFactory;
        private readonly Func<Func<ISetupFlowService, EnterNetworkCredentialsPageModel>, SetupContainerPageModel<EnterNetworkCredentialsPageModel>> _enterNetworkCredentialsContainerPageModelFactory;
        private readonly Func<ISetupFlowService, IAtmoUnitViewModel, DesiredNetwork, IList<SecurityType>, EnterNetworkCredentialsPageModel> _enterNetworkCredentialsPageModelFactory;
        private readonly Func<ISetupFlowService, IAtmoUnitViewModel, NetworkSelectionPageModel> _networkSelectionPageModelFactory;
        private readonly Func<ISetupFlowService, IAtmoUnitViewModel, RegistrationProvisioningPageModel> _registrationProvisioningPageModelFactory;
        /// <summary>
        /// Optional network to join; when null, Perform_Connect skips both the BLE network
        /// connection and the cloud metadata update.
        /// </summary>
        private readonly DesiredNetwork _desiredNetwork;
        /// <summary>
        /// BLE view of the unit, taken from atmoUnit at the end of the constructor; used for the
        /// firmware version, provisioning calls and the final disconnect.
        /// </summary>
        private readonly IBleConnectedAtmoUnit _bleConnected;


        private RegistrationViewModel _registrationViewModel;

        /// <summary>
        /// Last milestone reached, as a numbered text; progress callbacks, fault handlers and
        /// Perform_Connect overwrite it, and OnDisappearing reports whatever value it holds last.
        /// </summary>
        private string _provisioningAnalyticsStatus;

        public override string AnalyticsSection { get { return "pairing"; } }
        public override string AnalyticsDetail { get { return "connecting to cloud"; } }

        public IAsyncCommand Connect { get; private set; }
        public IAsyncCommand Cancel { get; private set; }
        public IAsyncCommand Advance { get; private set; }
        public IAsyncCommand ConfirmUnpairOthers { get; private set; }
        public IAsyncCommand UnpairOthers { get; private set; }
        public IAsyncCommand ReEnterPassword { get; private set; }
        public IAsyncCommand ReEnterNetworkCredentials { get; private set; }
        public ICommand Back { get; private set; }

        public bool IsSkipNameLocationPage
        {
            get { return _isSkipNameLocationPage; }
            set { SetProperty(ref _isSkipNameLocationPage, value); }
        }

        public ProvisioningStep ProvisioningStep
        {
            get { return _provisioningStep; }
            set { SetProperty(ref _provisioningStep, value); }
        }

        public bool IsSkipNetworkSelection
        {
            get { return _isSkipNetworkSelection; }
            set { SetProperty(ref _isSkipNetworkSelection, value); }
        }

        /// <summary>
        /// True only when the country preference is "IN" and stored units are in mock mode, as
        /// worked out once by GetCulture in the constructor.
        /// </summary>
        public bool IsMockIndia
        {
            get { return _isIndia; }
            set { SetProperty(ref _isIndia, value); }
        }

        public NetworkConnectingPageModel(INavigator navigator,
                                            IAlertService alertService,
                                            IAnalyticsService analyticsService,
                                            IReplicatedContentService replicatedContentService,
                                            IProvisioningFlowService provisioningService,
                                            ISetupFlowService setupFlowService,
                                            IAtmoUnitViewModel atmoUnit,
                                            IAsyncCommandFactory commandFactory,
                                            IBleProvisioningService bleProvisioningService,
                                            ICloudAtmoUnitsService cloudThingsService,
                                            IStoredAtmoUnitsService storedUnitsService,
                                            ILogger logger,
                                            IAtmoUnitListService unitListService,
                                            AlertViewModelFactory alertViewModelFactory,
                                            Func<ISetupFlowService, IAtmoUnitViewModel, SetupSuccessPageModel> setupSuccessPageModelFactory,
                                            Func<ISetupFlowService, IAtmoUnitViewModel, NetworkConnectedPageModel> networkConnectedPageModelFactory,
                                            Func<ISetupFlowService, IAtmoUnitViewModel, DesiredNetwork, EnterNetworkPasswordPageModel> enterNetworkPasswordPageModelFactory,
                                            Func<Func<ISetupFlowService, EnterNetworkPasswordPageModel>, SetupContainerPageModel<EnterNetworkPasswordPageModel>> enterNetworkPasswordContainerPageModelFactory,
                                            Func<ISetupFlowService, IAtmoUnitViewModel, DesiredNetwork, IList<SecurityType>, EnterNetworkCredentialsPageModel> enterNetworkCredentialsPageModelFactory,
                                            Func<Func<ISetupFlowService, EnterNetworkCredentialsPageModel>, SetupContainerPageModel<EnterNetworkCredentialsPageModel>> enterNetworkCredentialsContainerPageModelFactory,
                                             Func<ISetupFlowService, IAtmoUnitViewModel, NetworkSelectionPageModel> networkSelectionPageModelFactory,
                                             Func<ISetupFlowService, IAtmoUnitViewModel, RegistrationProvisioningPageModel> registrationProvisioningPageModelFactory,
                                             RegistrationViewModel registrationViewModel,
                                            ICultureService cultureService,
                                            DesiredNetwork desiredNetwork = null)
            : base(navigator, alertService, analyticsService, replicatedContentService, provisioningService, setupFlowService, atmoUnit)
        {
            _bleProvisioningService = bleProvisioningService;
            _cloudThingsService = cloudThingsService;
            _storedUnitsService = storedUnitsService;
            _logger = logger;
            _unitListService = unitListService;
            _registrationViewModel = registrationViewModel;

            _alertViewModelFactory = alertViewModelFactory;
            _setupSuccessPageModelFactory = setupSuccessPageModelFactory;
            _networkConnectedPageModelFactory = networkConnectedPageModelFactory;
            _registrationProvisioningPageModelFactory = registrationProvisioningPageModelFactory;
            _enterNetworkPasswordPageModelFactory = enterNetworkPasswordPageModelFactory;
            _enterNetworkPasswordContainerPageModelFactory = enterNetworkPasswordContainerPageModelFactory;
            _enterNetworkCredentialsPageModelFactory = enterNetworkCredentialsPageModelFactory;
            _enterNetworkCredentialsContainerPageModelFactory = enterNetworkCredentialsContainerPageModelFactory;
            _networkSelectionPageModelFactory = networkSelectionPageModelFactory;
            _desiredNetwork = desiredNetwork;

            // Runs before the commands are built, so IsMockIndia is already set when the page
            // first binds.
            GetCulture(cultureService, storedUnitsService);

            // Each Allow<T> registration binds the Connect_Handle overload or handler whose
            // parameter type is T, so network faults, gateway errors and all other exceptions end
            // in their own alert.
            Connect = commandFactory.Invoke(Perform_Connect);
            Connect.Allow<NetworkConnectException>(Connect_Handle);
            Connect.Allow<Exception>(Connect_Handle);
            Connect.Allow<ApiGatewayException>(Pairing_Handle);

            Cancel = commandFactory.Invoke(Perform_Cancel);
            Advance = commandFactory.Invoke(Perform_Advance);

            ConfirmUnpairOthers = commandFactory.Invoke(Perform_ConfirmUnpairOthers);
            UnpairOthers = commandFactory.Invoke(Perform_UnpairOthers);
            // A failure while removing other users shows its own alert rather than failing the
            // command.
            UnpairOthers.Allow<Exception>(Unpair_Handle);

            ReEnterPassword = commandFactory.Invoke(Perform_ReEnterPassword);
            ReEnterNetworkCredentials = commandFactory.Invoke(Perform_ReEnterNetworkCredentials);

            Back = commandFactory.Invoke(Perform_Back);

            _bleConnected = atmoUnit.GetBleConnected<IBleConnectedAtmoUnit>();
        }

        /// <summary>
        /// Resets the analytics status to the first milestone each time the page shows, then starts
        /// the connect sequence.
        /// </summary>
        public override void OnAppearing(object sender, EventArgs e)
        {
            base.OnAppearing(sender, e);

            _provisioningAnalyticsStatus = "01.0 connecting to cloud - beginning";

            // Guards against a second concurrent run when the page reappears while a connect is
            // still in progress. ExecuteAsync is not awaited, so OnAppearing returns at once.
            if (Connect.IsExecuting == false)
            {
                Connect.ExecuteAsync(null);
            }
        }

        public override void OnDisappearing(object sender, EventArgs e)
        {
            // Sends the furthest milestone reached, so a user who leaves mid-setup is recorded
            // against the step they reached.
            _analyticsService.TrackEvent("provisioning_status", new Dictionary<string, object>
            {
                { "lastStatus", _provisioningAnalyticsStatus },
                { "event_category", "lastStatus" },
                { "event_name", _provisioningAnalyticsStatus }
            });
           base.OnDisappearing(sender, e);
        }
        /// <summary>
        /// Cancels a running connect through its cancellation token so that BLE and cloud work
        /// stops once the page is torn down.
        /// </summary>
        public override void Dispose()
        {
            if (Connect.IsExecuting)
            {
                Connect.Cancel();
            }

            base.Dispose();
        }

        /// <summary>
        /// Back reuses Cancel, so the hardware back action hides alerts, stops the connect and pops
        /// the page just like the alert button.
        /// </summary>
        private async Task Perform_Back(object parameter, CancellationToken cancellationToken)
        {
           await Cancel.ExecuteAsync(null);
        }

        /// <summary>
        /// Main connect sequence. Order matters: the unit must be on a network before the proof
        /// token and pairing, pairing must give CloudId before the cloud lookup, and BLE is dropped
        /// only after cloud work is done. Exceptions thrown here go to the handlers registered in
        /// the constructor.
        /// </summary>
        private async Task Perform_Connect(object parameter, CancellationToken cancellationToken)
        {
            try
            {
                        var firmware = await _bleConnected.GetFirmwareVersionAsync(cancellationToken);

                // Converts the raw firmware value to SoftwareVersion so it can be compared with
                // the SkyFirmware constants below.
                SoftwareVersion firmwareVersion = firmware;

                // Times everything from here up to the BLE disconnect, including the network join
                // when there is one; the result is logged as the "wifi connect" metric.
                var stopwatch = Stopwatch.StartNew();

                if (_desiredNetwork != null)
                {
                    // Progress callbacks passed to ConnectToNetworkAsync move the step on and
                    // record analytics milestones as the unit reports each stage.
                    ProvisioningStep = ProvisioningStep.ConnectingToNetwork;

                    //username/password support is available on Sky/mini after 1.2.7222
                    bool supportsCredentials = (_bleConnected is IBleConnectedMiniUnit) || firmwareVersion > SkyFirmware.v1_2_7222;

                    // Throws exception if unsuccessful
                    await _bleProvisioningService.ConnectToNetworkAsync(_bleConnected.BleDevice, _desiredNetwork, supportsCredentials, Provision_OnNetworkConnected, Provision_OnInternetConnected, Provision_OnPlatformConnected, Provision_OnCertificateValid, cancellationToken, TimeSpan.FromMinutes(3));
                }

                // Mini units always qualify; Sky units qualify only above the listed firmware.
                // This single flag controls both whether the token write waits for a request
                // status and which retry count PairAsync gets.
                bool isProofTokenVersioningSupported = (_bleConnected is IBleConnectedMiniUnit) || firmwareVersion > SkyFirmware.v1_1_7152;

                // A GUID in "N" format is 32 hex digits with no dashes; the first 20 are kept as
                // the token. The same token is written to the unit and then sent to the cloud in
                // PairAsync.
                var proofToken = Guid.NewGuid().ToString("N").Substring(0, 20);
                await _bleProvisioningService.WriteProofTokenAsync(_bleConnected.BleDevice, proofToken, cancellationToken, waitForRequestStatus: isProofTokenVersioningSupported);

                _provisioningAnalyticsStatus = "09.0 connecting to cloud - mobile sent proof token";
                ProvisioningStep = ProvisioningStep.Pairing;

                IThingPairing pairingResponse;
                if(isProofTokenVersioningSupported)
                {
                    // Sometimes unbriging is slow and times out, but sometimes is fast and doens't
                    // So the Perform_Connect function tries with quick (2s) timeouts before possibly erroring
                    // If we don't do this it can take >10s to complete and the spinner can be infuriating
                    pairingResponse = await PairAsync(proofToken, cancellationToken, 0);
                }
                else
                {
                    // Older firmware uses PairAsync's default of 10 retries, so up to 11 attempts,
                    // each after a 2 second delay.
                    pairingResponse = await PairAsync(proofToken, cancellationToken);
                }

                // CloudId must be set here because the GetThingAsync call below and
                // UnpairOthersAsync later both use it.
                atmoUnit.StoredUnit.CloudId = pairingResponse.ThingId;
                atmoUnit.ConnectionType = ConnectionType.Cloud;

                var response = await _cloudThingsService.GetThingAsync(atmoUnit.StoredUnit.CloudId, atmoUnit.ThingType, cancellationToken, true, true, true);
                // Name and location from the cloud replace local values only when present; a
                // location string that Enum.TryParse cannot match leaves Location unchanged.
                if (response?.Info?.Thing != null)
                {
                    if (response.Info.Thing.TryGetValue("name", out var name))
                        atmoUnit.StoredUnit.Name = name.ToString();
                    if (response.Info.Thing.TryGetValue("location", out var location))
                        if (Enum.TryParse(location.ToString(), out Domain.Enums.Location unitLocation))
                            atmoUnit.StoredUnit.Location = unitLocation;
                }
                // Saves the unit with its new CloudId before metadata and notification work, so it
                // is stored even if later steps fail.
                _storedUnitsService.SaveOrUpdate(atmoUnit.StoredUnit);

                // Pushes local name, location and coordinates to the cloud only after a fresh
                // network provisioning.
                if (_desiredNetwork != null)
                {
                    await UpdateUnitDataAsync(atmoUnit.StoredUnit);
                }

                _provisioningAnalyticsStatus = "10.0 connecting to cloud - pairing completed";

                // Last cancellation check before notifications; a cancel during earlier awaits
                // ends the sequence before anything is subscribed.
                cancellationToken.ThrowIfCancellationRequested();
                // A subscription failure only changes the analytics milestone; setup carries on
                // either way.
                var notificationSubscriptionSucceeded = await SubscribeToDefaultNotificationsAsync(atmoUnit, cancellationToken);
                if(notificationSubscriptionSucceeded)
                {
                    _provisioningAnalyticsStatus = "11.0 connecting to cloud - subscribed to notifications";
                }
                else
                {
                    _provisioningAnalyticsStatus = "12.0 connecting to cloud - notification subscription failed";
                }

                // The handler is detached first so this deliberate disconnect is not handled as a
                // lost connection.
                _bleConnected.Disconnected -= BleUnitDisconnected;
                await _bleConnected.DisconnectAsync();

                stopwatch.Stop();
                long stopwatchMillis = stopwatch.ElapsedMilliseconds;

                _analyticsService.LogPerformanceMetric(
                    "provisioning",
                    "wifi connect",
                    stopwatchMillis
                );

                // With no other users the flow advances at once. With IsMultiUserMock set, the
                // other-users alert shows even when NumOtherUsers is 0, and it is built with that
                // count of 0.
                if (pairingResponse.NumOtherUsers == 0 && _storedUnitsService.IsMultiUserMock == false)
                {
                    await Advance.ExecuteAsync(parameter, cancellationToken);
                    return;
                }

                // Set before the alert, so that both "keep other users" (Advance) and declining
                // the removal go to the registration or success page instead of the name/location
                // page.
                IsSkipNameLocationPage = true;
                var alertViewModel = _alertViewModelFactory.Invoke(new OtherUsersPairedViewModel(pairingResponse.NumOtherUsers),
                new[]
                        {
                        new AlertActionViewModel()
                        {
                            AutomationId = "Button_RemoveOtherUsers",
                            ClickCategory = "unit already paired",
                            ClickDetail = "remove other users",
                            Command = ConfirmUnpairOthers,
                            Text = ReplicatedContentService.GetString("Alert_Button_UnitAlreadyPaired_RemoveOtherUsers"),
                        },
                        new AlertActionViewModel()
                        {
                            AutomationId = "Button_KeepOtherUsers",
                            ClickCategory = "unit already paired",
                            ClickDetail = "keep other users",
                            Command = Advance,
                            Text = ReplicatedContentService.GetString("Alert_Button_UnitAlreadyPaired_KeepOtherUsers"),
                            ActionType = Shared.AlertActionType.Primary
                        },
                    });

                alertViewModel.Title = ReplicatedContentService.GetString("Alert_Title_UnitAlreadyPaired");
                alertViewModel.AnalyticsPageSection = "pairing";
                alertViewModel.AnalyticsPageDetail = "unit already paired";
                ShowAlert(alertViewModel);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Pops this page off the setup flow after stopping any running connect; it is the button
        /// command of every connection error alert.
        /// </summary>
        private async Task Perform_Cancel(object parameter, CancellationToken cancellationToken)
        {
            HideAlert();

            if (Connect.IsExecuting)
            {
                Connect.Cancel();
            }

            _setupFlowService.Pop();
        }

        /// <summary>
        /// Second step of removal: swaps the other-users alert for a confirmation whose "no"
        /// advances and whose "yes" runs UnpairOthers.
        /// </summary>
        private async Task Perform_ConfirmUnpairOthers(object parameter, CancellationToken cancellationToken)
        {
            HideAlert();

            var alertViewModel = _alertViewModelFactory.Invoke(new ConfirmRemoveOtherUsersViewModel(),
                new[]
                        {
                        new AlertActionViewModel()
                        {
                            AutomationId = "Button_DeclineRemoveOtherUsers",
                            ClickCategory = "unit already paired",
                            ClickDetail = "decline remove other users",
                            Command = Advance,
                            Text = ReplicatedContentService.GetString("Alert_Button_ConfirmRemoveOtherUsers_No"),
                        },
                        new AlertActionViewModel()
                        {
                            AutomationId = "Button_ConfirmRemoveOtherUsers",
                            ClickCategory = "unit already paired",
                            ClickDetail = "confirm remove other users",
                            Command = UnpairOthers,
                            Text = ReplicatedContentService.GetString("Alert_Button_ConfirmRemoveOtherUsers_Yes"),
                            ActionType = Shared.AlertActionType.Danger
                        },
                    });

            alertViewModel.Title = ReplicatedContentService.GetString("Alert_Title_ConfirmRemoveOtherUsers");
            alertViewModel.AnalyticsPageSection = "pairing";
            alertViewModel.AnalyticsPageDetail = "confirm remove other users";
            ShowAlert(alertViewModel);
        }

        /// <summary>
        /// Shows a progress alert with no buttons while the cloud removes other users, then hides
        /// it and advances.
        /// </summary>
        private async Task Perform_UnpairOthers(object parameter, CancellationToken cancellationToken)
        {
            HideAlert();
            
            var alertViewModel = _alertViewModelFactory.Invoke(new RemovingOtherUsersViewModel(), new AlertActionViewModel[0]);
            alertViewModel.Title = ReplicatedContentService.GetString("Alert_Title_RemovingOtherUsers");
            alertViewModel.AnalyticsPageSection = "pairing";
            alertViewModel.AnalyticsPageDetail = "removing other users";
            ShowAlert(alertViewModel);


            // Cleared before the cloud call, so after a removal the flow goes to the name/location
            // page. If the call throws, Unpair_Handle's alert still advances, with the flag
            // already false.
            IsSkipNameLocationPage = false;
            await _cloudThingsService.UnpairOthersAsync(atmoUnit.StoredUnit.CloudId);

            HideAlert();

            await Advance.ExecuteAsync(parameter, cancellationToken);
        }

        /// <summary>
        /// Picks the next screen by flow type. Full flow: trims the earlier network pages unless
        /// selection was skipped, then goes to registration (not registered) or success when
        /// IsSkipNameLocationPage is set, else to the network-connected page. ConnectToWifi closes
        /// the modal and returns to root. Reconnect does nothing. Any other type closes the setup
        /// flow.
        /// </summary>
        private async Task Perform_Advance(object parameter, CancellationToken cancellationToken)
        {
            HideAlert();

            if (_flowType == ProvisioningFlowType.Full)
            {
                if (!IsSkipNetworkSelection)
                {
                    // New instances from the factories are handed to Remove; what matches them to
                    // the earlier pages is up to the flow service.
                    var enterPasswordPageModel = _enterNetworkPasswordPageModelFactory.Invoke(_setupFlowService, atmoUnit, _desiredNetwork);
                    _setupFlowService.Remove(enterPasswordPageModel);

                    var networkSelectionPageModel = _networkSelectionPageModelFactory.Invoke(_setupFlowService, atmoUnit);
                    _setupFlowService.Remove(networkSelectionPageModel);
                }

                if (IsSkipNameLocationPage)
                {
                    if(_registrationViewModel.RegistrationState == RegistrationState.NotRegistered)
                    {
                        var registrationProvisioningPageModel = _registrationProvisioningPageModelFactory.Invoke(_setupFlowService, atmoUnit);
                        _setupFlowService.Push(registrationProvisioningPageModel);
                    }
                    else
                    {
                        var setupSuccessPageModel = _setupSuccessPageModelFactory.Invoke(_setupFlowService, atmoUnit);
                        _setupFlowService.Push(setupSuccessPageModel);
                    }

                    return;
                }

                var networkConnectedPageModel = _networkConnectedPageModelFactory.Invoke(_setupFlowService, atmoUnit);
                _setupFlowService.Push(networkConnectedPageModel);
            }
            else if (_flowType == ProvisioningFlowType.ConnectToWifi)
            {
                // The modal is popped first, then the underlying stack is reset to its root.
                await _navigator.PopModalAsync();
                await _navigator.PopToRootAsync();
            }
            else if (_flowType != ProvisioningFlowType.Reconnect)
            {
                await _setupFlowService.Close();
            }
        }

        /// <summary>
        /// Stops the connect, pops this page and shows the password page as a modal, waiting for
        /// the user to confirm or cancel. Confirm restarts BLE provisioning and closes the modal.
        /// Cancel returns before either, leaving the modal as is.
        /// </summary>
        private async Task Perform_ReEnterPassword(object parameter, CancellationToken cancellationToken)
        {
            Connect.Cancel();
            _setupFlowService.Pop();

            EnterNetworkPasswordPageModel enterPasswordPageModel = null;
            // The container factory receives a callback that builds the inner page model and saves
            // it in enterPasswordPageModel; the next line needs that callback to have run before
            // Invoke returns, or the variable is still null.
            var enterPasswordContainerPageModel = _enterNetworkPasswordContainerPageModelFactory
                .Invoke((flowService) => enterPasswordPageModel = _enterNetworkPasswordPageModelFactory.Invoke(flowService, atmoUnit, _desiredNetwork));
            enterPasswordPageModel.IsReEnterPassword = true;
            // A retry with the same password as the last failure asks the user to power-cycle the
            // unit. Example: "abc" fails and is stored, the user keeps "abc", it fails again, and
            // the alert flag is set.
            if (_previouslyEnteredPassword == _desiredNetwork.Password)
            {
                enterPasswordPageModel.ShowPowerCycleAlert = true;
            }
            else
            {
                _previouslyEnteredPassword = _desiredNetwork.Password;
            }

            // Turns the page's Confirmed/Cancelled events into one awaitable task; each handler
            // detaches both, so only the first event counts and later ones do nothing.
            var tcs = new TaskCompletionSource<bool>();
            EventHandler confirmed = null, cancelled = null;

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

                // TrySetCanceled makes the await below throw TaskCanceledException, which is
                // caught and treated as a user cancel.
                tcs.TrySetCanceled();
            };

            enterPasswordPageModel.Confirmed += confirmed;
            enterPasswordPageModel.Cancelled += cancelled;

            await _navigator.PushModalAsync(enterPasswordContainerPageModel);

            try
            {
                await tcs.Task;
            }
            catch (TaskCanceledException)
            {
                return;
            }

            await _bleProvisioningService.StartProvisioningAsync(_bleConnected.BleDevice, cancellationToken);
            await _navigator.PopModalAsync();
        }

        /// <summary>
        /// Same pattern as Perform_ReEnterPassword, but for a hidden network, where the user must
        /// re-enter SSID, security type and credentials.
        /// </summary>
        private async Task Perform_ReEnterNetworkCredentials(object parameter, CancellationToken cancellationToken)
        {
            Connect.Cancel();
            _setupFlowService.Pop();

            var firmware = await _bleConnected.GetFirmwareVersionAsync(cancellationToken);
            // Open and WPA are always offered.
            List<SecurityType> supportedSecurityTypes = new List<SecurityType>() { SecurityType.Open, SecurityType.WPA };

            //only enable Enterprise security on supported firmware
            bool supportsEnterprise = (_bleConnected is IBleConnectedMiniUnit) || firmware > SkyFirmware.v1_1_7152;
            // Example: a Mini unit or a Sky unit above v1_1_7152 gets three options; older Sky
            // firmware gets only Open and WPA.
            if (supportsEnterprise)
            {
                supportedSecurityTypes.Add(SecurityType.WPAEnterprise);
            }
                

            EnterNetworkCredentialsPageModel enterCredentialsPageModel = null;
            // As with the password page, enterCredentialsPageModel is only set if the factory has
            // run the callback before returning.
            var enterCredentialsContainerPageModel = _enterNetworkCredentialsContainerPageModelFactory
                .Invoke((flowService) => enterCredentialsPageModel = _enterNetworkCredentialsPageModelFactory.Invoke(flowService, atmoUnit, _desiredNetwork, supportedSecurityTypes));
            enterCredentialsPageModel.IsRetry = true;

            var tcs = new TaskCompletionSource<bool>();
            EventHandler confirmed = null, cancelled = null;

            confirmed = (sender, e) =>
            {
                enterCredentialsPageModel.Confirmed -= confirmed;
                enterCredentialsPageModel.Cancelled -= cancelled;

                tcs.TrySetResult(true);
            };

            cancelled = (sender, e) =>
            {
                enterCredentialsPageModel.Confirmed -= confirmed;
                enterCredentialsPageModel.Cancelled -= cancelled;

                tcs.TrySetCanceled();
            };

            enterCredentialsPageModel.Confirmed += confirmed;
            enterCredentialsPageModel.Cancelled += cancelled;

            await _navigator.PushModalAsync(enterCredentialsContainerPageModel);

            try
            {
                await tcs.Task;
            }
            catch (TaskCanceledException)
            {
                return;
            }

            await _bleProvisioningService.StartProvisioningAsync(_bleConnected.BleDevice, cancellationToken);
            await _navigator.PopModalAsync();
        }

        /// <summary>
        /// Handles a failed network join by the stage at which the unit gave up. A network-level
        /// fault starts re-entry instead of an alert: credentials for a hidden network, the
        /// password if the unit never joined, and nothing more if it did join. Internet, platform
        /// and unknown faults show an alert whose only button runs Cancel.
        /// </summary>
        private bool Connect_Handle(NetworkConnectException ex) 
        {
            string content;
            Dictionary<string, object> provisioningStatus = new Dictionary<string, object>
            {
                    { "networkStatus", ex.NetworkStatus?.ToString() }
            };


            // Read before the branches because it picks the re-entry path and the metric label
            // "firmware fault avoided" versus "incorrect password".
            bool connected = ex.NetworkStatus.IsNetworkConnected;
            if (ex.NetworkStatus.IsNetworkConnectFault)
            {
                _provisioningAnalyticsStatus = "02.0 connecting to cloud - network connect fault";
                content = ReplicatedContentService.GetString("Alert_Message_WiFiConnectionError_NetworkFault");

                if (_desiredNetwork.Hidden)
                {
                    // Execute rather than ExecuteAsync: the re-entry starts without waiting, so
                    // this handler can return at once.
                    ReEnterNetworkCredentials.Execute(this);
                }
                else if(!connected)
                {
                    ReEnterPassword.Execute(this);
                }
                string result = connected ? "firmware fault avoided" : "incorrect password";
                _analyticsService.LogPerformanceMetric("provisioning", result, 0);
                return true;
            }
            else if (ex.NetworkStatus.IsInternetConnectFault)
            {
                _provisioningAnalyticsStatus = "04.0 connecting to cloud - internet connect fault";
                content = ReplicatedContentService.GetString("Alert_Message_WiFiConnectionError_InternetFault");
            }
            else if (ex.NetworkStatus.IsPlatformConnectFault)
            {
                _provisioningAnalyticsStatus = "07.0 connecting to cloud - platform connect fault";
                content = ReplicatedContentService.GetString("Alert_Message_WiFiConnectionError_PlatformFault");
            }
            else
            {
                _provisioningAnalyticsStatus = "00.0 connecting to cloud - unknown fault";
                content = ReplicatedContentService.GetString("Alert_Message_WiFiConnectionError");
            }

            // The status text is sent along with the alert so the failure shows up in alert
            // analytics.
            ShowAlert(new CommandAlertViewModel("pairing", "wifi unable to connect to network", null)
            {
                Heading = ReplicatedContentService.GetString("Alert_Title_WiFiConnectionError"),
                Message = content,
                CanClose = false,
                ButtonText = ReplicatedContentService.GetString("Alert_Button_WiFiConnectionError"),
                ButtonCommand = Cancel
            }, provisioningStatus);

            return true; // We want to swallow this exception so Connect command does not transition into a failed state
        }

        private bool Connect_Handle(TaskCanceledException ex) { return true; }

        /// <summary>
        /// Fallback for any other exception; same alert and Cancel button as the network faults,
        /// with the generic message.
        /// </summary>
        private bool Connect_Handle(Exception ex)
        {
            ShowAlert(new CommandAlertViewModel("pairing", "wifi unable to connect to network", null)
            {
                Heading = ReplicatedContentService.GetString("Alert_Title_WiFiConnectionError"),
                Message = ReplicatedContentService.GetString("Alert_Message_WiFiConnectionError"),
                CanClose = false,
                ButtonText = ReplicatedContentService.GetString("Alert_Button_WiFiConnectionError"),
                ButtonCommand = Cancel
            });

            return true; // We want to swallow this exception so Connect command does not transition into a failed state
        }

        /// <summary>
        /// An already-paired error gets its own alert; any other gateway error falls back to the
        /// generic connection alert, and the cast picks the Exception overload.
        /// </summary>
        private bool Pairing_Handle(ApiGatewayException ex)
        {
            if (ex.Code == (int)PairThing.ErrorCodes.AlreadyPaired)
            {
                ShowAlert(new CommandAlertViewModel("pairing", "durable has already been paired with another user", null)
                {
                    Heading = ReplicatedContentService.GetString("Alert_Title_MultipleUserPairing"),
                    Message = ReplicatedContentService.GetString("Alert_Message_MultipleUserPairing"),
                    CanClose = false,
                    ButtonText = ReplicatedContentService.GetString("Alert_Button_MultipleUserPairing"),
                    ButtonCommand = Cancel
                });

                return true; // We want to swallow this exception so Connect command does not transition into a failed state
            }

            return Connect_Handle((Exception)ex);
        }

        /// <summary>
        /// Even when removing other users fails, the alert button runs Advance, so setup can still
        /// finish.
        /// </summary>
        private bool Unpair_Handle(Exception ex)
        {
            ShowAlert(new CommandAlertViewModel("pairing", "error removing other users", null)
            {
                Heading = ReplicatedContentService.GetString("Alert_Title_ErrorRemovingOtherUsers"),
                Message = ReplicatedContentService.GetString("Alert_Body_ErrorRemovingOtherUsers"),
                CanClose = false,
                ButtonText = ReplicatedContentService.GetString("Alert_Button_ErrorRemovingOtherUsers"),
                ButtonCommand = Advance
            });

            return true; // We want to swallow this exception so Connect command does not transition into a failed state
        }

        //for branding "Mock" features
        private void GetCulture(ICultureService cultureService, IStoredAtmoUnitsService atmoStorageService)
        {
            // Both conditions must hold; for any other country or outside mock mode the flag is
            // false.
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
        /// Sends the proof token to the cloud pairing call. Gateway errors other than AlreadyPaired
        /// retry recursively until retries reaches 0, so retries = 0 means one attempt and 10 means
        /// up to 11. AlreadyPaired is rethrown at once for Pairing_Handle, and other exception
        /// types are never retried.
        /// </summary>
        private async Task<IThingPairing> PairAsync(string proofToken, CancellationToken cancellationToken, int retries = 10)
        {
            try
            {
                // Like for WriteProofToken, for Sky/Mini providing credentials then doing BLE ops is risky on some network configs that don't allow that many connections back to back
                // And like there, better to wait a little bit before attempting
                await Task.Delay(2000, cancellationToken);
                // Each attempt, retries included, waits 2 seconds first; cancelling the token ends
                // the wait with an exception.
                return await _cloudThingsService.PairThingAsync(atmoUnit.ThingType, atmoUnit.SerialNumber, proofToken, cancellationToken);
            }
            catch (ApiGatewayException ex)
            {
                if (ex.Code != (int)PairThing.ErrorCodes.AlreadyPaired && retries > 0)
                {
                    return await PairAsync(proofToken, cancellationToken, retries - 1);
                }

                throw ex;
            }
        }

        /// <summary>
        /// Turns any subscription exception into a logged false, so notification trouble never
        /// fails the connect command.
        /// </summary>
        private async Task<bool> SubscribeToDefaultNotificationsAsync(IAtmoUnitViewModel unit, CancellationToken cancellationToken)
        {
            try
            {
                await _unitListService.SubscribeCloudUnitToNotifications(unit, cancellationToken);
                return true;
            }
            catch(Exception e)
            {
                // Let the user continue the flow if subscribing fails
                _logger.Error(e);
                return false;
            }
        }

        /// <summary>
        /// Sends the unit's name, location and coordinates to the cloud under its CloudId, or its
        /// serial number when CloudId is empty. Nothing is sent if both are empty. Example: CloudId
        /// null and SerialNumber "S1" sends under "S1".
        /// </summary>
        private async Task UpdateUnitDataAsync(AtmoUnit storedUnit)
        {
            if (!string.IsNullOrEmpty(storedUnit.CloudId) || !string.IsNullOrEmpty(storedUnit.SerialNumber))
            {
                string unitIdentifier = storedUnit.SerialNumber;
                if (!string.IsNullOrEmpty(storedUnit.CloudId))
                {
                    unitIdentifier = storedUnit.CloudId;
                }

                Dictionary<string, object> userMetadata = new Dictionary<string, object>
                {
                    {"name", storedUnit.Name},
                    {"location", storedUnit.Location.ToString()},
                    {"geo", new Dictionary<string, object> {
                        {"latitude", storedUnit.Latitude},
                        {"longitude", storedUnit.Longitude}
                    }}
                };

                try
                {
                    await _cloudThingsService.UpdateMetadataAsync(unitIdentifier, userMetadata, null);
                }
                catch(ApiGatewayException ex)
                {
                    // On Forbidden or BadRequest the in-memory CloudId is cleared; this method
                    // does not save the unit afterwards. Any other gateway error is ignored, and
                    // setup continues.
                    if (ex.HttpStatusCode == HttpStatusCode.Forbidden || ex.HttpStatusCode == HttpStatusCode.BadRequest)
                    {
                        storedUnit.CloudId = null;
                    }
                }
            }
        }

        /// <summary>
        /// BLE progress callback, called when the unit joins the local network; the UI moves to the
        /// cloud-connection step.
        /// </summary>
        private void Provision_OnNetworkConnected()
        {
            _provisioningAnalyticsStatus = "03.0 connecting to cloud - local network connected";

            ProvisioningStep = ProvisioningStep.ConnectingToCloud;
        }

        /// <summary>
        /// Callback for internet reachability; the UI moves to the securing-connection step.
        /// </summary>
        private void Provision_OnInternetConnected()
        {
            _provisioningAnalyticsStatus = "05.0 connecting to cloud - internet connected";

            ProvisioningStep = ProvisioningStep.SecuringConnection;
        }

        /// <summary>
        /// Recorded only for analytics; the visible step stays unchanged until pairing begins.
        /// </summary>
        private void Provision_OnPlatformConnected()
        {
            _provisioningAnalyticsStatus = "08.0 connecting to cloud - platform connected";
        }

        /// <summary>
        /// Recorded only for analytics, with no change to the visible step.
        /// </summary>
        private void Provision_OnCertificateValid()
        {
            _provisioningAnalyticsStatus = "06.0 connecting to cloud - certificate valid";
        }
    }
}
