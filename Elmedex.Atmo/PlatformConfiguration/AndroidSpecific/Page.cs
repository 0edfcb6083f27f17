/*
 * Defines CustomTitle, a string attached property that can be set on any BindableObject; its
 * default is null, and the Get/Set accessor pair follows the naming XAML uses for attached
 * properties.
 */
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;

namespace Elmedex.Atmo.PlatformConfiguration.AndroidSpecific {
    public static class Page {
        public static string GetCustomTitle(BindableObject bindable) {
            return (string)bindable.GetValue(CustomTitleProperty);
        }

        public static void SetCustomTitle(BindableObject bindable, string value) {
            bindable.SetValue(CustomTitleProperty, value);
        }

        public static BindableProperty CustomTitleProperty = BindableProperty.CreateAttached("CustomTitle", typeof(string), typeof(Page), null);
    }
}
