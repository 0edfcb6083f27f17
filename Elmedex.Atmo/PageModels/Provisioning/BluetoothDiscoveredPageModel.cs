/*
 * Shows the unit-discovered setup step and moves on to the physical access challenge instructions
 * page. It advances either when the user taps Next or on its own five seconds after the page
 * appears; Back pops the page. Each appearance restarts the delay with a fresh
 * CancellationTokenSource, and disappearing cancels it. IsMockIndia is set once, at construction,
 * from the country preference and the stored units' mock mode.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.Services.Things;
using Elmedex.Atmo.Shared;
using Elmedex.Atmo.ViewModels.Unit;
using Xamarin.Forms;
using Elmedex.ConEx.Services.Culture;
using System.Windows.Input;

namespace Elmedex.Atmo.PageModels.Provisioning
{
    public class BluetoothDiscoveredPageModel : SetupPageModel
    {
        /// <summary>
        /// Seconds the page waits after appearing before it advances on its own.
        /// </summary>
        private const double DelaySeconds = 5;

        bool _isIndia;
        public override string AnalyticsSection => "pairing";
        public override string AnalyticsDetail => "bluetooth discovered";

        /// <summary>
        /// Set by Next so a delay still pending does not push a second page; cleared on each
        /// appearance.
        /// </summary>
        private bool _nextButtonClicked { get; set; }

        private CancellationTokenSource _advanceCts;

        public ICommand Advance { get; private set; }
        public ICommand Next { get; private set; }
        public ICommand Back { get; private set; }

        public bool IsMockIndia
        {
            get
            {
                return _isIndia;
            }
            set
            {
                SetProperty(ref _isIndia, value);
            }
        }

        private readonly Func<ISetupFlowService, IAtmoUnitViewModel, PhysicalAccessChallengeInstructionsPageModel> _physicalAccessChallengeInstructionsPageModelFactory;

        public BluetoothDiscoveredPageModel(
            INavigator navigator,
            IAlertService alertService,
            IAnalyticsService analyticsService,
            IReplicatedContentService replicatedContentService,
            IProvisioningFlowService provisioningService,
            ISetupFlowService setupFlowService,
            IAtmoUnitViewModel atmoUnit,
            IAsyncCommandFactory commandFactory,
            Func<ISetupFlowService, IAtmoUnitViewModel, PhysicalAccessChallengeInstructionsPageModel> physicalAccessChallengeInstructionsPageModelFactory,
            ICultureService cultureService,
            IStoredAtmoUnitsService atmoStorageService
        ) : base(navigator, alertService, analyticsService, replicatedContentService, provisioningService, setupFlowService, atmoUnit)
        {
            _physicalAccessChallengeInstructionsPageModelFactory = physicalAccessChallengeInstructionsPageModelFactory;

            Advance = commandFactory.Invoke(Perform_Advance);

            Next = commandFactory.Invoke(Perform_Next);
            Back = commandFactory.Invoke(Perform_Back);

            GetCulture(cultureService, atmoStorageService);
        }

        public override void OnAppearing(object sender, EventArgs e)
        {
            base.OnAppearing(sender, e);

            _nextButtonClicked = false;

            // Cancels a delay left from an earlier appearance before a new source replaces it in
            // the field.
            _advanceCts?.Cancel();
            var advanceCts = _advanceCts = new CancellationTokenSource();

            // ContinueWith runs whether the delay completed or was cancelled. The IsCanceled check
            // drops cancelled delays, and the flag check drops delays after a Next tap.
            Task.Delay(TimeSpan.FromSeconds(DelaySeconds), advanceCts.Token).ContinueWith(t =>
                {
                    if (!t.IsCanceled && _nextButtonClicked == false)
                    {
                        Advance.Execute(this);
                    }
                });
        }

        public override void OnDisappearing(object sender, EventArgs e)
        {
            base.OnDisappearing(sender, e);

            // Stops a pending auto-advance once the page is left; returning to the page starts a
            // new delay in OnAppearing.
            _advanceCts?.Cancel();
        }

        private async Task Perform_Advance(object parameter, CancellationToken cancellationToken)
        {
            var model = _physicalAccessChallengeInstructionsPageModelFactory.Invoke(
                _setupFlowService,
                atmoUnit);

            _setupFlowService.Push(model);
        }

        async Task Perform_Next(object parameter, CancellationToken cancellationToken)
        {
            // Set before pushing so a delay that finishes later sees the tap and does not push the
            // page again.
            _nextButtonClicked = true;

            var model = _physicalAccessChallengeInstructionsPageModelFactory.Invoke(
                _setupFlowService,
                atmoUnit);

            _setupFlowService.Push(model);
        }

        private async Task Perform_Back(object parameter, CancellationToken cancellationToken)
        {
            // Pops this page without touching the connected unit.
            _setupFlowService.Pop();
        }

        private void GetCulture(ICultureService cultureService, IStoredAtmoUnitsService atmoStorageService)
        {
            // string.Equals is an ordinal, case-sensitive comparison, so only exactly "IN", and
            // only with mock mode on, sets IsMockIndia.
            if (cultureService.GetCountryPreference().Equals("IN") && atmoStorageService.IsMockMode)
            {
                IsMockIndia = true;
            } else
            {
                IsMockIndia = false;
            }
        }
    }
}
