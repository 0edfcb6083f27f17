/*
 * Backs the registration step of the unit setup flow. The constructor reads from the provisioning
 * flow state whether registration is already under way, builds the benefits checklist from
 * replicated content, and sets IsMockIndia. Register marks the flow as registering and starts
 * registration without awaiting it. It logs the registration's duration when it ends and
 * immediately pushes the setup-success page. Continue pushes that same page without registering.
 * While visible, the page records that the registration prompt was shown and listens to the
 * registration view model; it stops listening on disappearing.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.PageModels.Provisioning;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.Services.Persistence;
using Elmedex.Atmo.Services.Things;
using Elmedex.Atmo.ViewModels;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.Atmo.PageModels.Unit.Details
{
    public class RegistrationProvisioningPageModel : SetupPageModel
    {
        public override string AnalyticsSection => "pairing";

        public override string AnalyticsDetail => "registration";

        public IAsyncCommand Register { get; private set; }

        public IAsyncCommand Continue { get; private set; }

        /// <summary>
        /// Mirrors the provisioning flow's registering flag. It is read in both the constructor and
        /// OnAppearing, so a registration started earlier still shows when the page returns.
        /// </summary>
        bool _isRegistering = false;
        ObservableCollection<ChecklistItemViewModel> _checklistItems;
        bool _isIndia = false;

        public bool IsRegistering
        {
            set => SetProperty(ref _isRegistering, value);

            get => _isRegistering;
        }

        public ObservableCollection<ChecklistItemViewModel> ChecklistItems
        {
            get => _checklistItems;

            private set => SetProperty(ref _checklistItems, value);
        }

        /// <summary>
        /// Backed by _isIndia. True only when the country preference is "IN" and the stored-units
        /// service reports mock mode.
        /// </summary>
        public bool IsMockIndia
        {
            set => SetProperty(ref _isIndia, value);

            get => _isIndia;
        }

        readonly string _ssid;

        /// <summary>
        /// Builds the next page from the setup flow service and the unit. Register and Continue
        /// both use it to reach the same success page.
        /// </summary>
        readonly Func<ISetupFlowService, IAtmoUnitViewModel, SetupSuccessPageModel> _setupSuccessPageModelFactory;
        readonly RegistrationViewModel _registrationViewModel;
        readonly IProvisioningFlowService _provisioningFlowService;
        readonly IDismissibleAlertStorageService _dismissibleAlertStorageService;

        public RegistrationProvisioningPageModel(INavigator navigator, IAlertService alertService, IAnalyticsService analyticsService, IAsyncCommandFactory createCommand, IReplicatedContentService replicatedContentService, IProvisioningFlowService provisioningFlowService, ISetupFlowService setupFlowService, IAtmoUnitViewModel atmoUnit, IDismissibleAlertStorageService dismissibleAlertStorageService, RegistrationViewModel registrationViewModel, Func<ISetupFlowService, IAtmoUnitViewModel, SetupSuccessPageModel> setupSuccessPageModelFactory, IStoredAtmoUnitsService atmoStorageService, ICultureService cultureService, string ssid = null)
            : base(navigator, alertService, analyticsService, replicatedContentService, provisioningFlowService, setupFlowService, atmoUnit)
        {
            _provisioningFlowService = provisioningFlowService;
            _dismissibleAlertStorageService = dismissibleAlertStorageService;
            _registrationViewModel = registrationViewModel;

            _ssid = ssid;

            _setupSuccessPageModelFactory = setupSuccessPageModelFactory;

            // Initial value taken from the flow state, so the page opens in the registering state
            // if registration already began.
            IsRegistering = _provisioningFlowService.GetProvisioningFlowState().IsRegistering;

            SetUpChecklistItems();

            GetCulture(cultureService, atmoStorageService);

            Register = createCommand(PerformRegistration);
            Continue = createCommand(PerformContinue);
        }

        void GetCulture(ICultureService cultureService, IStoredAtmoUnitsService atmoStorageService)
        {
            bool isMockMode = atmoStorageService.IsMockMode;

            // Equals is ordinal, so only "IN" matches. GetCountryPreference must return non-null
            // here, or the Equals call throws NullReferenceException.
            if (cultureService.GetCountryPreference().Equals("IN") && isMockMode == true)
            {
                IsMockIndia = true;
            }
            else
            {
                IsMockIndia = false;
            }
        }

        public async Task PerformRegistration(object param, CancellationToken cancellationToken)
        {
            // The flag is set before the flow service is notified, so bindings show the
            // registering state at once.
            IsRegistering = true;
            _provisioningFlowService.OnRegister();
            Stopwatch timer = Stopwatch.StartNew();
            // The registration task is not awaited. The continuation runs whether the task
            // completes, faults or is cancelled, so the metric records the elapsed milliseconds in
            // every case.
            _registrationViewModel.Register.ExecuteAsync(atmoUnit.SerialNumber)
                .ContinueWith(t =>
                {
                    timer.Stop();
                    _analyticsService.LogPerformanceMetric("provisioning registration", "register", timer.ElapsedMilliseconds);
                });
            // Navigation does not wait for registration, so the success page is pushed while the
            // registration may still be running.
            var nextPage = _setupSuccessPageModelFactory(_setupFlowService, atmoUnit);
            _setupFlowService.Push(nextPage);
        }

        /// <summary>
        /// Skips registration entirely and moves to the same success page that Register pushes.
        /// </summary>
        public async Task PerformContinue(object parameter, CancellationToken cancellationToken)
        {
            var nextPage = _setupSuccessPageModelFactory(_setupFlowService, atmoUnit);
            _setupFlowService.Push(nextPage);
        }


        public override void OnAppearing(object sender, EventArgs e)
        {
            base.OnAppearing(sender, e);
            // Each appearance tells the flow service that the prompt was displayed and marks the
            // initial registration prompt alert as displayed for this unit's id.
            _provisioningFlowService.OnRegistrationPromptDisplayed();
            _dismissibleAlertStorageService.DidDisplayAlert(atmoUnit.Id, AlertType.RegistrationPrompt_Initial);
            // Every subscription here is matched by the removal in OnDisappearing. Without that
            // pairing, each later appearance would attach the handler once more.
            _registrationViewModel.PropertyChanged += RegistrationViewModel_PropertyChanged;

            // Re-read because the flow state may have changed while the page was hidden.
            IsRegistering = _provisioningFlowService.GetProvisioningFlowState().IsRegistering;
        }

        public override void OnDisappearing(object sender, EventArgs e)
        {
            // Unsubscribes before the base class runs its own disappearing logic.
            _registrationViewModel.PropertyChanged -= RegistrationViewModel_PropertyChanged;
            base.OnDisappearing(sender, e);
        }

        async void RegistrationViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(RegistrationViewModel.RegistrationState):
                    break;
            }
        }

        /// <summary>
        /// Each benefit is added only when its content string is not empty, and always in the order
        /// warranty, ownership, support, offers. For example, if the proof-of-ownership text is "",
        /// the checklist holds three items: warranty, support, offers. GetString is called twice
        /// per benefit, once to test the text and once for the label.
        /// </summary>
        void SetUpChecklistItems()
        {
            ChecklistItems = new ObservableCollection<ChecklistItemViewModel>();

            if (ReplicatedContentService.GetString("Registration_Label_Benefit_ExtendedWarranty") != "")
                ChecklistItems.Add(new ChecklistItemViewModel(ReplicatedContentService.GetString("Registration_Label_Benefit_ExtendedWarranty")) { IsImageVisible = true, IsDataVisible = true });

            if (ReplicatedContentService.GetString("Registration_Label_Benefit_ProofOfOwnership") != "")
                ChecklistItems.Add(new ChecklistItemViewModel(ReplicatedContentService.GetString("Registration_Label_Benefit_ProofOfOwnership")) { IsImageVisible = true, IsDataVisible = true });

            if (ReplicatedContentService.GetString("Registration_Label_Benefit_ProductSupport") != "")
                ChecklistItems.Add(new ChecklistItemViewModel(ReplicatedContentService.GetString("Registration_Label_Benefit_ProductSupport")) { IsImageVisible = true, IsDataVisible = true });

            if (ReplicatedContentService.GetString("Registration_Label_Benefit_SpecialOffers") != "")
                ChecklistItems.Add(new ChecklistItemViewModel(ReplicatedContentService.GetString("Registration_Label_Benefit_SpecialOffers")) { IsImageVisible = true, IsDataVisible = true });
        }
    }
}
