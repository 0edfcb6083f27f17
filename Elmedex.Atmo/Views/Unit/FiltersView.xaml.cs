/*
 * Code-behind for a XAML content view that flashes its HEPA and carbon check marks. When either
 * check becomes visible, its handler shows it at full opacity, fades it to transparent over two
 * seconds, then hides it again.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Views.Unit
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FiltersView : ContentView
    {
        public FiltersView()
        {
            InitializeComponent();
        }

        private async void HepaHandle_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Acts only on an IsVisible change to a now-visible check, so setting IsVisible back
            // to false at the end does not start another fade.
            if(sender != null && _hepaCheck != null && e.PropertyName == nameof(IsVisible) && _hepaCheck.IsVisible)
            {
                // Opacity is reset first because the previous fade left it at 0.
                _hepaCheck.Opacity = 1;
                await _hepaCheck.FadeTo(0, 2000);
                _hepaCheck.IsVisible = false;
            }
        }

        private async void CarbonHandle_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if(sender != null && _carbonCheck != null && e.PropertyName == nameof(IsVisible) && _carbonCheck.IsVisible)
            {
                _carbonCheck.Opacity = 1;
                await _carbonCheck.FadeTo(0, 2000);
                _carbonCheck.IsVisible = false;
            }
        }
    }
}
