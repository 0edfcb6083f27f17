using System;
using System.ComponentModel;

using Elmedex.Atmo.Domain.Models.AirQuality.Outdoor;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Views.OutdoorAirQuality
{
    /// <summary>
    /// Outdoor air quality forecast view.
    /// </summary>
    [XamlCompilationAttribute(XamlCompilationOptions.Compile)]
    public partial class OutdoorAirQualityForecastView : ContentView
    {
        /// <summary>
        /// Gets or sets the selected forecast.
        /// </summary>
        /// <value>The selected forecast.</value>
        public OutdoorAirQualityConditions SelectedHour
        {
            get { return (OutdoorAirQualityConditions)GetValue(SelectedHourProperty); }
            set { SetValue(SelectedHourProperty, value); }
        }

        /// <summary>
        /// The current forecast property.
        /// </summary>
        public static readonly BindableProperty SelectedHourProperty = BindableProperty.Create(
            "SelectedHour",
            typeof(OutdoorAirQualityConditions),
            typeof(OutdoorAirQualityForecastView),
            null,
            BindingMode.TwoWay);

        /// <summary>
        /// Creates an instance of the <see cref="OutdoorAirQualityForecastView"/> class.
        /// </summary>
        public OutdoorAirQualityForecastView()
        {
            InitializeComponent();

            // Watch for changes in selected day
            _aqiForecastChart.PropertyChanged += AqiForecastChart_PropertyChanged;

            // Add tap gestures to change the forecast day
            _todayOverview.GestureRecognizers.Add(
                new TapGestureRecognizer()
                {
                    Command = new Command<int>(SelectDay),
                    CommandParameter = 0
                });

            _day1Overview.GestureRecognizers.Add(
                new TapGestureRecognizer()
                {
                    Command = new Command<int>(SelectDay),
                    CommandParameter = 1
                });

            _day2Overview.GestureRecognizers.Add(
                new TapGestureRecognizer()
                {
                    Command = new Command<int>(SelectDay),
                    CommandParameter = 2
                });

            _day3Overview.GestureRecognizers.Add(
                new TapGestureRecognizer()
                {
                    Command = new Command<int>(SelectDay),
                    CommandParameter = 3
                });
        }

        #region Event Handling for changing the selected day

        /// <summary>
        /// Raised when a change in the air quality chart occurs.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event data.</param>
        private void AqiForecastChart_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Detect a modification to the min or max visible data
            if (e.PropertyName == "MinVisibleDate" || e.PropertyName == "MaxVisibleDate")
            {
                DateTime minVisibleDate = _aqiForecastChart.MinVisibleDate.ToLocalTime();
                DateTime maxVisibleDate = _aqiForecastChart.MaxVisibleDate.ToLocalTime();

                DateTime today = DateTime.Now.Date;
                DateTime minDate = minVisibleDate.Date;

                var width = _dayHighlight.Width;
                // Move the day highlight based on the amount of difference
                double offset = (int)(minDate - today).TotalDays;
                if (minVisibleDate.Date != maxVisibleDate.Date)
                {
                    var totalTicks = (maxVisibleDate.Date - minVisibleDate).Ticks;
                    var remainingTicks = (maxVisibleDate - maxVisibleDate.Date).Ticks;
                    var overlap = (double)totalTicks / ((double)totalTicks + remainingTicks);
                    offset += 1 - overlap;
                }

                if (offset < 1)
                {
                    _todayLabel.Style = _styleDayLabelSelected;
                    _day1Label.Style = _styleDayLabelDefault;
                    _day2Label.Style = _styleDayLabelDefault;
                    _day3Label.Style = _styleDayLabelDefault;
                }
                else if (1 <= offset && offset < 2)
                {
                    _todayLabel.Style = _styleDayLabelDefault;
                    _day1Label.Style = _styleDayLabelSelected;
                    _day2Label.Style = _styleDayLabelDefault;
                    _day3Label.Style = _styleDayLabelDefault;
                }
                else if (2 <= offset && offset < 3)
                {
                    _todayLabel.Style = _styleDayLabelDefault;
                    _day1Label.Style = _styleDayLabelDefault;
                    _day2Label.Style = _styleDayLabelSelected;
                    _day3Label.Style = _styleDayLabelDefault;
                }
                else
                {
                    _todayLabel.Style = _styleDayLabelDefault;
                    _day1Label.Style = _styleDayLabelDefault;
                    _day2Label.Style = _styleDayLabelDefault;
                    _day3Label.Style = _styleDayLabelSelected;
                }

                _dayHighlight.TranslationX = offset * width + offset;
            }
        }

        /// <summary>
        /// Selects a specfic day.
        /// </summary>
        /// <param name="day">The day.</param>
        private void SelectDay(int day)
        {
            DateTime today = DateTime.Now.Date;

            // Set the focus to a date on that offset
            _aqiForecastChart.SelectedDate = today.AddDays(day).ToUniversalTime();
        }

        #endregion Event Handling for changing the selected day
    }
}
