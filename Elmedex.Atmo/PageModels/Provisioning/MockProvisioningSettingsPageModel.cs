/*
 * Settings page that sets mock flags on the stored units service and then opens the setup flow.
 * Continue pushes the setup container modally on top of this page, and Close pops this page.
 * setMultiUser and setWifiConnected each copy the value both to the page property and to the
 * matching mock flag on the service.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Elmedex.Atmo.Services.Things;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.Atmo.PageModels.Provisioning
{
    public class MockProvisioningSettingsPageModel: AtmoPageModel
    {
        private IStoredAtmoUnitsService _storedAtmoUnitsService;

        public ICommand Continue { get; private set; }
        public ICommand Close { get; private set; }

        public MockProvisioningSettingsPageModel(
            INavigator navigator, 
            IAlertService alertService, 
            IAnalyticsService analyticsService, 
            IReplicatedContentService replicatedContentService,
            IAsyncCommandFactory createCommand,
            IStoredAtmoUnitsService storedUnitsService)
            : base(
                  navigator, 
                  alertService, 
                  analyticsService, 
                  replicatedContentService)
        {
            Continue = createCommand.Invoke(Perform_Continue);
            Close = createCommand.Invoke(Perform_Close);
            _storedAtmoUnitsService = storedUnitsService;
        }

        private async Task Perform_Close(object arg1, CancellationToken arg2)
        {
            await _navigator.PopModalAsync(true);
        }

        private async Task Perform_Continue(object arg1, CancellationToken arg2)
        {
            // The container is pushed modally with a null parameter.
            await _navigator.PushModalAsync<SetupContainerPageModel>(null, true);
        }

        /// <summary>
        /// These are get-only with no initializer, so both analytics values stay null.
        /// </summary>
        public override string AnalyticsSection { get; }
        public override string AnalyticsDetail { get; }

        /// <summary>
        /// These are plain auto-properties without change notification; assigning them directly
        /// does not touch the service, and only the two set methods below do.
        /// </summary>
        public bool IsMultiUser { get; set; }
        public bool IsWifiConnected { get; set; }

        public void setMultiUser(bool value)
        {
            IsMultiUser = value;
            _storedAtmoUnitsService.IsMultiUserMock = IsMultiUser;
        }

        public void setWifiConnected(bool value)
        {
            IsWifiConnected = value;
            _storedAtmoUnitsService.IsWifiConnectedMock = IsWifiConnected;
        }
    }
}
