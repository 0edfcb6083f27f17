using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using Elmedex.Atmo.Domain.Models.AirQuality.Outdoor;
using Elmedex.ConEx.Domain.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Views.OutdoorAirQuality
{
    [XamlFilePath("Views/OutdoorAirQuality/AqiForecastChart.xaml")]
    public class AqiForecastChart : View
    {
        public static readonly BindableProperty SelectedHourProperty = BindableProperty.Create(
            "SelectedHour",
            typeof(OutdoorAirQualityConditions),
            typeof(AqiForecastChart),
            default(OutdoorAirQualityConditions),
            BindingMode.TwoWay);

        public static readonly BindableProperty IsLoadingProperty = BindableProperty.Create(
            "IsLoading",
            typeof(bool),
            typeof(AqiForecastChart),
            true,
            BindingMode.TwoWay);

        public static readonly BindableProperty MinVisibleDateProperty = BindableProperty.Create(
            "MinVisibleDate",
            typeof(DateTime),
            typeof(AqiForecastChart),
            default(DateTime),
            BindingMode.OneWayToSource);

        public static readonly BindableProperty MaxVisibleDateProperty = BindableProperty.Create(
            "MaxVisibleDate",
            typeof(DateTime),
            typeof(AqiForecastChart),
            default(DateTime),
            BindingMode.OneWayToSource);

        public static readonly BindableProperty SelectedDateProperty = BindableProperty.Create(
            "SelectedDate",
            typeof(DateTime),
            typeof(AqiForecastChart),
            default(DateTime),
            BindingMode.OneWay);

        public static readonly BindableProperty HourlyForecastProperty = BindableProperty.Create(
            "HourlyForecast",
            typeof(IList<OutdoorAirQualityConditions>),
            typeof(AqiForecastChart),
            default(IList<OutdoorAirQualityConditions>),
            BindingMode.OneWay,
            propertyChanging: OnHourlyForecastChanging);

        private const int NumFullDays = 3;

        public DateTime StartDate { get; private set; }

        public DateTime EndDate { get; private set; }

        public TimeSpan Interval { get; private set; }

        public OutdoorAirQualityConditions SelectedHour
        {
            get => (OutdoorAirQualityConditions) GetValue(SelectedHourProperty);
            set => SetValue(SelectedHourProperty, value);
        }

        public bool IsLoading
        {
            get => (bool) GetValue(IsLoadingProperty);
            set => SetValue(IsLoadingProperty, value);
        }

        public DateTime MinVisibleDate
        {
            get => (DateTime) GetValue(MinVisibleDateProperty);
            set => SetValue(MinVisibleDateProperty, value);
        }

        public DateTime MaxVisibleDate
        {
            get => (DateTime) GetValue(MaxVisibleDateProperty);
            set => SetValue(MaxVisibleDateProperty, value);
        }

        public DateTime SelectedDate
        {
            get => (DateTime) GetValue(SelectedDateProperty);
            set => SetValue(SelectedDateProperty, value);
        }

        public IList<OutdoorAirQualityConditions> HourlyForecast
        {
            get => (IList<OutdoorAirQualityConditions>) GetValue(HourlyForecastProperty);
            set => SetValue(HourlyForecastProperty, value);
        }

        public AqiForecastChart()
        {
            InitializeComponent();

            Interval = TimeSpan.FromHours(1);
            StartDate = DateTime.UtcNow.RoundUp(Interval);
            EndDate = StartDate.AddDays(NumFullDays).ToLocalTime().RoundUp(TimeSpan.FromDays(1)).ToUniversalTime();
        }

        private static void OnHourlyForecastChanging(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is AqiForecastChart chart))
                return;

            chart.StartDate = DateTime.UtcNow.RoundUp(chart.Interval);
            chart.EndDate = chart.StartDate.AddDays(NumFullDays).ToLocalTime().RoundUp(TimeSpan.FromDays(1)).ToUniversalTime();
            chart.SelectedHour = null;
        }

        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private void InitializeComponent()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(AqiForecastChart));
        }
    }
}
