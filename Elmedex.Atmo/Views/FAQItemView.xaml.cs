/*
 * Content view whose whole layout is defined in its XAML file.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Views
{
    public partial class FAQItemView : ContentView
    {
        public FAQItemView()
        {
            InitializeComponent();
        }
    }
}
