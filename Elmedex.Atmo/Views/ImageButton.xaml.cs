/*
 * Composes a label, an image and a button declared in the XAML part into one clickable view on a
 * rounded container. Each bindable property's change callback pushes its new value into one child:
 * Text and TextColor go to _label, Source goes to _image, and Command and CommandParameter go to
 * _button. Accessibility values set on this view are copied onto _button, once in the constructor
 * and again whenever one of them changes, so assistive technology describes the inner button the
 * user actually taps. The child fields exist only after InitializeComponent has run.
 */
using Xamarin.Forms;
using Elmedex.ConEx.Services.Views;

namespace Elmedex.Atmo.Views
{
    public partial class ImageButton : RoundedContentView
    {
        /// <summary>
        /// Change callbacks fire only when a value differs from the previous one. The default null
        /// is therefore never pushed, and _label keeps whatever text the XAML gives it until Text
        /// is first set.
        /// </summary>
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(
                propertyName: "Text",
                returnType: typeof(string),
                declaringType: typeof(ImageButton),
                defaultValue: default(string),
                defaultBindingMode: BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    // The cast protects against being handed another bindable type; in that case
                    // the change is ignored.
                    var ctrl = bindable as ImageButton;
                    if (ctrl != null)
                    {
                        ctrl._label.Text = (string)newValue;
                    }
                });

        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(
                propertyName: "TextColor",
                returnType: typeof(Color),
                declaringType: typeof(ImageButton),
                defaultValue: Color.Default,
                defaultBindingMode: BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    var ctrl = bindable as ImageButton;
                    if (ctrl != null)
                    {
                        ctrl._label.TextColor = (Color)newValue;
                    }
                });

        public static readonly BindableProperty SourceProperty =
            BindableProperty.Create(
                propertyName: "Source",
                returnType: typeof(ImageSource),
                declaringType: typeof(ImageButton),
                defaultValue: default(ImageSource),
                defaultBindingMode: BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    var ctrl = bindable as ImageButton;
                    if (ctrl != null)
                    {
                        ctrl._image.Source = (ImageSource)newValue;
                    }
                });

        /// <summary>
        /// Tapping runs this command through the inner _button, which also receives
        /// CommandParameter. The two are forwarded independently, so the order they are set in does
        /// not matter.
        /// </summary>
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(
                propertyName: "Command",
                returnType: typeof(System.Windows.Input.ICommand),
                declaringType: typeof(ImageButton),
                defaultValue: default(System.Windows.Input.ICommand),
                defaultBindingMode: BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    var ctrl = bindable as ImageButton;
                    if (ctrl != null)
                    {
                        ctrl._button.Command = (System.Windows.Input.ICommand)newValue;
                    }
                });

        public static readonly BindableProperty CommandParameterProperty =
            BindableProperty.Create(
                propertyName: "CommandParameter",
                returnType: typeof(object),
                declaringType: typeof(ImageButton),
                defaultValue: default(object),
                defaultBindingMode: BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    var ctrl = bindable as ImageButton;
                    if (ctrl != null)
                    {
                        ctrl._button.CommandParameter = newValue;
                    }
                });

        /// <summary>
        /// These CLR wrappers only read and write the bindable store. All forwarding to children
        /// happens in the change callbacks above, so bindings that bypass the wrappers still update
        /// the children.
        /// </summary>
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public Color TextColor
        {
            get { return (Color)GetValue(TextColorProperty); }
            set { SetValue(TextColorProperty, value); }
        }

        public ImageSource Source
        {
            get { return (ImageSource)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        public System.Windows.Input.ICommand Command
        {
            get { return (System.Windows.Input.ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        public ImageButton()
        {
            InitializeComponent();
            // Copies the three accessibility values as they stand during construction, before
            // attributes on the using page are applied; later values arrive through
            // OnPropertyChanged.
            _button.SetValue(Accessibility.ContentDescriptionProperty, GetValue(Accessibility.ContentDescriptionProperty));
            _button.SetValue(Accessibility.TraitsProperty, GetValue(Accessibility.TraitsProperty));
            _button.SetValue(Accessibility.HintProperty, GetValue(Accessibility.HintProperty));
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // Setting an attached accessibility property on this view raises OnPropertyChanged
            // with its name, and that is the only hook for it. Without these branches, _button
            // would keep the constructor's values.
            if (propertyName == Accessibility.ContentDescriptionProperty.PropertyName)
            {
                _button.SetValue(Accessibility.ContentDescriptionProperty, GetValue(Accessibility.ContentDescriptionProperty));
            }

            if (propertyName == Accessibility.TraitsProperty.PropertyName)
            {
                _button.SetValue(Accessibility.TraitsProperty, GetValue(Accessibility.TraitsProperty));
            }

            if (propertyName == Accessibility.HintProperty.PropertyName)
            {
                _button.SetValue(Accessibility.HintProperty, GetValue(Accessibility.HintProperty));
            }
        }
    }
}
