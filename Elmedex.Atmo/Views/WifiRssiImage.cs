/*
 * Picks one of four Wi-Fi signal images from an integer Rssi value. The image is chosen again
 * whenever the bindable property changes, and once in the constructor.
 */
using Elmedex.Atmo.Domain.Enums;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Persistence;
using Elmedex.ConEx.Services.Views;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    /// <summary>
    /// Image which represents the Wi-Fi signal strength of a unit.
    /// </summary>
    public class WifiRssiImage: Image
    {
        /// <summary>
        /// The default, int.MinValue, falls in the lowest band, so an image with no Rssi set shows
        /// the no-signal picture.
        /// </summary>
        public static readonly BindableProperty RssiProperty = BindableProperty.Create(
                                                                                                "Rssi",
                                                                                                typeof(int),
                                                                                                typeof(WifiRssiImage),
                                                                                                int.MinValue,
                                                                                                BindingMode.TwoWay,
                                                                                                propertyChanged: OnRssiChanged);

        public int Rssi
        {
            get => (int)GetValue(RssiProperty);
            set => SetValue(RssiProperty, value);
        }

        public WifiRssiImage()
        {
            // The default value does not fire OnRssiChanged, so the first image is chosen here.
            SetSource();
        }

        private static void OnRssiChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is WifiRssiImage image))
            {
                return;
            }

            image.SetSource();
        }

        private void SetSource()
        {
            // Bands, checked from the top: -100 or below is none, -99 to -76 low, -75 to -51
            // medium, and -50 and above high. Example: -75 fails < -75 and passes < -50, so it
            // shows medium.
            if (Rssi <= -100)
            {
                Source = "WiFi_None.png";
            }
            else if(Rssi < -75)
            {
                Source = "WiFi_Low.png";
            }
            else if(Rssi < -50)
            {
                Source = "WiFi_Medium.png";
            }
            else
            {
                Source = "WiFi_High.png";
            }
        }
    }
}
