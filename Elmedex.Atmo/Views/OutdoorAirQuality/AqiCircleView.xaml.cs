using System.CodeDom.Compiler;
using Elmedex.Atmo.Domain.Enums;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Views.OutdoorAirQuality
{
    using AirQuality = Elmedex.Atmo.Domain.Enums.AirQuality;

    [XamlFilePath("Views/OutdoorAirQuality/AqiCircleView.xaml")]
    public class AqiCircleView : RoundedContentView
    {
        public static readonly BindableProperty AqiProperty = BindableProperty.Create("Aqi", typeof(int), typeof(AqiCircleView), 0, BindingMode.OneWay);

        public static readonly BindableProperty AirQualityProperty = BindableProperty.Create("AirQuality", typeof(AirQuality), typeof(AqiCircleView), default(AirQuality), BindingMode.OneWay);

        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private RoundedContentView _root;

        public int Aqi
        {
            get => (int) GetValue(AqiProperty);
            set => SetValue(AqiProperty, value);
        }

        public AirQuality AirQuality
        {
            get => (AirQuality) GetValue(AirQualityProperty);
            set => SetValue(AirQualityProperty, value);
        }

        public AqiCircleView()
        {
            InitializeComponent();
        }

        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private void InitializeComponent()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(AqiCircleView));
            _root = this.FindByName<RoundedContentView>("_root");
        }
    }
}
