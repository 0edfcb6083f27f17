/*
 * Drives the started app through signing in and out and checks what the user is shown at each
 * step. The first test signs in, checks that no shown page uses the region page's renderer and
 * that analytics tracked the agreement view with the user's party id, then logs out from the
 * settings, confirms the alert and follows the browser page it opens back to the landing page. The
 * second test answers the sign-in page with an access_denied error and checks that the app stays
 * on landing with no terms agreement stored.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Web;
using Android.Host;
using Elmedex.Atmo.Domain;
using Elmedex.Atmo.Droid.Renderers.Setup;
using Elmedex.Atmo.PageModels;
using Elmedex.Atmo.PageModels.Global;
using Elmedex.Atmo.PageModels.Startup;
using Elmedex.Atmo.Services;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace Elmedex.Tests.Jobs
{
    /// <summary>
    /// Tests in one xUnit collection run one after another, so they share the phone without running
    /// at the same time.
    /// </summary>
    [Collection("Phone")]
    public class SignInTests
    {
        [Fact]
        public async Task A_user_signs_in_on_the_sign_in_page_and_signs_out_from_the_settings()
        {
            await Phone.StartAsync();
            await Phone.SignInAsync();
            await Phone.Until<UnitListPageModel>();
            // The onboarding background is the region page's alone.
            Assert.DoesNotContain(Phone.Screen().OfType<Page>(), p => Phone.OnMainThread(() => Platform.GetRenderer(p)) is RegionSelectPageRenderer);
            // The agreement page's view reaches analytics once the user's party id is known.
            var tealium = (Tealium.Droid.TealiumInstance)typeof(BaseTealiumAnalyticsService)
                .GetField("_instance", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Phone.Resolve<IAnalyticsService>());
            var partyId = Phone.Resolve<Elmedex.ConEx.Domain.BaseContext>().PartyId;
            Assert.Contains(tealium.Tracked, t => t.Key == "agreement: legal terms and conditions" && (string)t.Value["visitor_partyID"] == partyId);

            var menu = (NavigationMenuPageModel)Phone.Resolve<DrawerPageModel>().MasterPageModel;
            await Phone.Run(async () => menu.MenuOptions.Single(o => o.Id == "ListOption_Settings").Command.Execute(null));
            var settings = await Phone.Until<SettingsPageModel>();
            // Counted before the logout, so Phone.Opened can look for the page the logout starts
            // beyond this count.
            var opened = AndroidDevice.StartedActivities.Count;
            settings.LogOut.Execute(null);
            Phone.Alert<CommandAlertViewModel>(settings).ButtonCommand.Execute(null);
            var signOutPage = await Phone.Opened(opened);
            Assert.Contains("/logout?", signOutPage.DataString);
            await Phone.BrowseAsync(signOutPage);
            await Phone.Until<LandingPageModel>();
        }

        [Fact]
        public async Task A_sign_in_the_sign_in_service_turns_down_leaves_the_landing_page_and_records_no_agreement()
        {
            await Phone.StartAsync();
            await Phone.SignOutAsync();
            var landing = await Phone.Until<LandingPageModel>();
            var (_, opened) = await Phone.AgreeAsync(landing);
            var signInPage = HttpUtility.ParseQueryString(new Uri(opened.DataString).Query);
            // The redirect repeats the sign-in page's state and carries error=access_denied, the
            // OAuth reply for a refused sign-in.
            Phone.FollowLink(signInPage["redirect_uri"] + "?error=access_denied&state=" + signInPage["state"]);
            await Task.Delay(TimeSpan.FromSeconds(3)); // longer than the app takes to go on from a sign-in

            Assert.Null(Phone.Resolve<IUserAgreementService>().GetUserAgreement(null, AgreementType.TermsAndConditions));
            Assert.IsType<LandingPageModel>(Phone.Top);
        }
    }
}
