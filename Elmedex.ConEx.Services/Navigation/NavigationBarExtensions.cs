/*
 * Applies a page's own navigation bar colours, set through ConexNavigationPage's attached
 * properties, to the navigation page holding it; a colour the page leaves unset falls back to the
 * navigation page's default. Pages outside a ConexNavigationPage are left alone.
 */
using Elmedex.ConEx.Services.Views;
using Xamarin.Forms;

namespace Elmedex.ConEx.Services.Navigation
{
    public static class NavigationBarExtensions
    {
        public static void SetNavigationBarProperties(this Page page)
        {
            if (!(page?.Parent is ConexNavigationPage navigationPage))
            {
                return;
            }

            var backgroundColor = ConexNavigationPage.GetNavigationBarBackgroundColor(page);
            var textColor = ConexNavigationPage.GetNavigationBarTextColor(page);

            navigationPage.BarBackgroundColor = backgroundColor == Color.Default ? ConexNavigationPage.DefaultNavigationBarColor : backgroundColor;
            navigationPage.BarTextColor = textColor == Color.Default ? ConexNavigationPage.DefaultNavigationBarTextColor : textColor;
        }
    }
}
