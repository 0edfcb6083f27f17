using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Elmedex.Atmo.PageModels.Global;
using Elmedex.Atmo.PageModels.Startup;
using Elmedex.Atmo.ViewModels.Global;
using Elmedex.ConEx.Services.Culture;
using Elmedex.Tests.Part003;
using Xamarin.Essentials;
using Xunit;

namespace Elmedex.Tests.JobsA
{
    [Collection("Android host")]
    public class GlobalTests
    {
        [Fact]
        public async Task Learn_more_shows_the_app_version_and_the_walkthrough_is_dismissed_once_seen()
        {
            await Jobs.Started;
            await Jobs.Navigator.SetMainPageModelAsync<LandingPageModel>();
            ((LandingPageModel)Jobs.Top).LearnMore.Execute(null);
            var learnMore = await Jobs.Until<LearnMorePageModel>();
            Assert.False(string.IsNullOrEmpty(learnMore.AppVersion));

            var pages = new List<AppWalkthroughViewModel> { new AppWalkthroughViewModel(null, "welcome", "hello"), new AppWalkthroughViewModel(null, "new", "feature") { ShouldShowDoneButton = true } };
            await Jobs.Navigator.PushModalAsync<AppWalkthroughPageModel>(model => model.ViewModels = pages);
            var walkthrough = await Jobs.Until<AppWalkthroughPageModel>();
            Assert.False(walkthrough.ShowButton);
            walkthrough.CarouselCurrentPosition = 1;
            walkthrough.CarouselPositionChangedCommand.Execute(null);
            Assert.True(walkthrough.ShowButton);

            walkthrough.DismissCommand.Execute(null);
            await Jobs.Until<LearnMorePageModel>();
            for (var i = 0; i < 100 && Preferences.Get("build_last_seen_waskthrough", "0.0.0") != VersionTracking.CurrentVersion; i++) await Task.Delay(20);
            Assert.Equal(VersionTracking.CurrentVersion, Preferences.Get("build_last_seen_waskthrough", "0.0.0"));
        }

        [Fact]
        public async Task Menu_opens_customer_service_and_settings_where_country_and_language_are_saved()
        {
            await Jobs.Started;
            await Jobs.Navigator.SetMainPageModelAsync<LandingPageModel>();
            var menu = (NavigationMenuPageModel)AppHost.Resolve<DrawerPageModel>().MasterPageModel;

            menu.MenuOptions.First(o => o.Id == "ListOption_CustomerService").Command.Execute(null);
            var service = await Jobs.Until<CustomerServicePageModel>();

            menu.MenuOptions.First(o => o.Id == "ListOption_Settings").Command.Execute(null);
            var settings = await Jobs.Until<SettingsPageModel>();
            var culture = AppHost.Resolve<ICultureService>();

            settings.CultureOptions.First(o => o.Id == "Option_Country").Command.Execute(null);
            var country = await Jobs.Until<CountryPageModel>();
            var chosen = country.SelectedOption = country.Options.First(o => !o.IsCurrentSelection);
            await Jobs.Run(() => country.Save.ExecuteAsync(null));
            await Jobs.Until<SettingsPageModel>();
            Assert.Equal(chosen.CountryCode, culture.GetCountryPreference(), ignoreCase: true);

            settings.CultureOptions.First(o => o.Id == "Option_Language").Command.Execute(null);
            var language = await Jobs.Until<LanguagePageModel>();
            var spoken = language.SelectedOption = language.Options.Last();
            await Jobs.Run(() => language.Save.ExecuteAsync(null));
            await Jobs.Until<SettingsPageModel>();
            Assert.Equal(spoken.LanguageCode, culture.GetLanguagePreference(), ignoreCase: true);
        }

        [Fact]
        public async Task Voice_assistant_take_over_opens_the_skill_and_app_update_details_close()
        {
            await Jobs.Started;
            await Jobs.Navigator.SetMainPageModelAsync<LandingPageModel>();

            await Jobs.Navigator.PushModalAsync<AlexaTakeOverPageModel>(model => model.IsModal = true);
            var voice = await Jobs.Until<AlexaTakeOverPageModel>();
            voice.Configure.Execute(null);
            await Jobs.Until<LandingPageModel>();

            await Jobs.Navigator.PushModalAsync<AppUpdateDetailsPageModel>();
            var update = await Jobs.Until<AppUpdateDetailsPageModel>();
            Assert.True(update.CanDismiss);
            await Jobs.Run(() => update.Discard.ExecuteAsync(null));
            await Jobs.Until<LandingPageModel>();
        }
    }
}
