/*
 * Acts as an abstract base for a tappable button that pairs an image with a localised title.
 * Subclasses choose the image through GetImageSource, which is re-queried whenever OperatingMode,
 * DustLevel or IsEnabled changes. They can call SetDisabledImageSize or ResetImageSize to switch
 * between a fixed small image and its natural size. The label's style and colour follow night mode
 * and the enabled state. The title is read from the replicated content service at construction and
 * again on each "CurrentCultureChanged" message.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Messaging;
using Elmedex.ConEx.Services.Persistence;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views.Unit
{
    public abstract partial class DustLevelButton : StackLayout
    {
        /// <summary>
        /// These sizes are applied together with _disabledImageMargin (21 top, 22 bottom), so the
        /// small image still takes up vertical space.
        /// </summary>
        private const double DISABLED_IMAGE_WIDTH = 21;
        private const double DISABLED_IMAGE_HEIGHT = 21;

        private readonly Thickness _disabledImageMargin;

        private IReplicatedContentService _replicatedContentService;

        public static readonly BindableProperty OperatingModeProperty = BindableProperty.Create(
            nameof(OperatingMode),
            typeof(OperatingMode),
            typeof(DustLevelButton),
            OperatingMode.Standby,
            BindingMode.TwoWay,
            propertyChanged: OnOperatingModeChanged);

        public static readonly BindableProperty DustLevelProperty = BindableProperty.Create(
            nameof(DustLevel),
            typeof(int),
            typeof(DustLevelButton),
            0,
            BindingMode.TwoWay,
            propertyChanged: OnDustLevelChanged);

        public static readonly BindableProperty ButtonTitleProperty = BindableProperty.Create(
            nameof(ButtonTitle),
            typeof(string),
            typeof(DustLevelButton),
            string.Empty,
            BindingMode.TwoWay);

        public OperatingMode OperatingMode
        {
            get => (OperatingMode)GetValue(OperatingModeProperty);
            set => SetValue(OperatingModeProperty, value);
        }

        public int DustLevel
        {
            get => (int)GetValue(DustLevelProperty);
            set => SetValue(DustLevelProperty, value);
        }

        public string ButtonTitle
        {
            get => (string)GetValue(ButtonTitleProperty);
            set => SetValue(ButtonTitleProperty, value);
        }

        protected DustLevelButton()
        {
            InitializeComponent();
            _disabledImageMargin = new Thickness(0, 21, 0, 22);
            // The service must be resolved before SetText, which reads it. The cast assumes
            // Application.Current is the app's App type.
            _replicatedContentService = ((App)Application.Current).Resolve<IReplicatedContentService>();
            SetText();
            // After this subscription, a later language switch re-reads the title through
            // OnCurrentCultureChanged.
            SafeMessagingCenter.Subscribe<ICultureService, CultureInfo>(
                this,
                "CurrentCultureChanged",
                OnCurrentCultureChanged);
        }

        /// <summary>
        /// Called on each OperatingMode, DustLevel or IsEnabled change. The subclass decides which
        /// image fits that combination.
        /// </summary>
        protected abstract ImageSource GetImageSource();

        private static void OnOperatingModeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is DustLevelButton dustLevelButton)
            {
                dustLevelButton.SetImageSource();
            }
        }

        /// <summary>
        /// A new dust level refreshes only the image; the label styling is left as it was.
        /// </summary>
        private static void OnDustLevelChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is DustLevelButton dustLevelButton)
            {
                dustLevelButton.SetImageSource();
            }
        }

        private void SetImageSource()
        {
            _image.Source = GetImageSource();
        }

        protected void SetDisabledImageSize()
        {
            _image.HeightRequest = DISABLED_IMAGE_HEIGHT;
            _image.WidthRequest = DISABLED_IMAGE_WIDTH;
            _image.Margin = _disabledImageMargin;
        }

        /// <summary>
        /// In Xamarin.Forms, -1 means no size request, so the image goes back to its natural size
        /// with no margin.
        /// </summary>
        protected void ResetImageSize()
        {
            _image.HeightRequest = -1;
            _image.WidthRequest = -1;
            _image.Margin = new Thickness(0);
        }

        /// <summary>
        /// IsEnabled is inherited and has no change callback of its own, so this override catches
        /// it to refresh the image and label. _label is null until InitializeComponent assigns it,
        /// so property changes that arrive before then skip the styling.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == nameof(IsEnabled))
            {
                SetImageSource();
            }

            if (_label != null && (propertyName == nameof(OperatingMode) || propertyName == nameof(IsEnabled)))
            {
                // Night mode outranks the disabled state, so a disabled button at night still
                // shows white night-styled text. The disabled branch changes only the colour and
                // keeps whatever Style was applied before.
                if (OperatingMode == OperatingMode.Night)
                {
                    _label.Style = Application.Current.Resources["Label_UnitCard_Button_Night"] as Style;
                    _label.TextColor = Color.White;
                }
                else if (!IsEnabled)
                {
                    _label.TextColor = AtmoColor.Gray3;
                }
                else
                {
                    _label.Style = Application.Current.Resources["Label_UnitCard_Button"] as Style;
                    _label.TextColor = AtmoColor.DarkBlue;
                }
            }
        }

        /// <summary>
        /// GetString is looked up with a fixed key on each call, so calling this again after a
        /// culture change picks up the new language.
        /// </summary>
        private void SetText()
        {
            ButtonTitle = _replicatedContentService.GetString("Label_UnitCard_InsideAir");
        }

        private void OnCurrentCultureChanged(ICultureService arg1, CultureInfo arg2)
        {
            SetText();
        }
    }
}
