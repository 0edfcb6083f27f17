/*
 * The last step of the setup flow: each time it appears, it waits eight seconds and then closes
 * the whole flow on the main thread. At construction it also sets IsMockIndia when the country
 * preference is India and the stored units service is in mock mode.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.Services.Things;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.Atmo.PageModels.Provisioning
{
    public class SetupSuccessPageModel : SetupPageModel
    {
        /// <summary>
        /// Time in seconds the success step stays on screen before the flow closes.
        /// </summary>
        private const double MinDelaySeconds = 8;

        public override string AnalyticsSection => "pairing";
        public override string AnalyticsDetail => "todo";

        private bool _isIndia;
        private readonly IThreadHelper _threadHelper;
        public IAsyncCommand Initialize { get; private set; }
        public IAsyncCommand Close { get; private set; }
        public bool IsMockIndia
        {
            get => _isIndia;
            set => SetProperty(ref _isIndia, value, nameof(IsMockIndia));
        }

        public SetupSuccessPageModel(INavigator navigator,
            IAlertService alertService,
            IAnalyticsService analyticsService,
            IReplicatedContentService replicatedContentService,
            IProvisioningFlowService provisioningService,
            ISetupFlowService setupFlowService,
            IAtmoUnitViewModel atmoUnit,
            IAsyncCommandFactory commandFactory,
            IThreadHelper threadHelper,
            IStoredAtmoUnitsService atmoStorageService,
            ICultureService cultureService)
            : base(navigator, alertService, analyticsService, replicatedContentService, provisioningService, setupFlowService, atmoUnit)
        {
            _threadHelper = threadHelper;
            Initialize = commandFactory(Perform_Initialize);
            Close = commandFactory(Perform_Close);

            // Worked out once at construction, so later changes to the country preference or to
            // mock mode do not update the flag.
            GetCulture(cultureService, atmoStorageService);
        }

        private void GetCulture(ICultureService cultureService, IStoredAtmoUnitsService atmoStorageService)
        {
            // Both conditions must hold: the country preference must be "IN" and mock mode must be
            // on; otherwise the flag is false.
            if (cultureService.GetCountryPreference().Equals("IN") && atmoStorageService.IsMockMode)
            {
                IsMockIndia = true;
            }
            else
            {
                IsMockIndia = false;
            }
        }

        #region Lifecycle

        public override void OnAppearing(object sender, EventArgs e)
        {
            base.OnAppearing(sender, e);

            // Each time the step appears it starts the timed close again.
            Initialize.Execute(this);
        }

        #endregion

        #region Commands

        private async Task Perform_Initialize(object parameter, CancellationToken cancellationToken)
        {
            // Close is started on the main thread after the delay, because the code after an await
            // may resume on a different thread.
            await Task.Delay(TimeSpan.FromSeconds(MinDelaySeconds));
            await _threadHelper.BeginInvokeOnMainThread(() => Close.Execute(this));
        }

        private async Task Perform_Close(object parameter, CancellationToken cancellationToken)
        {
            // Closes the whole flow through the container rather than just this step.
            await _setupFlowService.Close();
        }

        #endregion
    }
}
