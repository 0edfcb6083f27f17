/*
 * Routing effect passing a line Height to the platform effect its id resolves.
 */
using Xamarin.Forms;

namespace Elmedex.Atmo
{
    public class LineHeightEffect : RoutingEffect
    {
        public LineHeightEffect() : base("Elmedex.Atmo.LineHeightEffect")
        {
        }

        public double Height { get; set; }
    }
}
