/*
 * Declares a view with bindable Command and Text properties and a requested height of 200 by
 * default. It holds no drawing or tap logic of its own and only stores the values bound to these
 * two properties.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    public class AddAtmosphereButton : View
    {
        public static readonly BindableProperty CommandProperty = BindableProperty.Create("Command", typeof(ICommand), typeof(AddAtmosphereButton), null);

        public static readonly BindableProperty TextProperty = BindableProperty.Create("Text", typeof(string), typeof(AddAtmosphereButton), null);

        public AddAtmosphereButton()
        {
            HeightRequest = 200;
        }

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }
    }
}
