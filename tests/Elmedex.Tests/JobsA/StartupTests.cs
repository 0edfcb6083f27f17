using System.Linq;
using System.Threading.Tasks;
using Android.Host;
using Elmedex.Atmo;
using Elmedex.Atmo.PageModels.Global;
using Elmedex.Atmo.PageModels.Startup;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.ConEx.Services.Culture;
using Elmedex.Tests.Part003;
using Xunit;

namespace Elmedex.Tests.JobsA
{
    [Collection("Android host")]
    public class StartupTests
    {
        [Fact]
        public async Task Start_shows_landing_and_region_select_saves_the_country_before_the_agreement()
        {
            Assert.IsType<LandingPageModel>(await Jobs.Started);
            await Jobs.Navigator.SetMainPageModelAsync<LandingPageModel>();

            await Jobs.Run(() => ((LandingPageModel)Jobs.Top).LogIn.ExecuteAsync(null));
            var region = await Jobs.Until<RegionSelectPageModel>();
            var chosen = region.SelectedOption = region.Options.First(o => !o.IsCurrentSelection);
            await Jobs.Run(() => region.Next.ExecuteAsync(null));

            var agreement = await Jobs.Until<AgreementPageModel>();
            Assert.True(agreement.IsLogIn);
            Assert.Equal(chosen.CountryCode, AppHost.Resolve<ICultureService>().GetCountryPreference(), ignoreCase: true);
            Assert.False(string.IsNullOrEmpty(agreement.TermsAndConditionsBody));

            await Jobs.Run(() => ((Elmedex.ConEx.Services.Commands.IAsyncCommand)agreement.OpenPrivacyPolicy).ExecuteAsync(null));
            await Jobs.Until<PrivacyPolicyPageModel>();
            await Jobs.Navigator.PopAsync();

            agreement.AgreeClick.Execute(null);
            var alert = Jobs.Alert<MultiOptionAlertViewModel>(agreement);
            alert.DefaultButtonCommand.Execute(null);
            await Jobs.Until<LandingPageModel>();
        }

        [Fact]
        public async Task Create_account_agrees_to_the_terms_and_opens_the_sign_up_page()
        {
            await Jobs.Started;
            await Jobs.Navigator.SetMainPageModelAsync<LandingPageModel>();

            await Jobs.Run(() => ((LandingPageModel)Jobs.Top).CreateAccount.ExecuteAsync(null));
            var region = await Jobs.Until<RegionSelectPageModel>();
            region.SetDefaultOption();
            await Jobs.Run(() => region.Next.ExecuteAsync(null));
            var agreement = await Jobs.Until<AgreementPageModel>();
            Assert.False(agreement.IsLogIn);

            var opened = AndroidDevice.StartedActivities.Count;
            agreement.AgreeClick.Execute(null);
            Jobs.Alert<MultiOptionAlertViewModel>(agreement).PrimaryButtonCommand.Execute(null);
            for (var i = 0; i < 200 && AndroidDevice.StartedActivities.Count == opened; i++) await Task.Delay(20);
            Assert.Contains("/register?redirect_uri=", AndroidDevice.StartedActivities.Last().Data.ToString());
            Assert.IsType<LandingPageModel>(Jobs.Top);
        }

        [Fact]
        public async Task Sign_out_opens_the_sign_out_page_and_its_deep_link_returns_to_landing()
        {
            await Jobs.Started;
            var app = AppHost.App;
            Assert.True(app.HandleUri(new System.Uri("app://cancelLogin")));
            Assert.True(app.HandleUri(new System.Uri("app://createAccountRedirect")));
            Assert.False(app.HandleUri(new System.Uri("app://elsewhere")));

            await Jobs.Navigator.SetMainPageModelAsync<SettingsPageModel>();
            var settings = await Jobs.Until<SettingsPageModel>();
            var opened = AndroidDevice.StartedActivities.Count;
            settings.LogOut.Execute(null);
            Jobs.Alert<CommandAlertViewModel>(settings).ButtonCommand.Execute(null);
            await Jobs.Until<LandingPageModel>();
            for (var i = 0; i < 200 && AndroidDevice.StartedActivities.Count == opened; i++) await Task.Delay(20);
            Assert.Contains("/logout?post_logout_redirect_uri=", AndroidDevice.StartedActivities.Last().Data.ToString());

            await Jobs.Navigator.SetMainPageModelAsync<LearnMorePageModel>();
            var loggedOut = new TaskCompletionSource<bool>();
            Elmedex.ConEx.Services.Messaging.SafeMessagingCenter.Subscribe<App>(this, App.Messages.LoggedOut, _ => loggedOut.TrySetResult(true));
            Assert.True(app.HandleUri(new System.Uri("app://logoutRedirect")));
            await loggedOut.Task.WaitAsync(System.TimeSpan.FromSeconds(20));
            Assert.IsType<LandingPageModel>(Jobs.Top);
        }
    }
}
