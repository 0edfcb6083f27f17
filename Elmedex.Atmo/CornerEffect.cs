/*
 * Routing effect carrying a corner Radius to the platform effect its id resolves.
 */
using Xamarin.Forms;

namespace Elmedex.Atmo
{
    public class CornerEffect : RoutingEffect
    {
        public CornerEffect() : base("Elmedex.Atmo.CornerEffect")
        {
        }

        public double Radius { get; set; }
    }
}
