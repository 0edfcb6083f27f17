/*
 * Walks through the pages and links the app offers: customer service calls and support links, the
 * voice assistant setup, the app update download, and a filter purchase notification. It then sets
 * the country to Great Britain and checks the privacy and terms pages. Each external link is
 * checked by the data of the activity the tap asks Android to start.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.Host;
using Elmedex.Atmo.PageModels.Global;
using Xunit;

namespace Elmedex.Tests.Jobs
{
    [Collection("Phone")]
    public class ContentTests
    {
        /// What the tap asks Android to open.
        static async Task<string> Opens(Action tap)
        {
            // The count of started activities is taken before the tap and handed to Phone.Opened,
            // so an activity started earlier isn't taken for this tap's.
            var before = AndroidDevice.StartedActivities.Count;
            await Phone.Run(async () => tap());
            return (await Phone.Opened(before)).DataString;
        }

        [Fact]
        public async Task Customer_service_voice_update_and_filter_order_open_their_pages_and_uk_terms_and_privacy_open()
        {
            await Phone.StartAsync();
            var menu = (NavigationMenuPageModel)Phone.Resolve<DrawerPageModel>().MasterPageModel;
            Assert.All(menu.MenuOptions, option => Assert.False(string.IsNullOrEmpty(option.Name)));
            // With more than one product in the country, Customer Service opens per product.
            await Phone.Run(() => menu.CustomerServiceContentCommand.ExecuteAsync("sky"));
            var service = await Phone.Until<CustomerServicePageModel>();
            Assert.NotEmpty(service.Questions);
            // Expects a tel: link made of an optional plus, a digit, then digits and hyphens, such
            // as tel:0800-123.
            Assert.Matches(@"^tel:\+?[0-9][0-9-]+$", await Opens(() => service.CallCustomerService.Execute(null)));
            Assert.StartsWith("https://", await Opens(() => service.HandleCustomerSupportTapped.Execute(null)));

            await Phone.Run(() => Phone.Navigator.PushModalAsync<AlexaTakeOverPageModel>(model => model.IsModal = true));
            var voice = await Phone.Until<AlexaTakeOverPageModel>();
            Assert.StartsWith("https://", await Opens(() => voice.Configure.Execute(null)));
            await Phone.Run(() => Phone.Navigator.PushModalAsync<AppUpdateDetailsPageModel>());
            var update = await Phone.Until<AppUpdateDetailsPageModel>();
            Assert.StartsWith("market://details?id=", await Opens(() => update.AppUpdate.NavigateToDownload.Execute(null)));
            await Phone.Run(() => update.Discard.ExecuteAsync(null));
            Assert.StartsWith("https://", await Opens(() => Phone.App.HandleOpenNotification("PurchaseFilter", null)));

            await Phone.Run(() => Phone.Navigator.PushAsync<CountryPageModel>());
            var country = await Phone.Until<CountryPageModel>();
            // Country codes are compared ignoring case, so "gb" matches "GB"; the privacy and
            // terms checks below expect en-GB text after this save.
            country.SelectedOption = country.Options.First(o => o.CountryCode.Equals("gb", StringComparison.OrdinalIgnoreCase));
            await Phone.Run(() => country.Save.ExecuteAsync(null));
            await Phone.Run(() => Phone.Navigator.PushAsync<PrivacyPolicyPageModel>());
            Assert.Contains("en-GB", (await Phone.Until<PrivacyPolicyPageModel>()).Html);
            await Phone.Run(() => Phone.Navigator.PushAsync<TermsAndConditionsPageModel>());
            Assert.Contains("en-GB", (await Phone.Until<TermsAndConditionsPageModel>()).Html);
        }
    }
}
