using System.CodeDom.Compiler;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Views.OutdoorAirQuality
{
    [XamlFilePath("Views/OutdoorAirQuality/AqiGauge.xaml")]
    public class AqiGauge : RelativeLayout
    {
        public static readonly BindableProperty AqiProperty = BindableProperty.Create("Aqi", typeof(int), typeof(AqiGauge), 0, BindingMode.OneWay, propertyChanged: OnAqiChanged);

        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private SegmentedArcGauge _gauge;

        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private Label _label;

        public AqiGauge()
        {
            InitializeComponent();
        }

        public int Aqi
        {
            get => (int) GetValue(AqiProperty);
            set => SetValue(AqiProperty, value);
        }

        private static void OnAqiChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is AqiGauge gauge))
                return;

            gauge._label.Text  = gauge.Aqi.ToString();
            gauge._gauge.Value = gauge.Aqi;
        }

        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private void InitializeComponent()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(AqiGauge));
            _gauge = this.FindByName<SegmentedArcGauge>("_gauge");
            _label = this.FindByName<Label>("_label");
        }
    }
}
