/*
 * Defines an Id string bindable property, null by default, owned by the Automation class and read
 * or written on any bindable object through the static GetId and SetId pair.
 */
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    public static class Automation
    {
        public static readonly BindableProperty IdProperty = BindableProperty.Create("Id", typeof(string), typeof(Automation), default(string), propertyChanged: OnIdPropertyChanged);

        private static void OnIdPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
        }

        public static string GetId(BindableObject bindable)
        {
            return (string) bindable.GetValue(IdProperty);
        }

        public static void SetId(BindableObject bindable, string value)
        {
            bindable.SetValue(IdProperty, value);
        }
    }
}
