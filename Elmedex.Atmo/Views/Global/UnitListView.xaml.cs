/*
 * Card view whose content comes entirely from its XAML; its OnPropertyChanged override only
 * forwards to the base.
 */
using Xamarin.Forms;
using System.Runtime.CompilerServices;

namespace Elmedex.Atmo.Views.Global
{
    public partial class UnitListView : CardView
    {
        public UnitListView()
        {
			InitializeComponent();
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
        }
    }
}
