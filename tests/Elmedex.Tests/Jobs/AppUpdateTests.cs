/*
 * Checks the app-update notice on the unit list. It must appear, its dismiss button must bring up
 * an alert offering Update and Not Now, and answering Not Now must hide both the notice and the
 * alert.
 */
using System.Linq;
using System.Threading.Tasks;
using Elmedex.Atmo.PageModels;
using Elmedex.Atmo.ViewModels.Alerts;
using Xamarin.Forms;
using Xunit;

namespace Elmedex.Tests.Jobs
{
    [Collection("Phone")]
    public class AppUpdateTests
    {
        /// The cloud's sample data holds a newer app release than the app's, out more than a week.
        [Fact]
        public async Task The_unit_list_tells_of_a_newer_app_until_the_user_answers_Not_now()
        {
            await Phone.StartAsync();
            await Phone.SignInAsync();
            var list = await Phone.Until<UnitListPageModel>();
            var dismiss = Phone.Bound(list, list.AppUpdate.DismissNotification);
            // The notice is taken to be the dismiss button's parent view, and the test watches
            // that view's visibility.
            var notice = (VisualElement)dismiss.Parent;
            await Phone.Until(() => notice.IsVisible, "the update notice", 60);

            Phone.Tap(dismiss);
            // Finds, among the alerts shown, the one whose primary command opens the download; it
            // returns null while no such alert is shown.
            MultiOptionAlertViewModel Offer() => Phone.AlertsShown<MultiOptionAlertViewModel>().SingleOrDefault(a => a.PrimaryButtonCommand == list.AppUpdate.NavigateToDownload);
            await Phone.Until(() => Offer() != null, "the update alert");
            var alert = Offer();
            Assert.Equal(("Update", "Not Now"), (alert.PrimaryButtonText, alert.DefaultButtonText));
            await Phone.Run(async () => alert.DefaultButtonCommand.Execute(null));
            await Phone.Until(() => !notice.IsVisible && Offer() == null, "the notice and its alert gone");
        }
    }
}
