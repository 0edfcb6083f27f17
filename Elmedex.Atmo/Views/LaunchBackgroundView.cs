/*
 * Empty view that fills and expands into all space its parent offers.
 */
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    public class LaunchBackgroundView : View
    {
        public LaunchBackgroundView()
        {
            HorizontalOptions = VerticalOptions = LayoutOptions.FillAndExpand;
        }
    }
}
