/*
 * Label subtype with no added properties or behavior.
 */
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    public class HyperlinkLabel : Label
    {
        public HyperlinkLabel()
        {
        }
    }
}
