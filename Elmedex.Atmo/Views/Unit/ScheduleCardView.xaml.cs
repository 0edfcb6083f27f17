/*
 * Code-behind for a card view implementing IRedrawable; Redraw runs InitializeComponent again to
 * reload the markup.
 */
using Elmedex.Atmo.Domain.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Views.Unit
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ScheduleCardView : CardView, IRedrawable
    {
        public ScheduleCardView()
        {
            InitializeComponent();
        }

        public void Redraw()
        {
            InitializeComponent();
        }
    }
}
