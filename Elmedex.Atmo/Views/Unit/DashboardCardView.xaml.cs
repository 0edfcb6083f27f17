/*
 * Code-behind for a CardView subclass whose content comes entirely from its XAML via
 * InitializeComponent.
 */
namespace Elmedex.Atmo.Views.Unit
{
    public partial class DashboardCardView : CardView
    {
        public DashboardCardView()
        {
            InitializeComponent();
        }
    }
}
