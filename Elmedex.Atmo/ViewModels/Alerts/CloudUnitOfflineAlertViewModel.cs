/*
 * Drives an alert for a cloud unit that is offline, offering a Wi-Fi step and a switch to
 * Bluetooth. The constructor picks the primary button once: if the unit has already retried Wi-Fi
 * it opens the network settings page, otherwise it asks the unit list service to reconnect. It
 * also subscribes to the unit's PropertyChanged and closes itself when the unit reports a cloud
 * connection as Connected. Every exit runs through CloseCommand, whose Perform_Close removes that
 * subscription before closing.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.Atmo.PageModels.Unit.Details;
using Elmedex.Atmo.Domain.Enums;
using Xamarin.Forms;
using Elmedex.Atmo.Internationalization.Translators;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.Atmo.ViewModels.Alerts
{
    /// <summary>
    /// Alert shown when a cloud-connected unit is offline,
    /// offering a Wi-Fi retry or a Bluetooth connection.
    /// </summary>
    public class CloudUnitOfflineAlertViewModel : BaseAlertViewModel
    {
        private readonly IAtmoUnitListService _unitListService;
        private readonly IReplicatedContentService _contentService;
        private readonly Func<IAtmoUnitViewModel, ConnectToBluetoothAlertViewModel> _createConnectToBluetoothAlertModel;
        private readonly Func<IAtmoUnitViewModel, NetworkPageModel> _networkPageModelFactory;
        private readonly IAtmoUnitViewModel _unit;
        private readonly INavigator _navigator;
        private readonly IAlertService _alertService;

        public ICommand BluetoothCommand { get; private set; }

        /// <summary>
        /// Recomputed on every read, and this class raises no change notice for it.
        /// </summary>
        public string LastConnectedText => LastConnectedDateTranslator.Instance.Translate(_unit.LastConnectedDate);

        public ConnectionType ConnectionType => _unit.ConnectionType;

        public IAsyncCommand PrimaryButtonCommand { get; private set; }

        public string PrimaryButtonText { get; private set; }

        public CloudUnitOfflineAlertViewModel(IAtmoUnitListService unitListService,
                                                            INavigator navigator,
                                                            IAlertService alertService,
                                                            IReplicatedContentService contentService,
                                                            Func<IAtmoUnitViewModel, ConnectToBluetoothAlertViewModel> createConnectToBluetoothAlertModel,
                                                            Func<IAtmoUnitViewModel, NetworkPageModel> networkPageModelFactory,
                                                            IAtmoUnitViewModel unit,
                                                            IAsyncCommandFactory createCommand)
        {
            _unitListService = unitListService;
            _navigator = navigator;
            _alertService = alertService;
            _contentService = contentService;
            _createConnectToBluetoothAlertModel = createConnectToBluetoothAlertModel;
            _networkPageModelFactory = networkPageModelFactory;
            _unit = unit;

            BluetoothCommand = new Command(Perform_UseBluetooth);
            // CloseCommand is set to Perform_Close here so that closing always unsubscribes from
            // the unit.
            CloseCommand = new Command(Perform_Close);
            // HasRetriedWifi is read only here, so a later change does not swap the primary
            // button.
            if (unit.HasRetriedWifi)
            {
                PrimaryButtonCommand = createCommand(Perform_GoToNetworkSettings);
                PrimaryButtonText = _contentService.GetString("Go_To_Network_Settings_Button");
            }
            else
            {
                PrimaryButtonCommand = createCommand(Perform_RetryWiFi);
                PrimaryButtonText = _contentService.GetString("retry_wifi_Button");
            }

            // The unit keeps a reference to this alert through the handler until Perform_Close
            // removes it.
            _unit.PropertyChanged += OnUnitPropertyChanged;
        }

        private void Perform_UseBluetooth()
        {
            // This alert closes and unsubscribes before the Bluetooth alert is built, so it no
            // longer reacts to the unit's changes once the Bluetooth alert is shown.
            CloseCommand.Execute(null);

            var model = _createConnectToBluetoothAlertModel(_unit);
            _alertService.DisplayAlert(model);
        }

        private async Task Perform_GoToNetworkSettings(object parameter, CancellationToken cancellationToken)
        {
            CloseCommand.Execute(null);

            var networkPageModel = _networkPageModelFactory(_unit);
            await _navigator.PushAsync(networkPageModel, true);
        }

        private async Task Perform_RetryWiFi(object parameter, CancellationToken cancellationToken)
        {
            // If the reconnect throws or is cancelled, the alert stays open. If the unit turns
            // Connected over the cloud during the await, the handler closes the alert first and
            // CloseCommand runs again here. Removing the already removed handler has no effect.
            await _unitListService.ReconnectCloudUnit(_unit, cancellationToken);

            CloseCommand.Execute(null);
        }

        private void Perform_Close()
        {
            _unit.PropertyChanged -= OnUnitPropertyChanged;
            Close();
        }

        /// <summary>
        /// Reacts only to ConnectionState changes, and closes only when the unit is both
        /// Cloud-typed and Connected. A Bluetooth connection leaves this alert open.
        /// </summary>
        void OnUnitPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Close the alert if cloud successfully connects
            if (e.PropertyName == nameof(IAtmoUnitViewModel.ConnectionState) &&
                _unit.ConnectionType == ConnectionType.Cloud &&
                _unit.ConnectionState == ConnectionState.Connected)
            {
                CloseCommand.Execute(null);
            }
        }
    }
}
