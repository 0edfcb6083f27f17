/*
 * Code-behind for the pollutant details page; it only builds its XAML layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Pages.Global
{
    public partial class PollutantDetailsPage : ContentPage
    {
        public PollutantDetailsPage()
        {
            InitializeComponent();
        }
    }
}
