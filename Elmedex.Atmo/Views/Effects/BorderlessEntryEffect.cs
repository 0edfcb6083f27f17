/*
 * Routing effect that resolves to the platform effect named Elmedex.Atmo.BorderlessEntryEffect.
 */
using Xamarin.Forms;

namespace Elmedex.Atmo.Views.Effects
{
    public class BorderlessEntryEffect : RoutingEffect
    {
        public BorderlessEntryEffect() : base("Elmedex.Atmo.BorderlessEntryEffect")
        {
        }
    }
}
