using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace Elmedex.Atmo.Pages.Unit.Details
{
    public partial class ScheduleModeListPage : ContentPage
    {
        public ScheduleModeListPage()
        {
            InitializeComponent();
        }

        protected override void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
        }
    }
}
