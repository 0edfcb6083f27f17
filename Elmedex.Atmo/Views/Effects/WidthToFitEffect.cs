/*
 * Routing effect that resolves to the platform effect named Elmedex.Atmo.WidthToFitEffect.
 */
using Xamarin.Forms;

namespace Elmedex.Atmo.Views.Effects
{
    public class WidthToFitEffect : RoutingEffect
    {
        public WidthToFitEffect() : base("Elmedex.Atmo.WidthToFitEffect")
        {
        }
    }
}
