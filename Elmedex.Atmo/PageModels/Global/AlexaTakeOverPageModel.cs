/*
 * Backs a page that offers the Alexa voice skill. It reads the skill link from replicated content
 * once at construction, and its two commands either close the page or close it and open that link
 * externally. IsModal is set from outside and decides whether closing pops a modal or the
 * navigation stack. Each time the page appears, it records the Alexa voice-channel alert as
 * displayed in the dismissible-alert storage. A static check tells callers whether a culture is
 * one where Alexa is offered.
 */
using System;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Services.Persistence;
using Elmedex.ConEx.Domain.Models.Culture;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;
using Xamarin.Forms;

namespace Elmedex.Atmo.PageModels.Global
{
    public class AlexaTakeOverPageModel : AtmoPageModel
    {
        private readonly IExternalNavigator _externalNavigator;
        private readonly IDismissibleAlertStorageService _dismissibleAlertService;

        /// <summary>
        /// Matches the culture name exactly and case-sensitively, so only "en-US" and "en-CA"
        /// return true; "en-GB" or "en-us" return false.
        /// </summary>
        public static bool IsAlexaAvailableInCulture(CulturePreference culturePreference)
        {
            return culturePreference.Name == "en-US" || culturePreference.Name == "en-CA";
        }
        public override string AnalyticsSection => "voice";

        public override string AnalyticsDetail => "alexa take over";

        public IAsyncCommand Dismiss { get; private set; }

        public IAsyncCommand Configure { get; private set; }

        public string AlexaSkillLink { get; private set; }
        public bool IsModal { get; set; }

        public AlexaTakeOverPageModel(
            INavigator navigator, 
            IAlertService alertService,
            IAnalyticsService analyticsService,
            IAsyncCommandFactory createCommand,
            IReplicatedContentService replicatedContentService,
            IExternalNavigator externalNavigator,
            IDismissibleAlertStorageService dismissibleAlertService) :
            base(navigator, alertService, analyticsService, replicatedContentService)
        {
            _externalNavigator = externalNavigator;
            _dismissibleAlertService = dismissibleAlertService;
            Dismiss = createCommand(Perform_Dismiss);
            Configure = createCommand(Perform_Configure);
            // Read once here; with no replicated content service the link stays null, and
            // Configure then passes null to the external navigator.
            AlexaSkillLink = ReplicatedContentService?.GetString("Alexa_Store_SkillLink");
        }

        private async Task Perform_Dismiss(object parameter, System.Threading.CancellationToken cancellationToken)
        {
            if (IsModal)
            {
                await _navigator.PopModalAsync();
            }
            else
            {
                // Outside a modal the stack is popped instead, passing false on the desktop idiom
                // and true on every other idiom.
                await _navigator.PopAsync(Device.Idiom != TargetIdiom.Desktop);
            }
        }

        private async Task Perform_Configure(object parameter, System.Threading.CancellationToken cancellationToken)
        {
            // Only a modal page is closed before leaving for the link; a pushed page stays on the
            // stack.
            if (IsModal)
            {
                await _navigator.PopModalAsync();
            }
            _externalNavigator.NavigateToUrl(AlexaSkillLink);
        }

        public override void OnAppearing(object sender, EventArgs e)
        {
            base.OnAppearing(sender, e);
            // Runs on every appearance, not just the first, so the alert is marked as displayed
            // each time the page is shown.
            _dismissibleAlertService.DidDisplayAlert(AlertType.VoiceChannelAvailable_Alexa);
        }
    }
}
