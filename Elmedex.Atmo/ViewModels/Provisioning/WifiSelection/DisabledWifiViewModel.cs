/*
 * List entry built from a Network in the same way as WifiViewModel, but drawn with gray text and a
 * help icon on the right. Its Select runs the page model's SelectDisabledNetwork command instead
 * of SelectValidNetwork. The left image is inherited and still shows a check mark or a lock.
 */
using System.Threading.Tasks;
using Elmedex.Atmo.PageModels.Provisioning;
using Elmedex.ConEx.Domain.Provisioning.Models;
using Xamarin.Forms;

namespace Elmedex.Atmo.ViewModels.Provisioning.WifiSelection
{
    public class DisabledWifiViewModel : WifiViewModel
    {
        public DisabledWifiViewModel(Network network) : base(network)
        {
        }
        
        public override Color TextColor => AtmoColor.Gray2;

        public override ImageSource RightImage => ImageSource.FromFile("Help_Icon.png");

        public override async Task Select(NetworkSelectionPageModel pageModel)
        {
            await pageModel.SelectDisabledNetwork.ExecuteAsync(this);
        }
    }
}
