/*
 * Code-behind that only loads this view's XAML-defined layout.
 */
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    public partial class LogView : ContentView
    {
        public LogView()
        {
            InitializeComponent();
        }
    }
}
