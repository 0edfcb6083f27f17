/*
 * Card that exposes three bindable properties set by the page hosting it: IsAvailable, which
 * defaults to false, and a ShowDetails command and WeatherConditions object, which both default to
 * null.
 */
using System.Windows.Input;
using Elmedex.Atmo.Domain.Models.AirQuality.Outdoor.Weather;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views.OutdoorAirQuality
{
    public partial class WeatherButton : CardView
    {
        /// <summary>
        /// The static BindableProperty fields below are initialized before any instance is built,
        /// so their place after the constructor does not matter.
        /// </summary>
        public WeatherButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Defaults to false until the page binds a value.
        /// </summary>
        public static readonly BindableProperty IsAvailableProperty =
            BindableProperty.Create(nameof(IsAvailable), typeof(bool), typeof(WeatherButton), false);

        public static readonly BindableProperty ShowDetailsProperty =
            BindableProperty.Create(nameof(ShowDetails), typeof(ICommand), typeof(WeatherButton), null);

        /// <summary>
        /// Null until bound, so XAML bindings into Weather resolve against nothing until then.
        /// </summary>
        public static readonly BindableProperty WeatherProperty =
            BindableProperty.Create(nameof(Weather), typeof(WeatherConditions), typeof(WeatherButton), null);

        public bool IsAvailable
        {
            get => (bool)GetValue(IsAvailableProperty);
            set => SetValue(IsAvailableProperty, value);
        }

        public ICommand ShowDetails
        {
            get => (ICommand)GetValue(ShowDetailsProperty);
            set => SetValue(ShowDetailsProperty, value);
        }

        public WeatherConditions Weather
        {
            get => (WeatherConditions)GetValue(WeatherProperty);
            set => SetValue(WeatherProperty, value);
        }
    }
}
