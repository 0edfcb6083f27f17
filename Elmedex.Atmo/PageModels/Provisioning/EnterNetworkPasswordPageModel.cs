/*
 * Collects the password for an already chosen network and stores it on the shared DesiredNetwork
 * on confirm. Password is kept in step with that DesiredNetwork in both directions. The
 * constructor seeds it, a PropertyChanged subscription copies in later Password changes and
 * republishes Ssid, and Perform_Confirm writes the value back before the base confirmation runs.
 * Confirm is enabled only for a non-empty password. When ShowPowerCycleAlert is set, each
 * appearance shows a trouble-connecting alert built through the alert factory.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Domain.Provisioning.Models;
using Elmedex.Atmo.ViewModels.Provisioning;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.ViewModels.Unit;
using Xamarin.Forms;
using Elmedex.Atmo.Domain.Analytics.Pages;
using Elmedex.Atmo.Domain.Analytics.Links;

namespace Elmedex.Atmo.PageModels.Provisioning
{
    public class EnterNetworkPasswordPageModel : BaseConfirmationPageModel
    {
        public override string AnalyticsSection => PageSections.Pairing;
        public override string AnalyticsDetail => PageDetails.WifiPasswordEntry;

        public ICommand TogglePasswordHidden { get; private set; }
        public ICommand Back { get; private set; }
        /// <summary>
        /// Reads straight from DesiredNetwork and has no backing field, so the view learns of
        /// changes only through the PropertyChanged handler.
        /// </summary>
        public string Ssid => _desiredNetwork.Ssid;
        private DesiredNetwork _desiredNetwork;
        private readonly Func<ISetupFlowService, IAtmoUnitViewModel, NetworkSelectionPageModel> _networkSelectionPageModelFactory;
        private readonly AlertViewModelFactory _alertViewModelFactory;

        private string _password;
        public string Password
        {
            get => _password;
            set
            {
                if (SetProperty(ref _password, value))
                {
                    Confirm.ChangeCanExecute();
                }
            }
        }

        private bool _isPasswordHidden = true;
        public bool IsPasswordHidden
        {
            get => _isPasswordHidden;
            set => SetProperty(ref _isPasswordHidden, value);
        }

        private bool _isReEnterPassword;
        public bool IsReEnterPassword
        {
            get => _isReEnterPassword;
            set
            {
                // Only turning re-entry on forces the password visible; turning it off leaves
                // visibility unchanged.
                if(SetProperty(ref _isReEnterPassword, value) && _isReEnterPassword)
                {
                    IsPasswordHidden = false;
                }
            }
        }

        protected override bool ConfirmCanExecute => !string.IsNullOrEmpty(Password);

        /// <summary>
        /// This is a plain property read on each OnAppearing, so while it stays true the alert
        /// shows every time the page appears.
        /// </summary>
        public bool ShowPowerCycleAlert { get; set; }

        public EnterNetworkPasswordPageModel(
            INavigator navigator,
            IAlertService alertService,
            IAnalyticsService analyticsService,
            IReplicatedContentService replicatedContentService,
            IProvisioningFlowService provisioningService,
            ISetupFlowService setupFlowService,
            IAtmoUnitViewModel atmoUnit,
            IAsyncCommandFactory commandFactory,
            DesiredNetwork desiredNetwork,
            Func<ISetupFlowService, IAtmoUnitViewModel, NetworkSelectionPageModel> networkSelectionPageModelFactory,
            AlertViewModelFactory alertViewModelFactory)
            : base(
                  navigator,
                  alertService,
                  analyticsService,
                  replicatedContentService,
                  provisioningService,
                  setupFlowService,
                  atmoUnit,
                  commandFactory)
        {
            _desiredNetwork = desiredNetwork;
            Password = _desiredNetwork.Password;
            _networkSelectionPageModelFactory = networkSelectionPageModelFactory;
            _alertViewModelFactory = alertViewModelFactory;
            TogglePasswordHidden = commandFactory.Invoke(Perform_TogglePasswordHidden);
            Back = commandFactory.Invoke(Perform_Back);       
            // Subscribed after Password is seeded, so the initial copy does not pass through the
            // handler.
            _desiredNetwork.PropertyChanged += DesiredNetwork_PropertyChanged;
        }

        public override void OnAppearing(object sender, EventArgs e)
        {
            base.OnAppearing(sender, e);

            if (ShowPowerCycleAlert)
            {
                // The alert body is a TroubleConnectingViewModel, and its single button only hides
                // the alert.
                var howToViewModel = new TroubleConnectingViewModel();
                var buttonAction = new AlertActionViewModel
                {
                    AutomationId = "Button_TroubleConnectingOk",
                    ClickCategory = ClickCategories.Provisioning,
                    ClickDetail = ClickDetails.TroubleConnecting,
                    Command = new Command(() =>
                    {
                        HideAlert();
                    }),
                    Text = ReplicatedContentService.GetString("Alert_Button_TroubleConnecting")
                };
                var alertVm = _alertViewModelFactory.Invoke(howToViewModel, buttonAction);
                // The title is set on the built alert after the factory call.
                alertVm.Title = ReplicatedContentService.GetString("Alert_Title_TroubleConnecting");
                ShowAlert(alertVm);
            }
        }

        protected override Task Perform_Confirm(object parameter, CancellationToken cancellationToken)
        {
            // If this raises DesiredNetwork.PropertyChanged, the handler assigns the same value
            // back and SetProperty reports no change, so the update does not loop.
            _desiredNetwork.Password = Password;

            return base.Perform_Confirm(parameter, cancellationToken);
        }

        private async Task Perform_TogglePasswordHidden(object parameter, CancellationToken cancellationToken)
        {
            IsPasswordHidden = !IsPasswordHidden;
        }

        private async Task Perform_Back(object parameter, CancellationToken cancellationToken)
        {
            // Back pops the modal without copying Password to DesiredNetwork.
            await _navigator.PopModalAsync(true);
        }

        private void DesiredNetwork_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if(e.PropertyName == nameof(DesiredNetwork.Password))
            {
                // Assigning through the property re-evaluates Confirm when the value differs.
                Password = _desiredNetwork.Password;
            }
            if(e.PropertyName == nameof(DesiredNetwork.Ssid))
            {
                // Ssid has no setter, so a change on the network is forwarded as a notification
                // for the computed property.
                OnPropertyChanged(nameof(Ssid));
            }
        }
    }
}
