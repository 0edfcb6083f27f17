/*
 * Parameterless routing effect that platform code finds only by its effect name.
 */
using Xamarin.Forms;

namespace Elmedex.ConEx.Services.Views
{
    public class KeepAwake : RoutingEffect
    {
        public KeepAwake() : base("Elmedex.Conex.KeepAwake")
        {
        }
    }
}
