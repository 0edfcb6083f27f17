/*
 * Shows a page whose only content is one fixed text label.
 */
using Xamarin.Forms;

namespace Elmedex.Atmo
{
    public class CustomerService : ContentPage
    {
        public CustomerService()
        {
            var stack = new StackLayout();
            stack.Children.Add(new Label{ Text = "Hello ContentPage" });
            Content = stack;
        }
    }
}
