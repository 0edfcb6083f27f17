/*
 * Acts as an abstract base for the filters button: a StackLayout pairing a subclass-chosen image
 * with a localised title. The image is re-queried from GetImageSource when OperatingMode or
 * IsEnabled changes. Helpers let subclasses switch between a fixed disabled size and the natural
 * size. Two static helpers turn prefilter and filter statuses into one-letter codes. Label styling
 * and the culture-driven title work as in the dust-level button.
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
    public abstract partial class FiltersButton : StackLayout
    {
        /// <summary>
        /// These four codes are the only values that GetPrefilterColor and GetFilterColor return.
        /// </summary>
        private const string ColorGood = "G";
        private const string ColorWarning = "O";
        private const string ColorBad = "R";
        private const string ColorMissing = "U";
        /// <summary>
        /// Applied together with _disabledImageMargin (19 top, 20 bottom) by SetDisabledImageSize.
        /// </summary>
        private const double DISABLED_IMAGE_HEIGHT = 25;
        private const double DISABLED_IMAGE_WIDTH = 24;

        private readonly Thickness _disabledImageMargin;
        private IReplicatedContentService _replicatedContentService;

        public static readonly BindableProperty OperatingModeProperty = BindableProperty.Create(
            nameof(OperatingMode),
            typeof(OperatingMode),
            typeof(FiltersButton),
            OperatingMode.Standby,
            BindingMode.TwoWay,
            propertyChanged: OnPropertyChanged);

        public static readonly BindableProperty ButtonTitleProperty = BindableProperty.Create(
            nameof(ButtonTitle),
            typeof(string),
            typeof(FiltersButton),
            null,
            BindingMode.TwoWay);

        public OperatingMode OperatingMode
        {
            get => (OperatingMode)GetValue(OperatingModeProperty);
            set => SetValue(OperatingModeProperty, value);
        }

        public string ButtonTitle
        {
            get => (string)GetValue(ButtonTitleProperty);
            set => SetValue(ButtonTitleProperty, value);
        }

        /// <summary>
        /// The constructor is public, but because the class is abstract it can only run as part of
        /// a subclass's construction. The service is resolved before SetText reads it.
        /// </summary>
        public FiltersButton()
        {
            InitializeComponent();
            _disabledImageMargin = new Thickness(0, 19, 0, 20);
            _replicatedContentService = ((App)Application.Current).Resolve<IReplicatedContentService>();
            SetText();
            SafeMessagingCenter.Subscribe<ICultureService, CultureInfo>(
                this,
                "CurrentCultureChanged",
                OnCurrentCultureChanged);
        }

        protected abstract ImageSource GetImageSource();

        /// <summary>
        /// Being protected, it can also serve as the change callback for bindable properties that
        /// subclasses declare. It refreshes the image for whichever FiltersButton raised the
        /// change.
        /// </summary>
        protected static void OnPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is FiltersButton filtersButton)
            {
                filtersButton.SetImageSource();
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
        /// -1 clears the size request in Xamarin.Forms, which restores the image's natural size,
        /// and the margin is reset to zero.
        /// </summary>
        protected void ResetImageSize()
        {
            _image.HeightRequest = -1;
            _image.WidthRequest = -1;
            _image.Margin = new Thickness(0);
        }

        /// <summary>
        /// The HEPA status gates the result. When HEPA is Unknown or Missing, the prefilter is
        /// ignored. Examples: prefilter Good with HEPA Missing gives "U"; prefilter NeedsClean with
        /// HEPA Good gives "R". Any prefilter status other than Good or NeedsClean gives "U".
        /// </summary>
        internal static string GetPrefilterColor(PrefilterStatus prefilterStatus, FilterStatus hepaFilterStatus)
        {
            if (hepaFilterStatus == FilterStatus.Unknown || hepaFilterStatus == FilterStatus.Missing)
            {
                return ColorMissing;
            }

            switch (prefilterStatus)
            {
                case PrefilterStatus.Good:
                    return ColorGood;
                case PrefilterStatus.NeedsClean:
                    return ColorBad;
                default:
                    return ColorMissing;
            }
        }

        /// <summary>
        /// This maps status to code one-to-one: Good→"G", Warning→"O", Replace→"R". Every other
        /// status, including Unknown and Missing, falls to "U".
        /// </summary>
        internal static string GetFilterColor(FilterStatus filterStatus)
        {
            switch (filterStatus)
            {
                case FilterStatus.Good:
                    return ColorGood;
                case FilterStatus.Warning:
                    return ColorWarning;
                case FilterStatus.Replace:
                    return ColorBad;
                default:
                    return ColorMissing;
            }
        }

        /// <summary>
        /// IsEnabled is inherited without a change callback, so it is handled here. OperatingMode
        /// changes reach this override too and restyle the label, while the image refresh for them
        /// comes from the bindable property callback. The _label null check covers changes that
        /// arrive before InitializeComponent has assigned it.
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
                // Night mode takes precedence over the disabled state. When disabled outside night
                // mode, only the text colour changes and the previous Style stays.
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
        /// Re-reading the key on each call lets OnCurrentCultureChanged refresh the title in the
        /// new language.
        /// </summary>
        private void SetText()
        {
            ButtonTitle = _replicatedContentService.GetString("Label_UnitCard_Filters");
        }

        private void OnCurrentCultureChanged(ICultureService arg1, CultureInfo arg2)
        {
            SetText();
        }
    }
}
