/*
 * Backs a unit's About page, which shows the serial number, the hardware and firmware versions,
 * and a factory-reset entry point. Each appearance runs Initialize, which queries the versions
 * only when a connected unit is available. The reset command shows a destructive confirmation
 * alert. Its confirm button hides the alert, marks the provisioning flow for this serial number as
 * a factory reset, then pushes a setup page modally. IsIndia is fixed once at construction from
 * the country preference, and Registration is exposed as passed in for binding.
 */
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.PageModels.Provisioning;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.ViewModels;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Domain.Extensions;
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Elmedex.Atmo.PageModels.Unit.Details
{
    public class AboutPageModel : ConnectedUnitPageModel<IAtmoUnitViewModel>
    {
        private IProvisioningFlowService _provisioningFlowService;

        public override string AnalyticsSection => "durables details";

        public override string AnalyticsDetail => "durable about";

        public string SerialNumber => _atmoUnit.SerialNumber;

        public string HardwareVersion
        {
            get => _hardwareVersion;
            set => SetProperty(ref _hardwareVersion, value);
        }

        public string FirmwareVersion
        {
            get => _firmwareVersion;
            set => SetProperty(ref _firmwareVersion, value);
        }

        public bool IsIndia
        {
            get => _isIndia;
            set => SetProperty(ref _isIndia, value);
        }

        /// <summary>
        /// Initialize is built by the async command factory. ShowRestoreConfirmationAlert is a
        /// plain Xamarin.Forms Command, because it only shows an alert synchronously.
        /// </summary>
        public IAsyncCommand Initialize { get; private set; }
        public ICommand ShowRestoreConfirmationAlert { get; private set; }

        public RegistrationViewModel Registration { get; private set; }

        /// <summary>
        /// Called once per confirmed reset to get the setup page model that is pushed modally.
        /// </summary>
        readonly Func<SetupContainerPageModel> _setupPageModelFactory;

        private string _hardwareVersion;
        private string _firmwareVersion;
        private bool _isIndia;

        public AboutPageModel(INavigator navigator, IAlertService alertService, IAnalyticsService analyticsService, IAtmoUnitViewModel atmoUnit, IDeviceHelper deviceHelper, IAsyncCommandFactory createCommand, IProvisioningFlowService provisioningFlowService, IReplicatedContentService replicatedContentService, ICultureService cultureService, RegistrationViewModel registration, Func<SetupContainerPageModel> setupPageModelFactory, Func<IAtmoUnitViewModel, Elmedex.Atmo.ViewModels.Alerts.ConnectToBluetoothAlertViewModel> createConnectToBluetoothAlertModel, Func<IAtmoUnitViewModel, Elmedex.Atmo.ViewModels.Alerts.CloudUnitOfflineAlertViewModel> createCloudUnitOfflineAlertModel)
            : base(navigator, alertService, analyticsService, atmoUnit, deviceHelper, replicatedContentService, createConnectToBluetoothAlertModel, createCloudUnitOfflineAlertModel)
        {
            _setupPageModelFactory = setupPageModelFactory;
            _provisioningFlowService = provisioningFlowService;
            Initialize = createCommand(PerformInitialize);
            ShowRestoreConfirmationAlert = new Command(PerformShowRestoreConfirmationAlert);
            // Evaluated only here, so a change to the preference while this page model exists is
            // not reflected.
            IsIndia = cultureService.GetCountryPreference() == "IN";
            Registration = registration;
        }

        async Task PerformInitialize(object parameter, CancellationToken cancellationToken)
        {
            // Without a connected unit the command returns at once, and both version strings keep
            // their previous values (null on first run).
            var connected = _atmoUnit.GetConnected<IConnectedAtmoUnit>();
            if (connected == null)
                return;

            // Hardware is read before firmware, and both reads receive the command's cancellation
            // token. The firmware result is cast to string, so a result of any other type throws
            // InvalidCastException.
            HardwareVersion = await connected.GetHardwareVersionAsync(cancellationToken);
            FirmwareVersion = (string)await connected.GetFirmwareVersionAsync(cancellationToken);
        }

        void PerformShowRestoreConfirmationAlert()
        {
            // The section and detail strings here match the analytics tags the rest of the page
            // uses for the reset dialog.
            var alert = new Elmedex.Atmo.ViewModels.Alerts.MultiOptionAlertViewModel("durables details", "factory reset")
            {
                IsDestructive = true,
                CanClose = true,
                Heading = ReplicatedContentService.GetString("Alert_Title_Reset"),
                Message = ReplicatedContentService.GetString("Alert_Message_Reset"),
                DefaultButtonText = ReplicatedContentService.GetString("Alert_Button_Reset_No"),
                DefaultButtonHint = "",
AnalyticsDefaultLinkCategory = "factory reset",
AnalyticsDefaultLinkDetail = "cancel",
                DefaultButtonCommand = new Xamarin.Forms.Command((obj) =>
                {
                    // Cancelling only hides the alert; no flow state changes.
                    HideAlert();
                }),
                PrimaryButtonText = ReplicatedContentService.GetString("Alert_Button_Reset_Yes"),
                PrimaryButtonHint = ReplicatedContentService.GetString("Accessibility_Hint_ResetButton"),
AnalyticsPrimaryLinkCategory = "factory reset",
AnalyticsPrimaryLinkDetail = "confirm",
                PrimaryButtonCommand = new Xamarin.Forms.Command(async () =>
                {
                    // Order matters: the alert is hidden and the factory-reset flow state is
                    // recorded for this serial number before the setup page model is created. The
                    // flow state is therefore already in place when that page model is built and
                    // pushed.
                    HideAlert();
                    _provisioningFlowService.SetProvisioningFlowState(_atmoUnit.SerialNumber, ProvisioningFlowType.FactoryReset);
                    var setupPageModel = _setupPageModelFactory();
                    await _navigator.PushModalAsync(setupPageModel, true);
                }),
            };

            ShowAlert(alert);
        }

        public override void OnAppearing(object sender, EventArgs e)
        {
            base.OnAppearing(sender, e);
            // Runs on every appearance, so the versions are read again whenever the page comes
            // back into view.
            Initialize.Execute(null);
        }
    }
}
