/*
 * Shows a network-connected step for a few seconds and then moves on to naming the unit. Each
 * OnAppearing executes Initialize, which saves the unit locally, waits MinDelaySeconds and then
 * runs Advance. Advance builds the customization page from the factory with the same setup flow
 * and unit, and pushes it.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;
using Elmedex.Atmo.Services.Things;
using Xamarin.Forms;
using Elmedex.Atmo.Domain.Analytics.Pages;

namespace Elmedex.Atmo.PageModels.Provisioning
{
    public class NetworkConnectedPageModel : SetupPageModel
    {
        public override string AnalyticsSection => PageSections.Pairing;
        public override string AnalyticsDetail => "todo";

        public IAsyncCommand Initialize { get; private set; }
        public IAsyncCommand Advance { get; private set; }
        
        /// <summary>
        /// The page stays visible for at least five seconds; the save finishes before the wait
        /// starts, so the total time is longer by however long the save takes.
        /// </summary>
        private const int MinDelaySeconds = 5;

        private readonly Func<ISetupFlowService, IAtmoUnitViewModel, CustomizationPageModel> _customizeUnitPageModelFactory;
        private readonly IStoredAtmoUnitsService _storedAtmoUnitsService;
        private readonly IAtmoUnitViewModel _atmoUnit;

        public NetworkConnectedPageModel(
            INavigator navigator,
            IAlertService alertService,
            IAnalyticsService analyticsService,
            IReplicatedContentService replicatedContentService,
            IProvisioningFlowService provisioningService,
            ISetupFlowService setupFlowService,
            IAtmoUnitViewModel atmoUnit,
            IStoredAtmoUnitsService storedAtmoUnitsService,
            IAsyncCommandFactory commandFactory,
            Func<ISetupFlowService, IAtmoUnitViewModel, CustomizationPageModel> customizeUnitPageModelFactory)
            : base(
                  navigator, 
                  alertService, 
                  analyticsService, 
                  replicatedContentService,
                  provisioningService,
                  setupFlowService,
                  atmoUnit)
        {
            _customizeUnitPageModelFactory = customizeUnitPageModelFactory;
            _storedAtmoUnitsService = storedAtmoUnitsService;
            _atmoUnit = atmoUnit;
            Initialize = commandFactory.Invoke(Perform_Initialize);
            Advance = commandFactory.Invoke(Perform_Advance);
        }

        public override void OnAppearing(object sender, EventArgs e)
        {
            base.OnAppearing(sender, e);
            // Runs on every appearance, so coming back to this page saves the unit and advances
            // again.
            Initialize.Execute(this);
        }

        private async Task Perform_Initialize(object parameter, CancellationToken cancellationToken)
        {
            // Saved before the wait so the unit is stored even if the page is left during the
            // delay.
            _storedAtmoUnitsService.SaveOrUpdate(_atmoUnit.StoredUnit);
            
            await Task.Delay(TimeSpan.FromSeconds(MinDelaySeconds));
            // Passes Initialize's token on, so Advance runs under the same cancellation.
            Advance.Execute(parameter, cancellationToken);
        }

        private async Task Perform_Advance(object parameter, CancellationToken cancellationToken)
        {
            var customizationVm = _customizeUnitPageModelFactory(_setupFlowService, _atmoUnit);
            _setupFlowService.Push(customizationVm);
        }
    }
}
