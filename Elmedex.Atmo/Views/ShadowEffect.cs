/*
 * Routing effect giving a view a drop shadow through the platform effect its id resolves.
 */
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    public class ShadowEffect : RoutingEffect
    {
        public ShadowEffect() : base("Elmedex.Atmo.ShadowEffect")
        {
        }
    }
}
