/*
 * Routing effect without settings; its id alone selects the platform implementation.
 */
using Xamarin.Forms;

namespace Elmedex.Atmo
{
    public class HtmlTextEffect : RoutingEffect
    {
        public HtmlTextEffect() : base("Elmedex.Atmo.HtmlTextEffect")
        {
        }
    }
}
