/*
 * Edits the network name, security type and password for a network the user enters by hand, then
 * writes them back to the shared DesiredNetwork on confirm. The constructor seeds the fields from
 * that DesiredNetwork and wraps each supported security type in a NetworkSecurity item carrying a
 * translated display name. Every field setter re-evaluates Confirm. Its rule requires a name, a
 * listed security type and, for secure types only, a password. NetworkSecurity is the item type
 * held in the SecurityTypes list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Elmedex.Atmo.Internationalization;
using Elmedex.Atmo.Internationalization.Translators;
using Elmedex.Atmo.ViewModels.Provisioning;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Domain.Internationalization;
using Elmedex.ConEx.Domain.Provisioning.Enums;
using Elmedex.ConEx.Domain.Provisioning.Models;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.Domain.Analytics.Pages;

namespace Elmedex.Atmo.PageModels.Provisioning
{
    public class EnterNetworkCredentialsPageModel : BaseConfirmationPageModel
    {
        public override string AnalyticsSection => PageSections.Pairing;
        public override string AnalyticsDetail => "hidden network";

        protected override bool ConfirmCanExecute
        {
            // Example: an open network with SSID "Home" and no password can confirm, while a
            // secure type with an empty password cannot.
            get { return !string.IsNullOrEmpty(Ssid) && SecurityTypes.Contains(SecurityType) && (!IsNetworkSecure || !string.IsNullOrEmpty(Password)); }
        }

        private readonly DesiredNetwork _desiredNetwork;
        private bool _isRetry;
        private string _ssid;
        private NetworkSecurity _securityType;
        private string _password;
        private ObservableCollection<NetworkSecurity> _securityTypes;

        public bool IsRetry
        {
            get => _isRetry;
            set
            {
                // Only a change to true reveals the password; setting it back to false leaves
                // visibility as it is.
                if(SetProperty(ref _isRetry, value) && _isRetry)
                {
                    IsPasswordHidden = false;
                }
            }
        }

        public string Ssid
        {
            get => _ssid;
            set
            {
                if (SetProperty(ref _ssid, value))
                {
                    Confirm.ChangeCanExecute();
                }
            }
        }
        public NetworkSecurity SecurityType
        {
            get => _securityType;
            set
            {
                if (SetProperty(ref _securityType, value))
                {
                    // IsNetworkSecure is computed from the selected type, so its change
                    // notification is raised here by hand.
                    OnPropertyChanged(nameof(IsNetworkSecure));
                    Confirm.ChangeCanExecute();
                }
            }
        }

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

        public ObservableCollection<NetworkSecurity> SecurityTypes
        {
            get => _securityTypes;
            set => SetProperty(ref _securityTypes, value);
        }



		/// <summary>
		/// Reads the selected item's type, so it depends on SecurityType having been set.
		/// </summary>
		public bool IsNetworkSecure => _securityType.SecurityType.IsSecure();

        public ICommand TogglePasswordHidden { get; private set; }
        public ICommand Back{ get; private set; }

        private bool _isPasswordHidden = true;
        public bool IsPasswordHidden
        {
            get => _isPasswordHidden;
            set => SetProperty(ref _isPasswordHidden, value);
        }

        public EnterNetworkCredentialsPageModel(
            INavigator navigator,
            IAlertService alertService,
            IAnalyticsService analyticsService,
            IReplicatedContentService replicatedContentService,
            IProvisioningFlowService provisioningService,
            ISetupFlowService setupFlowService,
            IAtmoUnitViewModel atmoUnit,
            IAsyncCommandFactory commandFactory,
            DesiredNetwork desiredNetwork,
            IList<SecurityType> supportedNetworkSecurityTypes
            )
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
            // Seeds the form from the shared DesiredNetwork so previously entered values reappear.
            Ssid = _desiredNetwork.Ssid;
            Password = _desiredNetwork.Password;

            SecurityTypes = new ObservableCollection<NetworkSecurity>();
            foreach (var type in supportedNetworkSecurityTypes)
            {
                SecurityTypes.Add(new NetworkSecurity(type));
            }
            // Picks the item that matches the desired network's type; when none matches, it falls
            // back to the first supported type, or to null if the list is empty.
            SecurityType = SecurityTypes.FirstOrDefault(x => x.SecurityType == _desiredNetwork.SecurityType) ?? SecurityTypes.FirstOrDefault();
            TogglePasswordHidden = commandFactory.Invoke(Perform_TogglePasswordHidden);
            Back = commandFactory.Invoke(Perform_Back);
        }

        protected override Task Perform_Confirm(object parameter, CancellationToken cancellationToken)
        {
            // Before we pop, lets save the ssid & password
            _desiredNetwork.Ssid = Ssid;
            // Stores the raw SecurityType, not the display wrapper.
            _desiredNetwork.SecurityType = SecurityType.SecurityType;
            // Open networks store a null password even if one was typed earlier.
            _desiredNetwork.Password = IsNetworkSecure ? Password : null;

            // Fields are written before the base confirm runs so whatever it does next sees the
            // updated network.
            return base.Perform_Confirm(parameter, cancellationToken);
        }

        private async Task Perform_TogglePasswordHidden(object parameter, CancellationToken cancellationToken)
        {
            IsPasswordHidden = !IsPasswordHidden;
        }

        private async Task Perform_Back(object parameter, CancellationToken cancellationToken)
        {
            // Back pops the modal without writing anything to DesiredNetwork.
            await _navigator.PopModalAsync(true);
        }
    }

    /// <summary>
    /// Pairs a SecurityType with its name from SecurityTypeTranslator, computed once at
    /// construction.
    /// </summary>
    public class NetworkSecurity
    {
        public SecurityType SecurityType { get; private set; }
        public string Name { get; private set; }

        public NetworkSecurity(SecurityType securityType)
        {
            SecurityType = securityType;
            Name = SecurityType.ToString(SecurityTypeTranslator.Instance);
        }

        /// <summary>
        /// Returning the translated name lets any control that renders items through ToString show
        /// readable text.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
