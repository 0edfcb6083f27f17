/*
 * Code-behind for a view whose content comes entirely from its XAML via InitializeComponent.
 */
using Xamarin.Forms;

namespace Elmedex.Atmo.Views.Unit
{
    public partial class FilterLifeStatusView : ContentView
    {
        public FilterLifeStatusView()
        {
            InitializeComponent();
        }
    }
}
