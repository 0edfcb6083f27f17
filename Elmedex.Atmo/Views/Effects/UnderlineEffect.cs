/*
 * Routing effect that resolves to the platform effect named Elmedex.Atmo.UnderlineEffect.
 */
using Xamarin.Forms;

namespace Elmedex.Atmo.Views.Effects
{
    public class UnderlineEffect : RoutingEffect
    {
        public UnderlineEffect() : base("Elmedex.Atmo.UnderlineEffect")
        {
        }
    }
}
