/*
 * Drives an alert that takes a unit from a cloud connection to Bluetooth and shows each step of
 * the attempt. Perform_Connect makes Bluetooth the preferred connection type and starts discovery
 * through the unit list service. The unit's PropertyChanged events then reshape the alert's title,
 * body, buttons, spinner and last-connected row. A successful connection sets _hasConnected and
 * turns the primary button into close, while a disconnect shows an error with a retry.
 * Perform_Close, reached through CloseCommand on every exit, cancels discovery and can restore the
 * cloud preference when no connection was made, then unsubscribes from the unit.
 */
using System.ComponentModel;
using System.Windows.Input;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.Internationalization.Translators;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Persistence;
using Xamarin.Forms;

namespace Elmedex.Atmo.ViewModels.Alerts
{
    /// <summary>
    /// Alert for continuing the unit
    /// connection attempt via Bluetooth.
    /// </summary>
    public class ConnectToBluetoothAlertViewModel : BaseAlertViewModel
    {
        private readonly IAtmoUnitListService _unitListService;
        private readonly IReplicatedContentService _contentService;
        private readonly IAtmoUnitViewModel _unit;
        /// <summary>
        /// Set when the unit reports Connected over Bluetooth and never cleared. Perform_Close uses
        /// it to skip cancelling discovery after a success.
        /// </summary>
        private bool _hasConnected;
        /// <summary>
        /// Kept so that the Disconnected state can put the connect action back after the Connected
        /// state replaced it with CloseCommand.
        /// </summary>
        private ICommand _connectCommand;

        private ICommand _primaryButtonCommand;
        public ICommand PrimaryButtonCommand
        {
            get => _primaryButtonCommand;
            set => SetProperty(ref _primaryButtonCommand, value);
        }

        private string _titleText;
        public string TitleText
        {
            get => _titleText;
            set => SetProperty(ref _titleText, value);
        }

        private string _bodyText;
        public string BodyText
        {
            get => _bodyText;
            set => SetProperty(ref _bodyText, value);
        }

        private string _primaryButtonText;
        public string PrimaryButtonText
        {
            get => _primaryButtonText;
            set => SetProperty(ref _primaryButtonText, value);
        }

        /// <summary>
        /// Both buttons start visible, while the spinner and last-connected row start hidden.
        /// </summary>
        private bool _primaryButtonVisible = true;
        public bool PrimaryButtonVisible
        {
            get => _primaryButtonVisible;
            set => SetProperty(ref _primaryButtonVisible, value);
        }

        private bool _cancelButtonVisible = true;
        public bool CancelButtonVisible
        {
            get => _cancelButtonVisible;
            set => SetProperty(ref _cancelButtonVisible, value);
        }

        private bool _spinnerVisible;
        public bool SpinnerVisible
        {
            get => _spinnerVisible;
            set => SetProperty(ref _spinnerVisible, value);
        }

        private bool _lastConnectedVisible;
        public bool LastConnectedVisible
        {
            get => _lastConnectedVisible;
            set => SetProperty(ref _lastConnectedVisible, value);
        }

        /// <summary>
        /// Recomputed on every read. The handler raises its change notice when LastConnectedDate
        /// changes and when the error state shows the row.
        /// </summary>
        public string LastConnectedText => LastConnectedDateTranslator.Instance.Translate(_unit.LastConnectedDate);

        public ConnectionType ConnectionType => _unit.ConnectionType;

        public ConnectToBluetoothAlertViewModel(IAtmoUnitListService unitListService,
                                                            IReplicatedContentService contentService,
                                                            IAtmoUnitViewModel unit)
            : base("durables list", "bluetooth connection error")
        {
            _unitListService = unitListService;
            _contentService = contentService;
            _unit = unit;

            // Removed again in Perform_Close. Until then, the unit holds a reference to this
            // alert.
            _unit.PropertyChanged += OnUnitPropertyChanged;
            _connectCommand = new Command(Perform_Connect);
            // Routes every close, including the automatic ones in the handler, through
            // Perform_Close, so that discovery and the subscription are cleaned up.
            CloseCommand = new Command(Perform_Close);

            TitleText = _contentService.GetString("Connect_to_Bluetooth");
            BodyText = _contentService.GetString("Enable_Bluetooth_connection");
            PrimaryButtonText = _contentService.GetString("Alert_Button_Connect");
            PrimaryButtonCommand = _connectCommand;
        }
        public void Perform_Connect()
        {
            // If the unit is only cloud-connected, switch
            // ConnectionType to BLE preference.
            if (_unit.ConnectionType == ConnectionType.Cloud)
            {
                _unit.ConnectionType = ConnectionType.Bluetooth;
            }

            // Its result is not checked. Progress is observed only through the unit's property
            // changes.
            _unitListService.TryStartBleDiscovery();
        }

        private void OnUnitPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Handles internal updates to the unit's connection type state
            if (e.PropertyName == nameof(IAtmoUnitViewModel.ConnectionState))
            {
                // A ConnectionState change while the unit is not Bluetooth-typed closes the alert
                // at once.
                if (_unit.ConnectionType == ConnectionType.Bluetooth)
                {
                    // Bluetooth found, unit connecting
                    if (_unit.ConnectionState == ConnectionState.Connecting)
                    {
                        // While connecting, the primary button and last-connected row hide and the
                        // spinner shows. The cancel button stays visible.
                        TitleText = _contentService.GetString("Page_Header_ConnectingToAtmosphere");
                        BodyText = _contentService.GetString("Enable_Bluetooth_connection");
                        PrimaryButtonVisible = false;
                        CancelButtonVisible = true;
                        SpinnerVisible = true;
                        LastConnectedVisible = false;
                    }
                    // Unit connecting to wifi network
                    else if (_unit.ConnectionState == ConnectionState.Connecting)
                    {
                        TitleText = _contentService.GetString("Page_Header_NetworkConnecting");
                    }
                    // Unit connected
                    else if (_unit.ConnectionState == ConnectionState.Connected)
                    {
                        TitleText = _contentService.GetString("Page_Header_Connected");
                        BodyText = _contentService.GetString("Enable_Bluetooth_connection_unit_connected");
                        PrimaryButtonText = _contentService.GetString("Enable_Bluetooth_connection_Yay");
                        // The primary button now closes the alert. Because _hasConnected is set,
                        // that close skips cancelling discovery.
                        PrimaryButtonCommand = CloseCommand;
                        PrimaryButtonVisible = true;
                        CancelButtonVisible = false;
                        SpinnerVisible = false;
                        LastConnectedVisible = false;
                        _hasConnected = true;
                    }
                    // Bluetooth not found
                    else if (_unit.ConnectionState == ConnectionState.Disconnected)
                    {
                        TitleText = _contentService.GetString("Alert_Title_BleConnectionError");
                        BodyText = _contentService.GetString("Bluetooth_Unable_To_Connect");
                        PrimaryButtonText = _contentService.GetString("Alert_Button_NoAtmosphereInRange_Attempt3");
                        // Restores the connect command, so the retry button runs Perform_Connect
                        // again.
                        PrimaryButtonCommand = _connectCommand;
                        PrimaryButtonVisible = true;
                        CancelButtonVisible = true;
                        SpinnerVisible = false;
                        LastConnectedVisible = true;
                        // Raised so the now visible row shows the current date text.
                        OnPropertyChanged(nameof(LastConnectedText));
                    }
                }
                else
                {
                    CloseCommand.Execute(null);
                }
            }
            // Handles changes of the unit's connection type; closes when switched back to remote
            else if (e.PropertyName == nameof(IAtmoUnitViewModel.ConnectionType))
            {
                // ConnectionType is read from the unit, so its change has to be passed on to
                // bindings here.
                OnPropertyChanged(nameof(ConnectionType));
                // Switching back to Cloud ends the Bluetooth attempt and closes the alert.
                if (_unit.ConnectionType == ConnectionType.Cloud)
                {
                    CloseCommand.Execute(null);
                }
            }
            //Update translated last connected date
            else if (e.PropertyName == nameof(IAtmoUnitViewModel.LastConnectedDate))
            {
                OnPropertyChanged(nameof(LastConnectedText));
            }


        }

        /// <summary>
        /// Closes the alert and cancels Bluetooth discovery if connection
        /// was not successful
        /// </summary>
        public new void Perform_Close()
        {
            // After a successful connection, discovery is not cancelled and the connection type is
            // left alone.
            if (!_hasConnected)
            {
                _unitListService.CancelBleDiscovery();

                //If the unit is remote connected still but failed BLE connection
                //set the prefered method to remote
                if (_unit.ConnectionType == ConnectionType.Bluetooth && _unit.GetCloudConnected<ICloudConnectedAtmoUnit>() != null)
                {
                    _unit.ConnectionType = ConnectionType.Cloud;
                }
            }

            // The handler is removed before Close, so a closed alert no longer reacts to the unit.
            _unit.PropertyChanged -= OnUnitPropertyChanged;
            Close();
        }
    }
}
