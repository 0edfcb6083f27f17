/*
 * A check box with a text, its outline, inner and check colours, and a command run each time it
 * is checked or unchecked. The platform renderer draws it.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    public class Checkbox : View
    {
        /// <summary>
        /// Two-way by default, so a binding given no mode writes a check made in the renderer back
        /// to its source.
        /// </summary>
        public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(nameof(IsChecked), typeof(bool), typeof(Checkbox), false, BindingMode.TwoWay);
        /// <summary>
        /// Text, the colours and both command properties use Create's default mode, which is
        /// one-way.
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(Checkbox), null);
        public static readonly BindableProperty OutlineColorProperty = BindableProperty.Create(nameof(OutlineColor), typeof(Color), typeof(Checkbox), default(Color));
        public static readonly BindableProperty InnerColorProperty = BindableProperty.Create(nameof(InnerColor), typeof(Color), typeof(Checkbox), default(Color));
        public static readonly BindableProperty CheckColorProperty = BindableProperty.Create(nameof(CheckColor), typeof(Color), typeof(Checkbox), default(Color));
        /// <summary>
        /// The command is only stored on the view, and nothing in this class executes it.
        /// </summary>
        public static readonly BindableProperty CheckedCommandProperty = BindableProperty.Create(nameof(CheckedCommand), typeof(ICommand), typeof(Checkbox), null);
        public static readonly BindableProperty CheckedCommandParameterProperty = BindableProperty.Create(nameof(CheckedCommandParameter), typeof(object), typeof(Checkbox), null);

        public bool IsChecked
        {
            // Getters cast the stored object to the declared type. The defaults above are typed to
            // match, so the casts hold before any value is set.
            get => (bool)GetValue(IsCheckedProperty);
            // Setting IsChecked from code goes through SetValue, and with the two-way mode the
            // bound source is updated as well.
            set => SetValue(IsCheckedProperty, value);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public Color OutlineColor
        {
            get => (Color)GetValue(OutlineColorProperty);
            set => SetValue(OutlineColorProperty, value);
        }

        public Color InnerColor
        {
            get => (Color)GetValue(InnerColorProperty);
            set => SetValue(InnerColorProperty, value);
        }

        public Color CheckColor
        {
            get => (Color)GetValue(CheckColorProperty);
            set => SetValue(CheckColorProperty, value);
        }

        public ICommand CheckedCommand
        {
            // Null until bound or set, so consumers must handle a missing command.
            get => (ICommand)GetValue(CheckedCommandProperty);
            set => SetValue(CheckedCommandProperty, value);
        }

        public object CheckedCommandParameter
        {
            // No cast is needed here because the parameter may be any object; it is null by
            // default.
            get => GetValue(CheckedCommandParameterProperty);
            set => SetValue(CheckedCommandParameterProperty, value);
        }
    }
}
