/*
 * Shows an image and a localized label for the unit's operating mode. Whenever IsEnabled, FanSpeed
 * or OperatingMode changes, the OnPropertyChanged override refreshes the image, the label style
 * and the label text. A culture-change message refreshes only the text. Label strings come from a
 * content service resolved through the App in the constructor. Image files are chosen by mode and
 * fan speed, and the disabled image gets a fixed size and margin.
 */
using Elmedex.Atmo.Domain.Enums;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Messaging;
using Elmedex.ConEx.Services.Persistence;
using System.Globalization;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Views.Unit
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OperatingModeButton : StackLayout
    {
        /// <summary>
        /// Has no propertyChanged callback; updates come through the OnPropertyChanged override
        /// instead.
        /// </summary>
        public static readonly BindableProperty OperatingModeProperty = BindableProperty.Create(
            propertyName: nameof(OperatingMode),
            returnType: typeof(OperatingMode),
            declaringType: typeof(OperatingModeButton),
            defaultValue: default(OperatingMode),
            defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Inserted into image names as is, e.g. 2 gives "UnitCard_Sky_OperatingMode_FanSpeed2".
        /// </summary>
        public static readonly BindableProperty FanSpeedProperty = BindableProperty.Create(
            propertyName: nameof(FanSpeed),
            returnType: typeof(int),
            declaringType: typeof(OperatingModeButton),
            defaultValue: 0,
            defaultBindingMode: BindingMode.OneWay);

        public OperatingMode OperatingMode
        {
            get => (OperatingMode)GetValue(OperatingModeProperty);
            set => SetValue(OperatingModeProperty, value);
        }

        public int FanSpeed
        {
            get => (int)GetValue(FanSpeedProperty);
            set => SetValue(FanSpeedProperty, value);
        }

        /// <summary>
        /// Fixed size for the disabled image; ResetImageSize returns to automatic sizing.
        /// </summary>
        private const double DISABLED_IMAGE_WIDTH = 21;
        private const double DISABLED_IMAGE_HEIGHT = 32;

        /// <summary>
        /// Zero horizontal and 16 vertical, applied together with the disabled size.
        /// </summary>
        private readonly Thickness _disabledImageMargin;
        private readonly IReplicatedContentService _contentService;

        public OperatingModeButton()
        {
            InitializeComponent();

            // Every label lookup uses ?., so a null service leaves the label text null.
            _contentService = ((App)Application.Current).Resolve<IReplicatedContentService>();
            _disabledImageMargin = new Thickness(0, 16);

            // Only the text depends on culture, so the handler redoes just SetLabelText.
            SafeMessagingCenter.Subscribe<ICultureService, CultureInfo>(this, "CurrentCultureChanged", OnCurrentCultureChanged);
        }

        /// <summary>
        /// A disabled button shows the disabled image whatever its mode. Night and Manual include
        /// the fan speed; for example, Night with FanSpeed 3 gives
        /// "UnitCard_Sky_OperatingMode_FanSpeed3_Night". Auto, Standby and Turbo use the enum name.
        /// Any other mode gets the disabled image and size.
        /// </summary>
        private void SetImageSource()
        {
            if (IsEnabled == false)
            {
                _image.Source = "UnitCard_Sky_OperatingMode_Disabled";
                SetDisabledImageSize();
                return;
            }

            if (OperatingMode == OperatingMode.Night)
            {
                _image.Source = $"UnitCard_Sky_OperatingMode_FanSpeed{FanSpeed}_Night";
                ResetImageSize();
                return;
            }

            if (OperatingMode == OperatingMode.Manual)
            {
                _image.Source = $"UnitCard_Sky_OperatingMode_FanSpeed{FanSpeed}";
                ResetImageSize();
                return;
            }

            if(OperatingMode == OperatingMode.Auto || OperatingMode == OperatingMode.Standby || OperatingMode == OperatingMode.Turbo)
            {
                _image.Source = $"UnitCard_Sky_OperatingMode_{OperatingMode}";
                ResetImageSize();
                return;
            }

            _image.Source = "UnitCard_Sky_OperatingMode_Disabled";
            SetDisabledImageSize();
        }

        private void SetDisabledImageSize()
        {
            _image.HeightRequest = DISABLED_IMAGE_HEIGHT;
            _image.WidthRequest = DISABLED_IMAGE_WIDTH;
            _image.Margin = _disabledImageMargin;
        }

        private void ResetImageSize()
        {
            // In Xamarin.Forms, -1 means no size request, so the image takes its natural size.
            _image.HeightRequest = -1;
            _image.WidthRequest = -1;
            _image.Margin = new Thickness();
        }

        /// <summary>
        /// Each known mode maps to its own resource key; any other value shows the Error string.
        /// </summary>
        private void SetLabelText()
        {
            switch(OperatingMode)
            {
                case OperatingMode.Standby:
                    _label.Text = _contentService?.GetString("Label_OperatingMode_Standby");
                    break;
                case OperatingMode.Manual:
                    _label.Text = _contentService?.GetString("Label_OperatingMode_Manual");
                    break;
                case OperatingMode.Night:
                    _label.Text = _contentService?.GetString("Label_OperatingMode_Night");
                    break;
                case OperatingMode.Auto:
                    _label.Text = _contentService?.GetString("Label_OperatingMode_Auto");
                    break;
                case OperatingMode.Turbo:
                    _label.Text = _contentService?.GetString("Label_OperatingMode_Turbo");
                    break;
                default:
                    _label.Text = _contentService?.GetString("Label_OperatingMode_Error");
                    break;
            }
        }

        /// <summary>
        /// Night is checked before IsEnabled, so a disabled button in Night mode still gets the
        /// night style and white text. The disabled branch changes only the colour and keeps the
        /// previous Style.
        /// </summary>
        private void SetLabelStyle()
        {
            if(OperatingMode == OperatingMode.Night)
            {
                _label.Style = Application.Current.Resources["Label_UnitCard_Button_Night"] as Style;
                _label.TextColor = Color.White;
                return;
            }

            if (IsEnabled == false)
            {
                _label.TextColor = AtmoColor.Gray3;
                return;
            }

            _label.Style = Application.Current.Resources["Label_UnitCard_Button"] as Style;
            _label.TextColor = AtmoColor.DarkBlue;
        }

        /// <summary>
        /// The base call runs first so normal change notification still happens. Only the three
        /// listed properties trigger a refresh.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == IsEnabledProperty.PropertyName ||
                propertyName == FanSpeedProperty.PropertyName ||
                propertyName == OperatingModeProperty.PropertyName)
            {
                SetImageSource();
                SetLabelStyle();
                SetLabelText();
            }
        }

        /// <summary>
        /// Both arguments are ignored; the text is re-read from the content service.
        /// </summary>
        private void OnCurrentCultureChanged(ICultureService arg1, CultureInfo arg2)
        {
            SetLabelText();
        }
    }
}
