/*
 * Sizes the glance card's header label and its unavailable-message label, giving each a taller
 * height request when its text is long. The same sizing runs at construction, on Redraw, and
 * whenever a "CurrentCultureChanged" message arrives from an ICultureService.
 */
using System;
using System.Globalization;

using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Messaging;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Views.OutdoorAirQuality
{
    /// <summary>
    /// Outdoor Air Quality Glance Card.
    /// </summary>
    [XamlCompilationAttribute(XamlCompilationOptions.Compile)]
    public partial class OutdoorAirQualityGlanceView : RelativeLayout, IRedrawable
    {
        /// <summary>
        /// Initializes the view.
        /// </summary>
        public OutdoorAirQualityGlanceView()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the labels it sizes are created there.
            SetLabelFontandHeight();
            SafeMessagingCenter.Subscribe<ICultureService, CultureInfo>(this, "CurrentCultureChanged", OnCurrentCultureChanged);
        }

        /// <summary>
        /// Redraw path elements on theme change.
        /// </summary>
        public void Redraw()
        {
            SetLabelFontandHeight();
        }

        /// <summary>
        /// Set label height and character spacing.
        /// </summary>
        private void SetLabelFontandHeight()
        {
            // Reset to base heights first, so a label whose text shrinks loses the doubled height:
            // 20 characters gives 80, then 10 characters gives 40.
            _aqUnavailableLabel.HeightRequest = 40;
            _headerLabel.HeightRequest = 16;
            _headerLabel.CharacterSpacing = 1.59;

            // Null text keeps the base height; the message doubles at 18 characters, the header
            // only above 20.
            if (_aqUnavailableLabel.Text != null && _aqUnavailableLabel.Text.Length >= 18)
            {
                _aqUnavailableLabel.HeightRequest = 80;
            }

            if (_headerLabel.Text != null && _headerLabel.Text.Length > 20)
            {
                _headerLabel.HeightRequest = 32;
            }
        }

        /// <summary>
        /// Both message arguments are ignored; only the sizing reruns.
        /// </summary>
        private void OnCurrentCultureChanged(ICultureService arg1, CultureInfo arg2)
        {
            SetLabelFontandHeight();
        }
    }
}
