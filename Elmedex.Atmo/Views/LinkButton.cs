/*
 * Button subtype adding no members or behaviour of its own.
 */
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    public class LinkButton : Button
    {
        public LinkButton() : base()
        {
        }
    }
}
