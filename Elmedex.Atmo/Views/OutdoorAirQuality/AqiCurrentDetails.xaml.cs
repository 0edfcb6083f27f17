using System.CodeDom.Compiler;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Views.OutdoorAirQuality
{
    [XamlFilePath("Views/OutdoorAirQuality/AqiCurrentDetails.xaml")]
    public class AqiCurrentDetails : StackLayout
    {
        public AqiCurrentDetails()
        {
            InitializeComponent();
        }

        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private void InitializeComponent()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(AqiCurrentDetails));
        }
    }
}
