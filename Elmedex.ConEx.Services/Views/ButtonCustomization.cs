/*
 * Routing effect that carries text alignment (centered by default), padding and an all-caps flag
 * to platform code looked up by its effect name; all-caps starts enabled only on Android.
 */
using Xamarin.Forms;

namespace Elmedex.ConEx.Services.Views
{
    public class ButtonCustomization : RoutingEffect
    {
        public ButtonCustomization() : base("Elmedex.Conex.ButtonCustomization")
        {
            this.AllCaps = Device.OS == TargetPlatform.Android;
        }

        public TextAlignment TextAlignment { get; set; } = TextAlignment.Center;

        public Thickness Padding { get; set; }

        public bool AllCaps { get; set; }
    }
}
