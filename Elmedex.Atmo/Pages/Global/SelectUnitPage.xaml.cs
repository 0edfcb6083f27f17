/*
 * Code-behind for the unit selection page; it builds its layout and sets an empty back-button
 * title.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Pages.Global
{
    public partial class SelectUnitPage : ContentPage
    {
        public SelectUnitPage()
        {
            InitializeComponent();
            NavigationPage.SetBackButtonTitle(this, "" );
        }
    }
}
