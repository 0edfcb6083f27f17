/*
 * Code-behind for the navigation menu, where tapping a row runs its command or expands or
 * collapses it.
 */
using System;
using Elmedex.Atmo.PageModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Pages.Global
{
    public partial class NavigationMenuPage : ContentPage
    {
        public NavigationMenuPage()
        {
            InitializeComponent();
        }

        void Grid_Tapped(object sender, EventArgs e)
        {
            // If the grid's grandparent is not a ViewCell, listOption ends up null and the tap
            // does nothing.
            var viewCell = (sender as Grid).Parent.Parent as ViewCell;

            var listOption = viewCell?.BindingContext as ListOption;

            if (listOption != null && !listOption.IsExpandable)
            {
                listOption.Command.Execute(this);
            }
            else if (listOption != null)
            {
                listOption.IsExpanded = !listOption.IsExpanded;
                // The cell height must be recomputed after toggling so the expanded content is
                // shown or hidden.
                viewCell.ForceUpdateSize();
            }
        }
    }
}
