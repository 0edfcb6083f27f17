/*
 * Content view with no logic beyond building its layout through InitializeComponent.
 */
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    public partial class TestControl : ContentView
    {
        public TestControl()
        {
            InitializeComponent();
        }
    }
}
