/*
 * Checks which activities the external navigator starts on the phone. A plain link should produce
 * a view intent. For the hub app it should launch the package if it is installed, and otherwise
 * open the app's store page. Each check reads the last entry in the device's list of started
 * activities, right after its own call.
 */
using System.Linq;
using Android.Content;
using Android.Host;
using Elmedex.ConEx.Services.Auth.Configuration;
using Elmedex.ConEx.Services.Droid.Navigation;
using Elmedex.ConEx.Services.Persistence;
using Xunit;

namespace Elmedex.Tests.ConExServicesDroid
{
    [Collection("Phone")]
    public class ExternalNavigatorTests
    {
        static ExternalNavigator Navigator()
        {
            // Reads the host activity first so that one exists before the navigator is built; the
            // value itself is discarded.
            _ = AndroidHost.Activity;
            return new ExternalNavigator(new Content(), new Config());
        }

        [Fact]
        public void Opens_a_link_in_the_phone_browser()
        {
            Navigator().NavigateToUrl("https://example.org/help");

            var intent = AndroidDevice.StartedActivities.Last();
            Assert.Equal(Intent.ActionView, intent.Action);
            Assert.Equal("https://example.org/help", intent.Data.ToString());
        }

        [Fact]
        public void Starts_the_hub_app_when_installed_and_its_store_page_otherwise()
        {
            var navigator = Navigator();

            navigator.NavigateToSmartHub();
            Assert.Equal("https://store.example/details?id=elmedex.hub", AndroidDevice.StartedActivities.Last().Data.ToString());

            // Marks the package installed only for the second call; the finally block removes it
            // so other tests in the collection see it absent.
            AndroidDevice.InstalledPackages.Add("elmedex.hub");
            try
            {
                navigator.NavigateToSmartHub();
                var launch = AndroidDevice.StartedActivities.Last();
                Assert.Equal((Intent.ActionMain, "elmedex.hub"), (launch.Action, launch.Package));
            }
            finally
            {
                AndroidDevice.InstalledPackages.Remove("elmedex.hub");
            }
        }

        sealed class Content : Store<Elmedex.ConEx.Domain.Models.ReplicatedContent>, IReplicatedContentService
        {
            /// <summary>
            /// Returns an address template for the store content id, and the first assertion
            /// expects the package name in its {0}; any other id comes back unchanged.
            /// </summary>
            public string GetString(string contentId) => contentId == "Android_ElmedexApp_PlayStore_Uri" ? "https://store.example/details?id={0}" : contentId;
            public string GetStringOrDefault(string contentId, string defaultText) => GetString(contentId);
            public bool DoesContentExist(string contentId) => true;
        }

        sealed class Config : WeChatConfig
        {
            public override string AppId => "wx-test";
            public override string Username => "gh_test";
            public override string Path => "pages/index";
            public override int MiniProgramType => 0;
            public override string UniversalLink => "https://example.org/wx/";
        }
    }
}
