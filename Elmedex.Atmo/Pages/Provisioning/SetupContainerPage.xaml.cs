/*
 * Carousel page whose child pages and layout come from its XAML.
 */
using Xamarin.Forms;
using Elmedex.Atmo.ViewModels.Provisioning;
using Elmedex.Atmo.Views;
using Elmedex.Atmo.PageModels.Provisioning;
using Elmedex.ConEx.Services.Internationalization;
using Elmedex.Atmo.Domain.Exceptions;

namespace Elmedex.Atmo.Pages.Provisioning
{
    public partial class SetupContainerPage : CarouselPage
    {
        public SetupContainerPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Calls only the base CarouselPage handling, so changing the current page does nothing
        /// extra here.
        /// </summary>
        protected override void OnCurrentPageChanged()
        {
            base.OnCurrentPageChanged();
        }
    }
}
