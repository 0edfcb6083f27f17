/*
 * Requests the platform effect registered under this exact ID, carrying a CharacterSpacing value.
 */
using Xamarin.Forms;

namespace Elmedex.ConEx.Services.Views.Effects
{
    public class Kerning : RoutingEffect
    {
        public Kerning() : base("Elmedex.Conex.Kerning")
        {
        }

        public double CharacterSpacing { get; set; }
    }
}
