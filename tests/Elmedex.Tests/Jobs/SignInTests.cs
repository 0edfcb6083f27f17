using System.Linq;
using System.Threading.Tasks;
using Android.Host;
using Elmedex.Atmo.PageModels;
using Elmedex.Atmo.PageModels.Global;
using Elmedex.Atmo.PageModels.Startup;
using Elmedex.Atmo.ViewModels.Alerts;
using Xunit;

namespace Elmedex.Tests.Jobs
{
    [Collection("Phone")]
    public class SignInTests
    {
        [Fact]
        public async Task A_new_user_signs_in_on_the_sign_in_page_and_sees_the_unit_list()
        {
            (await Phone.Cloud).Identity.Register("ann", "secret", "ann@mail.test");
            Assert.IsType<LandingPageModel>(await Phone.StartAsync());

            await Phone.Run(() => ((LandingPageModel)Phone.Top).LogIn.ExecuteAsync(null));
            var region = await Phone.Until<RegionSelectPageModel>();
            region.SetDefaultOption();
            await Phone.Run(() => region.Next.ExecuteAsync(null));
            var agreement = await Phone.Until<AgreementPageModel>();
            var opened = AndroidDevice.StartedActivities.Count;
            agreement.AgreeClick.Execute(null);
            Phone.Alert<MultiOptionAlertViewModel>(agreement).PrimaryButtonCommand.Execute(null);

            await Phone.SignInOnThePageAsync(await Phone.Opened(opened), "ann", "secret");
            var enableLocation = await Phone.AlertOn<CommandAlertViewModel>(agreement);
            enableLocation.ButtonCommand.Execute(null);
            await Phone.Until<UnitListPageModel>();
        }
    }
}
