/*
 * Image that shows a warning flag for a lost connection, chosen from the connection type and
 * state, and clears itself when no flag applies. Both bindable properties share one callback that
 * recomputes the source. The constructor fixes the size and computes the first source from the
 * default values.
 */
using Elmedex.Atmo.Domain.Enums;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    public class FlagImage : Image
    {
        /// <summary>
        /// No default value is given, so the property starts at the enum's zero value.
        /// </summary>
        public static readonly BindableProperty ConnectionTypeProperty = BindableProperty.Create(
            propertyName: nameof(ConnectionType),
            returnType: typeof(ConnectionType),
            declaringType: typeof(FlagImage),
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: OnPropertyChanged);

        public ConnectionType ConnectionType
        {
            get { return (ConnectionType)GetValue(ConnectionTypeProperty); }
            set { SetValue(ConnectionTypeProperty, value); }
        }

        public static readonly BindableProperty ConnectionStateProperty = BindableProperty.Create(
            propertyName: nameof(ConnectionState),
            returnType: typeof(ConnectionState),
            declaringType: typeof(FlagImage),
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: OnPropertyChanged);

        public ConnectionState ConnectionState
        {
            get { return (ConnectionState)GetValue(ConnectionStateProperty); }
            set { SetValue(ConnectionStateProperty, value); }
        }

        public FlagImage()
        {
            // Width and height are both fixed at 70.
            WidthRequest = HeightRequest = 70;

            SetSource();
        }

        private static void OnPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var source = bindable as FlagImage;

            if (source != null)
            {
                source.SetSource();
            }
        }

        /// <summary>
        /// The string names are converted implicitly to file image sources, and a null Source shows
        /// nothing.
        /// </summary>
        private void SetSource()
        {
            // A disconnected cloud connection shows the red WiFi flag.
            if (ConnectionType == ConnectionType.Cloud)
            {
                if (ConnectionState == ConnectionState.Disconnected)
                {
                    Source = "Flag_Red_WiFi";
                }
                else if (ConnectionState == ConnectionState.Disconnected)
                {
                    Source = "Flag_Orange_Error";
                }
                else
                {
                    Source = null;
                }
            }
            else if (ConnectionType == ConnectionType.Bluetooth)
            {
                // Bluetooth shows its red flag only when disconnected and clears the image
                // otherwise.
                if (ConnectionState == ConnectionState.Disconnected)
                {
                    Source = "Flag_Red_Bluetooth";
                }
                else
                {
                    Source = null;
                }
            }
            else
            {
                // Any connection type other than cloud or Bluetooth clears the image.
                Source = null;
            }
        }
    }
}
