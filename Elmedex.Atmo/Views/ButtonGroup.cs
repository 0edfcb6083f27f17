/*
 * Stacks child views vertically inside a two-row grid and draws a one-unit-high divider across the
 * top row above them. Content declared in XAML goes into Buttons, which is the inner StackLayout's
 * own child list, so adding to Buttons adds directly to the stack. DividerColor, ButtonSpacing and
 * ButtonPadding are forwarded to the divider and the stack through change callbacks, and the stack
 * starts from the default spacing and padding read in the constructor.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    [ContentProperty(nameof(Buttons))]
    public class ButtonGroup : Grid
    {
        public static readonly BindableProperty DividerColorProperty = BindableProperty.Create(
            "DividerColor",
            typeof(Color),
            typeof(ButtonGroup),
            default(Color),
            propertyChanged: DividerColorPropertyChanged);

        public static readonly BindableProperty ButtonSpacingProperty = BindableProperty.Create(
            "ButtonSpacing",
            typeof(double),
            typeof(ButtonGroup),
            4d,
            propertyChanged: ButtonSpacingPropertyChanged);

        public static readonly BindableProperty ButtonPaddingProperty = BindableProperty.Create(
            "ButtonPadding",
            typeof(Thickness),
            typeof(ButtonGroup),
            default(Thickness),
            propertyChanged: ButtonPaddingPropertyChanged);

        private readonly BoxView _divider;
        private readonly StackLayout _layout;

        public ButtonGroup()
        {
            RowSpacing = 0;
            RowDefinitions.Add(new RowDefinition {Height = GridLength.Auto});
            RowDefinitions.Add(new RowDefinition {Height = GridLength.Auto});

            // The divider starts in the group's background color at construction; later
            // DividerColor changes set its BackgroundColor rather than this Color.
            _divider = new BoxView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 1,
                Color = BackgroundColor
            };

            _layout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Spacing = ButtonSpacing,
                Padding = ButtonPadding
            };

            // The stack spans both rows while the divider sits in row 0; because it is added after
            // the stack, the divider is drawn over it.
            Children.Add(_layout, 0, 0);
            SetRowSpan(_layout, 2);
            Children.Add(_divider, 0, 0);
            // Exposes the live child list rather than a copy, so ContentProperty items land
            // straight in the stack.
            Buttons = _layout.Children;
        }

        public IList<View> Buttons { get; }

        public Color DividerColor
        {
            get => (Color) GetValue(DividerColorProperty);
            set => SetValue(DividerColorProperty, value);
        }

        private static void DividerColorPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Each callback returns early if its target field is not yet assigned, because it
            // reads that field directly.
            if (!(bindable is ButtonGroup bg) || bg._divider == null) return;
            bg._divider.BackgroundColor = bg.DividerColor;
        }

        public double ButtonSpacing
        {
            get => (double) GetValue(ButtonSpacingProperty);
            set => SetValue(ButtonSpacingProperty, value);
        }

        private static void ButtonSpacingPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is ButtonGroup bg) || bg._layout == null) return;
            bg._layout.Spacing = bg.ButtonSpacing;
        }

        public Thickness ButtonPadding
        {
            get => (Thickness) GetValue(ButtonPaddingProperty);
            set => SetValue(ButtonPaddingProperty, value);
        }

        private static void ButtonPaddingPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is ButtonGroup bg) || bg._layout == null) return;
            bg._layout.Padding = bg.ButtonPadding;
        }
    }
}
