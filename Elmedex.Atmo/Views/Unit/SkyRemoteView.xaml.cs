using System.CodeDom.Compiler;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Views.Unit
{
    [XamlFilePath("Views/Unit/SkyRemoteView.xaml")]
    public class SkyRemoteView : ContentView
    {
        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private ContentView remoteView;

        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private CarouselView dashboardCarousel;

        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private IndicatorView dashboardCarouselIndicator;

        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private AnimatedButton night_mode;

        public SkyRemoteView()
        {
            InitializeComponent();
        }

        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private void InitializeComponent()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(SkyRemoteView));
            remoteView = this.FindByName<ContentView>("remoteView");
            dashboardCarousel = this.FindByName<CarouselView>("dashboardCarousel");
            dashboardCarouselIndicator = this.FindByName<IndicatorView>("dashboardCarouselIndicator");
            night_mode = this.FindByName<AnimatedButton>("night_mode");
        }
    }
}
