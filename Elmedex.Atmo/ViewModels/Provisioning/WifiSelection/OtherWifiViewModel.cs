/*
 * Fixed list entry whose text comes from replicated content and whose automation id is constant.
 * Select runs the page model's SelectOtherNetwork command.
 */
using System.Threading.Tasks;
using Elmedex.Atmo.PageModels.Provisioning;
using Elmedex.ConEx.Services.Persistence;
using Xamarin.Forms;

namespace Elmedex.Atmo.ViewModels.Provisioning.WifiSelection
{
    public class OtherWifiViewModel : BaseWifiViewModel
    {
        public OtherWifiViewModel(IReplicatedContentService replicatedContentService)
        {
            Text = replicatedContentService.GetString("Table_CellText_Other");
            AutomationId = "ListOption_Other";
        }

        /// <summary>
        /// Shows a check mark only while selected, and no image otherwise; the entry never has a
        /// right image.
        /// </summary>
        public override ImageSource LeftImage => _isSelected ? ImageSource.FromFile("Check_Blue.png") : null;

        public override ImageSource RightImage => null;

        public override async Task Select(NetworkSelectionPageModel pageModel)
        {
            await pageModel.SelectOtherNetwork.ExecuteAsync(this);
        }
    }
}
