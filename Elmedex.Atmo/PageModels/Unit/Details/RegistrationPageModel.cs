/*
 * Drives the product registration screen for one unit. It builds a benefit checklist from
 * replicated content and exposes a Register command that delegates to the shared
 * RegistrationViewModel and logs how long the call took. While the page is visible it watches that
 * view model's RegistrationState. Once the state reaches Covered or RegistrationReceived, it hands
 * off to a registration info page: on phones it pushes the page and drops itself from the stack,
 * and on other idioms it passes the page to the onPresent callback. The state listener is attached
 * in OnAppearing and detached in OnDisappearing, so state changes while the page is hidden trigger
 * no navigation here.
 */
using System;
using System.Collections.ObjectModel;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.Atmo.Services.Persistence;
using Elmedex.Atmo.ViewModels;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.ViewModels.Alerts;
using Xamarin.Forms;
using System.Diagnostics;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.Atmo.PageModels.Unit.Details
{
    public class RegistrationPageModel : ConnectedUnitPageModel<IAtmoUnitViewModel>
    {
        public override string AnalyticsSection => "durables details";
        public override string AnalyticsDetail => "registration";

        /// <summary>
        /// Read from the unit on every access rather than cached.
        /// </summary>
        public AtmoUnitType UnitType => _atmoUnit.UnitType;

        /// <summary>
        /// Exposed for binding; it holds the same instance as _registrationViewModel, so either
        /// name reaches the same state and events.
        /// </summary>
        public RegistrationViewModel RegistrationViewModel { get; private set; }

        public IAsyncCommand Register { get; private set; }

        private ObservableCollection<ChecklistItemViewModel> _checklistItems;
        public ObservableCollection<ChecklistItemViewModel> ChecklistItems
        {
            get => _checklistItems;
            private set => SetProperty(ref _checklistItems, value);
        }

        /// <summary>
        /// Creates the registration info page for this unit; it is invoked each time the state
        /// enters a registered value.
        /// </summary>
        private readonly Func<IAtmoUnitViewModel, RegistrationInfoPageModel> _registrationInfoPageModelFactory;

        /// <summary>
        /// Used instead of navigator push on non-phone idioms, letting the owning details list
        /// decide how to show the info page.
        /// </summary>
        private readonly DetailsListPageModel.OnPresent _onPresent;

        private readonly RegistrationViewModel _registrationViewModel;

        public RegistrationPageModel(INavigator navigator, IAlertService alertService, IAnalyticsService analyticsService, IAtmoUnitViewModel atmoUnit, IDeviceHelper deviceHelper, IAsyncCommandFactory createCommand, IReplicatedContentService replicatedContentService,
            RegistrationViewModel registrationViewModel, Func<IAtmoUnitViewModel, RegistrationInfoPageModel> registrationInfoPageModelFactory, DetailsListPageModel.OnPresent onPresent,
            Func<IAtmoUnitViewModel, ConnectToBluetoothAlertViewModel> createConnectToBluetoothAlertModel, Func<IAtmoUnitViewModel, CloudUnitOfflineAlertViewModel> createCloudUnitOfflineAlertModel)
            : base(navigator, alertService, analyticsService, atmoUnit, deviceHelper, replicatedContentService, createConnectToBluetoothAlertModel, createCloudUnitOfflineAlertModel)
        {
            RegistrationViewModel = registrationViewModel;

            _registrationInfoPageModelFactory = registrationInfoPageModelFactory;

            _onPresent = onPresent;

            _registrationViewModel = registrationViewModel;

            // The checklist is built once here, so later changes to replicated content are not
            // reflected until a new page model is created.
            SetUpChecklistItems();

            // Setup commands
            Register = createCommand.Invoke(PerformRegistration, () => _registrationViewModel.RegistrationState == RegistrationState.NotRegistered);
        }

        public async Task PerformRegistration(object param, CancellationToken cancellationToken)
        {
            var timer = Stopwatch.StartNew();
            // When there is no shipment date or it is today, the register call is started without
            // awaiting. In that case this method returns, and the elapsed time is logged, before
            // registration finishes. For any other date the call is awaited, and the metric covers
            // the whole call.
            if (_registrationViewModel.RegistrationInfo.ShipmentDate == null || _registrationViewModel.RegistrationInfo.ShipmentDate == DateTime.Today)
            {
                _registrationViewModel.Register.ExecuteAsync(_atmoUnit.SerialNumber);
            }
            else
            {
                await _registrationViewModel.Register.ExecuteAsync(_atmoUnit.SerialNumber);
            }
            timer.Stop();
            // Elapsed milliseconds are logged under the "registration" / "register" metric.
            _analyticsService.LogPerformanceMetric("registration", "register", timer.ElapsedMilliseconds);
        }

        public override void OnAppearing(object sender, EventArgs e)
        {
            base.OnAppearing(sender, e);

            // Add property change handler
            RegistrationViewModel.PropertyChanged += RegistrationViewModel_PropertyChanged;
        }

        public override void OnDisappearing(object sender, EventArgs e)
        {
            base.OnDisappearing(sender, e);

            // Remove property change handler
            RegistrationViewModel.PropertyChanged -= RegistrationViewModel_PropertyChanged;
        }

        /// <summary>
        /// This is async void because it is an event handler; the awaited push runs after the event
        /// raiser has already returned.
        /// </summary>
        private async void RegistrationViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only RegistrationState changes are handled; every other property change is ignored.
            if (e.PropertyName == nameof(RegistrationViewModel.RegistrationState))
            {
                // Check for registered
                if (RegistrationViewModel.RegistrationState == RegistrationState.Covered || RegistrationViewModel.RegistrationState == RegistrationState.RegistrationReceived)
                {
                    // A fresh info page model is created for each transition into a registered
                    // state.
                    var pageModel = _registrationInfoPageModelFactory(_atmoUnit);

                    // If phone
                    if (Device.Idiom == TargetIdiom.Phone)
                    {
                        // Push to registration info page
                        await _navigator.PushAsync(pageModel);

                        // Remove myself from the stack
                        _navigator.RemoveFromStack(this);
                    }
                    else
                    {
                        // Tell that we need to present that registration info page
                        _onPresent(pageModel);
                    }
                }

                // Update command as neccessary
                Register.ChangeCanExecute();
            }
        }

        /// <summary>
        /// Each of the four benefit labels is added, in fixed order, only when its content string
        /// is non-empty. For example, if only ProofOfOwnership and SpecialOffers have text, the
        /// list holds those two items in that order. Each label is looked up twice, once for the
        /// check and once for the item.
        /// </summary>
        private void SetUpChecklistItems()
        {
            ChecklistItems = new ObservableCollection<ChecklistItemViewModel>();

            if (ReplicatedContentService.GetString("Registration_Label_Benefit_ExtendedWarranty") != "")
                ChecklistItems.Add(new ChecklistItemViewModel(ReplicatedContentService.GetString("Registration_Label_Benefit_ExtendedWarranty")) { IsImageVisible = true });
            if (ReplicatedContentService.GetString("Registration_Label_Benefit_ProofOfOwnership") != "")
                ChecklistItems.Add(new ChecklistItemViewModel(ReplicatedContentService.GetString("Registration_Label_Benefit_ProofOfOwnership")) { IsImageVisible = true });
            if (ReplicatedContentService.GetString("Registration_Label_Benefit_ProductSupport") != "")
                ChecklistItems.Add(new ChecklistItemViewModel(ReplicatedContentService.GetString("Registration_Label_Benefit_ProductSupport")) { IsImageVisible = true });
            if (ReplicatedContentService.GetString("Registration_Label_Benefit_SpecialOffers") != "")
                ChecklistItems.Add(new ChecklistItemViewModel(ReplicatedContentService.GetString("Registration_Label_Benefit_SpecialOffers")) { IsImageVisible = true });
        }
    }
}
