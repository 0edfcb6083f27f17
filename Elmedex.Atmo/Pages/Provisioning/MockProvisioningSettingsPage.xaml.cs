/*
 * Settings page whose two switch handlers pass each toggled value to the
 * MockProvisioningSettingsPageModel on the binding context. One switch sets multi-user and the
 * other sets Wi-Fi connected.
 */
using Elmedex.Atmo.Services;
using Elmedex.Atmo.ViewModels.Provisioning;
using Elmedex.ConEx.Services.Internationalization;
using Elmedex.Atmo.PageModels.Provisioning;
using Xamarin.Forms;

namespace Elmedex.Atmo.Pages.Provisioning
{
	public partial class MockProvisioningSettingsPage : ContentPage
	{
		public MockProvisioningSettingsPage ()
		{
			InitializeComponent ();
		}

        void Handle_Toggled(object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            // With any other binding context, or none, the toggle is ignored.
            var binding = this.BindingContext as MockProvisioningSettingsPageModel;
            if(binding != null)
            {
                binding.setMultiUser(e.Value);
            }
        }

        void Handle_Toggled_1(object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            // This handler uses the same as-cast guard as the multi-user switch, so a missing
            // model is skipped.
            var binding = this.BindingContext as MockProvisioningSettingsPageModel;
            if (binding != null)
            {
                binding.setWifiConnected(e.Value);
            }
        }
    }
}
