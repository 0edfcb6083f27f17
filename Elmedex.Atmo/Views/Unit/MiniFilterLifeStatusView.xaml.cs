/*
 * Code-behind for a XAML content view; the constructor only loads its markup layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Views.Unit
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MiniFilterLifeStatusView : ContentView
    {
        public MiniFilterLifeStatusView()
        {
            InitializeComponent();
        }
    }
}
