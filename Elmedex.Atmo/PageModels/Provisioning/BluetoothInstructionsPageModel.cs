/*
 * Drives the pairing step that asks the user to turn on Bluetooth before connecting to a unit. The
 * constructor and every OnAppearing read the Bluetooth service into IsBluetoothEnabled for the
 * view to bind to, and Continue checks the service again when it is tapped. When discovery is
 * unavailable, Continue shows an alert whose button runs the same NavigateToBluetoothSettings
 * command the page exposes. Otherwise it builds the connecting page from the injected factory and
 * pushes it onto the shared setup flow.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Persistence;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.Services.Things;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.Atmo.Domain.Analytics;
using Elmedex.Atmo.Domain.Analytics.Pages;

namespace Elmedex.Atmo.PageModels.Provisioning
{
    public class BluetoothInstructionsPageModel : SetupPageModel
    {
        public override string AnalyticsSection => PageSections.Pairing;
        public override string AnalyticsDetail => PageDetails.DurablePairing;

        private readonly IExternalNavigator _externalNavigator;
        private readonly IBluetoothAtmoUnitsService _bluetoothAtmoUnitsService;
        private readonly Func<ISetupFlowService, BluetoothConnectingPageModel> _bluetoothConnectingFactory;
        /// <summary>
        /// The true default is replaced by the service result in the constructor.
        /// </summary>
        private bool _isBluetoothEnabled = true;
        
        public bool IsBluetoothEnabled
        {
            get => _isBluetoothEnabled;
            set => SetProperty(ref _isBluetoothEnabled, value);
        }

        public ICommand Close { get; private set; }
        public ICommand Continue { get; private set; }
        public ICommand NavigateToBluetoothSettings { get; private set; }

        public BluetoothInstructionsPageModel(
            INavigator navigator,
            IAlertService alertService,
            IAnalyticsService analyticsService,
            IReplicatedContentService replicatedContentService,
            IProvisioningFlowService provisioningFlowService,
            ISetupFlowService setupFlowService,
            IAsyncCommandFactory createCommand,
            IExternalNavigator externalNavigator,
            IBluetoothAtmoUnitsService bluetoothAtmoUnitsService,
            Func<ISetupFlowService, BluetoothConnectingPageModel> bluetoothConnectingFactory
            )
            : base(navigator, alertService, analyticsService, replicatedContentService, provisioningFlowService, setupFlowService, null)
        {
            _externalNavigator = externalNavigator;
            _bluetoothAtmoUnitsService = bluetoothAtmoUnitsService;
            _bluetoothConnectingFactory = bluetoothConnectingFactory;
            // This is the first read; OnAppearing repeats it so the value reflects changes made
            // while the page was hidden, such as in the system settings opened below.
            IsBluetoothEnabled = _bluetoothAtmoUnitsService.CanDiscoverNearbyThings();
            Close = createCommand.Invoke(Perform_Close);
            Continue = createCommand.Invoke(Perform_Continue);
            NavigateToBluetoothSettings = createCommand.Invoke(Perform_NavigateToBluetoothSettings);
        }

        private async Task Perform_Close(object parameter, CancellationToken cancellationToken)
        {
            // Closing is handed to the setup flow service instead of popping this page directly.
            await _setupFlowService.Close();
            
        }

        private async Task Perform_Continue(object parameter, CancellationToken cancellationToken)
        {
            // Checks live availability instead of trusting IsBluetoothEnabled, which may be out of
            // date since the last OnAppearing.
            if (!_bluetoothAtmoUnitsService.CanDiscoverNearbyThings())
            {
                // The alert's button reuses the NavigateToBluetoothSettings command, which hides
                // this alert before leaving the app; CanClose lets the user dismiss it without
                // going to settings.
                var bluetoothUnavailableAlert = new CommandAlertViewModel(PageSections.Pairing, "bluetooth ble unavailable")
                {
                    ButtonCommand = NavigateToBluetoothSettings,
                    ButtonText = ReplicatedContentService.GetString("Alert_Button_BleUnavailable"),
                    CanClose = true,
                    Heading = ReplicatedContentService.GetString("Alert_Title_BleUnavailable"),
                    Message = ReplicatedContentService.GetString("Alert_Message_BleUnavailable")
                };
                this.ShowAlert(bluetoothUnavailableAlert);
                // Returning here keeps the user on this page, so Continue must be tapped again
                // once Bluetooth is on.
                return;
            }
            
            // The connecting page receives the same setup flow service, so its own pushes and
            // closes stay within this flow.
            var setupConnectingViewModel = _bluetoothConnectingFactory.Invoke(_setupFlowService);
            _setupFlowService.Push(setupConnectingViewModel);
        }
        
        private async Task Perform_NavigateToBluetoothSettings(object parameter, CancellationToken cancellationToken)
        {
            // The alert is hidden first so it is already gone when the user comes back from the
            // system settings.
            HideAlert();
            _externalNavigator.NavigateToBluetoothSettings();
        }

        public override void OnAppearing(object sender, EventArgs e)
        {
            base.OnAppearing(sender, e);
            IsBluetoothEnabled = _bluetoothAtmoUnitsService.CanDiscoverNearbyThings();
        }
		/// <summary>
		/// Supplies the analytics event name that marks the start of Bluetooth pairing for this
		/// page.
		/// </summary>
		public override async Task<IDictionary<string, object>> GetMetadata()
		{
			return new Dictionary<string, object>
			{
				{ Metadata.Keys.EventName, Metadata.Values.BluetoothPairingStart },
			};
		}
	}
}
