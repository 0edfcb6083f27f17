/*
 * Tablet page built from XAML. Through IRedrawable it can rebuild that layout on demand.
 */
using Elmedex.Atmo.PageModels.Global;
using Elmedex.Atmo.ViewModels.Global;
using Elmedex.Atmo.Views;

using Xamarin.Essentials;
using Xamarin.Forms;

namespace Elmedex.Atmo.Pages.Global
{
    // ReSharper disable once RedundantExtendsListEntry
    public partial class GlobalTabletPage : ContentPage, IRedrawable
    {
        public GlobalTabletPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the XAML content by running InitializeComponent again on this same instance.
        /// </summary>
        public void Redraw()
        {
            this.InitializeComponent();
        }
    }
}
