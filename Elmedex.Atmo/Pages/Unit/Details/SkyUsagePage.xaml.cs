using Xamarin.Forms;

namespace Elmedex.Atmo.Pages.Unit.Details
{
    public partial class SkyUsagePage : ContentPage
    {
        public SkyUsagePage()
        {
            InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            // for some reason, the binding context for this page is not getting propagated to the custom value converter
            // so we set it explicitly
            _percentConverter.BindingContext = BindingContext;
            _innerPercentConverter.BindingContext = BindingContext;

            base.OnBindingContextChanged();
        }
    }

}
