/*
 * Turns an Image into a connection indicator whose size and source are recomputed from the
 * connection type, connection state and operating mode. All four bindable properties share one
 * static change callback, which rebuilds the whole image rather than adjusting a single part. The
 * image name is assembled from a fixed prefix, a type word and an optional state or mode suffix.
 */
using Elmedex.Atmo.Domain.Enums;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views.Unit
{
    public class ConnectionTypeImage : Image
    {
        public readonly static BindableProperty ConnectionTypeProperty = BindableProperty.Create(
            nameof(ConnectionType),
            typeof(ConnectionType),
            typeof(ConnectionTypeImage),
            ConnectionType.Bluetooth,
            BindingMode.TwoWay,
            propertyChanged: OnPropertyChanged);

        public readonly static BindableProperty ConnectionStateProperty = BindableProperty.Create(
            nameof(ConnectionState),
            typeof(ConnectionState),
            typeof(ConnectionTypeImage),
            ConnectionState.Disconnected,
            BindingMode.TwoWay,
            propertyChanged: OnPropertyChanged);

        public readonly static BindableProperty IsCloudCapableProperty = BindableProperty.Create(
            nameof(IsCloudCapable),
            typeof(bool),
            typeof(ConnectionTypeImage),
            false,
            BindingMode.TwoWay,
            propertyChanged: OnPropertyChanged);

        public readonly static BindableProperty OperatingModeProperty = BindableProperty.Create(
            nameof(OperatingMode),
            typeof(OperatingMode),
            typeof(ConnectionTypeImage),
            OperatingMode.Standby,
            BindingMode.TwoWay,
            propertyChanged: OnPropertyChanged);

        public ConnectionType ConnectionType
        {
            get => (ConnectionType)GetValue(ConnectionTypeProperty);
            set => SetValue(ConnectionTypeProperty, value);
        }

        public ConnectionState ConnectionState
        {
            get => (ConnectionState)GetValue(ConnectionStateProperty);
            set => SetValue(ConnectionStateProperty, value);
        }

        public bool IsCloudCapable
        {
            get => (bool)GetValue(IsCloudCapableProperty);
            set => SetValue(IsCloudCapableProperty, value);
        }

        public OperatingMode OperatingMode
        {
            get => (OperatingMode)GetValue(OperatingModeProperty);
            set => SetValue(OperatingModeProperty, value);
        }

        /// <summary>
        /// Xamarin.Forms raises this only when a value actually changes. While every property still
        /// holds its default, SetSource never runs and Source stays unset.
        /// </summary>
        static void OnPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is ConnectionTypeImage connectionTypeImage)
            {
                connectionTypeImage.SetSource();
            }
        }

        /// <summary>
        /// Connection state is checked before operating mode, so problem states win over night
        /// styling. For example, a Bluetooth unit that is Reconnecting in Night mode gets
        /// "UnitCard_Connection_Bluetooth_Warning". The same unit in Night mode with a state not
        /// listed here gets "UnitCard_Connection_Bluetooth_Night".
        /// </summary>
        private void SetSource()
        {
            string type;
            // Every type other than Bluetooth falls into the WiFi branch. It gets a 13×10 request
            // instead of the Bluetooth 8×14, and "WiFi" in the image name.
            if (ConnectionType == ConnectionType.Bluetooth)
            {
                WidthRequest = 8;
                HeightRequest = 14;
                type = "Bluetooth";
            }
            else
            {
                WidthRequest = 13;
                HeightRequest = 10;
                type = "WiFi";
            }

            // A disconnected unit yields "UnitCard_Connection_{type}_Disconnected" whatever the
            // operating mode.
            if (ConnectionState == ConnectionState.Disconnected)
            {
                Source = $"UnitCard_Connection_{type}_Disconnected";
            }
            else if (ConnectionState == ConnectionState.Connecting
                || ConnectionState == ConnectionState.Reconnecting
                || ConnectionState == ConnectionState.Disconnected)
            {
                Source = $"UnitCard_Connection_{type}_Warning";
            }
            else if (OperatingMode == OperatingMode.Night)
            {
                Source = $"UnitCard_Connection_{type}_Night";
            }
            else
            {
                Source = $"UnitCard_Connection_{type}";
            }
        }
    }
}
