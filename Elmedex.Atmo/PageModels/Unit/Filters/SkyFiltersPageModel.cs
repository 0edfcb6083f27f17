/*
 * Shows the prefilter, HEPA and carbon filter state of one connected unit as bindable properties
 * and commands for a filters dashboard. While the page is visible, OnAppearing subscribes to
 * change notifications from the unit, its three filters and two registration view models, and each
 * notification recomputes display values through the Update*Info methods. OnDisappearing detaches
 * the same handlers. Each filter's life value becomes a fraction for a progress display, and its
 * status picks a label, color and image; a life fraction below 0.01 forces the worst look.
 * Commands expand descriptions, open prefilter cleaning, start a filter purchase, and register or
 * unregister HEPA and carbon filters through the shared FilterRegistrationViewModel.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Domain.Extensions;
using Elmedex.ConEx.Domain.Models.Things;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;
using Xamarin.Forms;

namespace Elmedex.Atmo.PageModels.Unit.Filters
{
    /// <summary>
    /// The unit passed in as skyUnit goes to the base class and is read back here through
    /// _atmoUnit, whose Prefilter, HepaFilter and CarbonFilter objects feed every display property
    /// below.
    /// </summary>
    public class SkyFiltersPageModel : ConnectedUnitPageModel<ISkyUnitViewModel>
    {
        /// <summary>
        /// Parameter values for OrderFilter. Perform_OrderFilter compares the argument only against
        /// HepaKey, ignoring case, so "carbon" and any other non-null string select the carbon
        /// filter.
        /// </summary>
        public const string CarbonKey = "carbon";
        public const string HepaKey = "hepa";
        bool _isHepaOrderEnabled;
        bool _isCarbonOrderEnabled;
        string _prefilterStatusLabel;
        string _hepaStatusLabel;
        string _carbonStatusLabel;
        Color _prefilterStatusColor;
        Color _hepaStatusColor;
        Color _carbonStatusColor;
        double _prefilterRemainingPercentage;
        double _hepaRemainingPercentage;
        double _prefilterLifeLeft;
        double _hepaLifeLeft;
        double _carbonLifeLeft;
        FilterStatus _hepaStatus;
        double _carbonRemainingPercentage;
        FilterStatus _carbonStatus;
        string _prefilterLastReplacedDate;
        string _hepaLastReplacedDate;
        string _carbonLastReplacedDate;
        string _hepaRegistrationDate;
        string _carbonRegistrationDate;
        string _prefilterDescription;
        string _hepaDescription;
        string _carbonDescription;
        string _prefilterButtonText;
        string _hepaButtonText;
        string _carbonButtonText;
        bool _isPrefilterDescriptionVisible;
        bool _isCarbonDescriptionVisible;
        bool _isCarbonLastReplacedDateVisible;
        bool _isHepaDescriptionVisible;
        bool _isCarbonRegStateVisible;
        bool _isHepaRegStateVisible;
        bool _isCarbonRegisterEnabled;
        bool _isHepaRegisterEnabled;
        bool _isHepaLastReplacedDateVisible;
        bool _isHepaRegistered;
        bool _isCarbonRegistered;
        string _prefilterIconImage;
        string _hepaIconImage;
        string _carbonIconImage;
        string _prefilterWarningImage;
        string _hepaWarningImage;
        string _carbonWarningImage;
        bool _isPrefilterWarningImageVisible;
        bool _isHepaWarningImageVisible;
        bool _isCarbonWarningImageVisible;
        /// <summary>
        /// Builds the cleaning page model for the current unit each time the prefilter cleaning
        /// command runs.
        /// </summary>
        readonly Func<ISkyUnitViewModel, PrefilterCleaningPageModel> _prefilterCleaningPageModelFactory;
        /// <summary>
        /// Section and detail the base page model reports to analytics for this page; the toggle
        /// and navigation commands log under the same "filters" section.
        /// </summary>
        public override string AnalyticsSection => "filters";
        public override string AnalyticsDetail => "atmosphere filters dashboard";

        /// <summary>
        /// True when replicated content holds a non-empty HEPA order URI. SetOrderEnabledValue
        /// recomputes it on construction and on every full refresh; IsCarbonOrderEnabled follows
        /// the same rule with the carbon URI.
        /// </summary>
        public bool IsHepaOrderEnabled
        {
            get => _isHepaOrderEnabled; private set => SetProperty(ref _isHepaOrderEnabled, value);
        }
        public bool IsCarbonOrderEnabled
        {
            get => _isCarbonOrderEnabled; private set => SetProperty(ref _isCarbonOrderEnabled, value);
        }
        public string PrefilterStatusLabel
        {
            get => _prefilterStatusLabel; private set => SetProperty(ref _prefilterStatusLabel, value);
        }
        public string HepaStatusLabel
        {
            get => _hepaStatusLabel; private set => SetProperty(ref _hepaStatusLabel, value);
        }
        public string CarbonStatusLabel
        {
            get => _carbonStatusLabel; private set => SetProperty(ref _carbonStatusLabel, value);
        }
        public Color PrefilterStatusColor
        {
            get => _prefilterStatusColor; private set => SetProperty(ref _prefilterStatusColor, value);
        }
        public Color HepaStatusColor
        {
            get => _hepaStatusColor; private set => SetProperty(ref _hepaStatusColor, value);
        }
        public Color CarbonStatusColor
        {
            get => _carbonStatusColor; private set => SetProperty(ref _carbonStatusColor, value);
        }
        /// <summary>
        /// Prefilter life as a fraction: the unit's life value divided by 100. It is raised to 0.01
        /// when the value is positive but the fraction is smaller, so a nearly spent filter still
        /// shows some remaining life.
        /// </summary>
        public double PrefilterRemainingPercentage
        {
            get => _prefilterRemainingPercentage; private set => SetProperty(ref _prefilterRemainingPercentage, value);
        }
        public double HepaRemainingPercentage
        {
            get => _hepaRemainingPercentage; private set => SetProperty(ref _hepaRemainingPercentage, value);
        }
        /// <summary>
        /// Raw life value from the unit, unscaled, kept alongside the fraction in
        /// PrefilterRemainingPercentage.
        /// </summary>
        public double PrefilterLifeLeft
        {
            get => _prefilterLifeLeft; private set => SetProperty(ref _prefilterLifeLeft, value);
        }
        public double HepaLifeLeft
        {
            get => _hepaLifeLeft; private set => SetProperty(ref _hepaLifeLeft, value);
        }
        public double CarbonLifeLeft
        {
            get => _carbonLifeLeft; private set => SetProperty(ref _carbonLifeLeft, value);
        }
        /// <summary>
        /// Copy of the HEPA filter status from the last refresh. The HEPA toggle command reads it
        /// to keep registration details hidden for Missing or Unknown filters.
        /// </summary>
        public FilterStatus HepaStatus
        {
            get => _hepaStatus; set => SetProperty(ref _hepaStatus, value);
        }
        public double CarbonRemainingPercentage
        {
            get => _carbonRemainingPercentage; private set => SetProperty(ref _carbonRemainingPercentage, value);
        }
        /// <summary>
        /// Carbon counterpart of HepaStatus, read by the carbon toggle command in the same way.
        /// </summary>
        public FilterStatus CarbonStatus
        {
            get => _carbonStatus; set => SetProperty(ref _carbonStatus, value);
        }

        /// <summary>
        /// Install time formatted with the short date pattern "d". Formatting falls back to the
        /// invariant culture when the current culture cannot format the date.
        /// </summary>
        public string PrefilterLastReplacedDate
        {
            get => _prefilterLastReplacedDate; private set => SetProperty(ref _prefilterLastReplacedDate, value);
        }
        public string HepaLastReplacedDate
        {
            get => _hepaLastReplacedDate; private set => SetProperty(ref _hepaLastReplacedDate, value);
        }
        public string CarbonLastReplacedDate
        {
            get => _carbonLastReplacedDate; private set => SetProperty(ref _carbonLastReplacedDate, value);
        }
        /// <summary>
        /// Short date of the HEPA registration. It is "-" when the registration record holds the
        /// default date and the unit's own registration date cannot stand in for it.
        /// </summary>
        public string HepaRegistrationDate
        {
            get => _hepaRegistrationDate; private set => SetProperty(ref _hepaRegistrationDate, value);
        }
        public string CarbonRegistrationDate
        {
            get => _carbonRegistrationDate; private set => SetProperty(ref _carbonRegistrationDate, value);
        }
        public string PrefilterDescription
        {
            get => _prefilterDescription; private set => SetProperty(ref _prefilterDescription, value);
        }
        public string HepaDescription
        {
            get => _hepaDescription; private set => SetProperty(ref _hepaDescription, value);
        }
        public string CarbonDescription
        {
            get => _carbonDescription; private set => SetProperty(ref _carbonDescription, value);
        }
        public string PrefilterButtonText
        {
            get => _prefilterButtonText; private set => SetProperty(ref _prefilterButtonText, value);
        }
        public string HepaButtonText
        {
            get => _hepaButtonText; private set => SetProperty(ref _hepaButtonText, value);
        }
        public string CarbonButtonText
        {
            get => _carbonButtonText; private set => SetProperty(ref _carbonButtonText, value);
        }
        public bool IsPrefilterDescriptionVisible
        {
            get => _isPrefilterDescriptionVisible; private set => SetProperty(ref _isPrefilterDescriptionVisible, value);
        }
        public bool IsCarbonDescriptionVisible
        {
            get => _isCarbonDescriptionVisible; private set => SetProperty(ref _isCarbonDescriptionVisible, value);
        }
        public bool IsCarbonLastReplacedDateVisible
        {
            get => _isCarbonLastReplacedDateVisible; private set => SetProperty(ref _isCarbonLastReplacedDateVisible, value);
        }
        public bool IsHepaDescriptionVisible
        {
            get => _isHepaDescriptionVisible; private set => SetProperty(ref _isHepaDescriptionVisible, value);
        }
        /// <summary>
        /// Shown only while the carbon description is expanded, registration is enabled and the
        /// carbon status is neither Missing nor Unknown. It is forced false whenever registration
        /// is disabled.
        /// </summary>
        public bool IsCarbonRegStateVisible
        {
            get => _isCarbonRegStateVisible; private set => SetProperty(ref _isCarbonRegStateVisible, value);
        }
        public bool IsHepaRegStateVisible
        {
            get => _isHepaRegStateVisible; private set => SetProperty(ref _isHepaRegStateVisible, value);
        }
        /// <summary>
        /// Set true when the carbon filter is registerable and not yet registered, and false once
        /// it is registered or registration is disabled. In any other case the previous value
        /// stays.
        /// </summary>
        public bool IsCarbonRegisterEnabled
        {
            get => _isCarbonRegisterEnabled; private set => SetProperty(ref _isCarbonRegisterEnabled, value);
        }
        public bool IsHepaRegisterEnabled
        {
            get => _isHepaRegisterEnabled; private set => SetProperty(ref _isHepaRegisterEnabled, value);
        }
        public bool IsHepaLastReplacedDateVisible
        {
            get => _isHepaLastReplacedDateVisible; private set => SetProperty(ref _isHepaLastReplacedDateVisible, value);
        }
        public bool IsHepaRegistered
        {
            get => _isHepaRegistered; private set => SetProperty(ref _isHepaRegistered, value);
        }
        public bool IsCarbonRegistered
        {
            get => _isCarbonRegistered; private set => SetProperty(ref _isCarbonRegistered, value);
        }
        public string PrefilterIconImage
        {
            get => _prefilterIconImage; private set => SetProperty(ref _prefilterIconImage, value);
        }
        public string HepaIconImage
        {
            get => _hepaIconImage; private set => SetProperty(ref _hepaIconImage, value);
        }
        public string CarbonIconImage
        {
            get => _carbonIconImage; private set => SetProperty(ref _carbonIconImage, value);
        }
        /// <summary>
        /// Image name shown beside the prefilter status. It is empty while the prefilter is in the
        /// good state and is always set together with IsPrefilterWarningImageVisible.
        /// </summary>
        public string PrefilterWarningImage
        {
            get => _prefilterWarningImage; set => SetProperty(ref _prefilterWarningImage, value);
        }
        public string HepaWarningImage
        {
            get => _hepaWarningImage; set => SetProperty(ref _hepaWarningImage, value);
        }
        public string CarbonWarningImage
        {
            get => _carbonWarningImage; set => SetProperty(ref _carbonWarningImage, value);
        }

        public bool IsPrefilterWarningImageVisible
        {
            get => _isPrefilterWarningImageVisible; set => SetProperty(ref _isPrefilterWarningImageVisible, value);
        }
        public bool IsHepaWarningImageVisible
        {
            get => _isHepaWarningImageVisible; set => SetProperty(ref _isHepaWarningImageVisible, value);
        }
        public bool IsCarbonWarningImageVisible
        {
            get => _isCarbonWarningImageVisible; set => SetProperty(ref _isCarbonWarningImageVisible, value);
        }


        /// <summary>
        /// Each toggle command flips one description panel and switches its button text between the
        /// close and expand strings.
        /// </summary>
        public IAsyncCommand TogglePrefilterLearnMore { get; private set; }
        public IAsyncCommand ToggleCarbonLearnMore { get; private set; }
        public IAsyncCommand ToggleHepaLearnMore { get; private set; }
        public IAsyncCommand OrderFilter { get; private set; }
        public IAsyncCommand RegisterFilter { get; private set; }
        /// <summary>
        /// Opens the prefilter cleaning page for this unit.
        /// </summary>
        public IAsyncCommand NavigateToPrefilterCleanining { get; private set; }
        /// <summary>
        /// The constructor binds these two to PerformUnregisterCarbon and PerformUnregisterHepa, so
        /// a tap deletes that filter's registration by serial number.
        /// </summary>
        public IAsyncCommand Handle_CarbonRegTapped { get; set; }
        public IAsyncCommand Handle_HepaRegTapped { get; set; }

        /// <summary>
        /// Shared view models supplied by the constructor. Purchases open an e-commerce page
        /// through PurchaseFilters, and the state of the two registration models drives the HEPA
        /// and carbon registration fields.
        /// </summary>
        public PurchaseFiltersViewModel PurchaseFilters { get; private set; }
        public FilterRegistrationViewModel FilterRegistrationViewModel { get; private set; }
        public RegistrationViewModel RegistrationViewModel { get; private set; }

        public SkyFiltersPageModel(INavigator navigator,
                                 IAlertService alertService,
                                 IAnalyticsService analyticsService,
                                 ISkyUnitViewModel skyUnit,
                                 IDeviceHelper deviceHelper,
                                 IAsyncCommandFactory createCommand,
                                 Func<ISkyUnitViewModel, PrefilterCleaningPageModel> prefilterCleaningPageModelFactory,
                                 IReplicatedContentService replicatedContentService,
                                 FilterRegistrationViewModel filterRegistrationViewModel,
                                 RegistrationViewModel registrationViewModel,
                                 PurchaseFiltersViewModel purchaseFilters,
                                 Func<IAtmoUnitViewModel, ConnectToBluetoothAlertViewModel> createConnectToBluetoothAlertModel,
                                 Func<IAtmoUnitViewModel, CloudUnitOfflineAlertViewModel> createCloudUnitOfflineAlertModel)
            : base(navigator, alertService, analyticsService, skyUnit, deviceHelper, replicatedContentService, createConnectToBluetoothAlertModel, createCloudUnitOfflineAlertModel)
        {
            _prefilterCleaningPageModelFactory = prefilterCleaningPageModelFactory;
            FilterRegistrationViewModel = filterRegistrationViewModel;
            RegistrationViewModel = registrationViewModel;
            PurchaseFilters = purchaseFilters;
            // Each command wraps one Perform* method through the injected factory.
            TogglePrefilterLearnMore = createCommand.Invoke(PerformTogglePrefilterLearnMore);
            ToggleCarbonLearnMore = createCommand.Invoke(PerformToggleCarbonLearnMore);
            ToggleHepaLearnMore = createCommand.Invoke(PerformToggleHepaLearnMore);
            NavigateToPrefilterCleanining = createCommand.Invoke(PerformNavigateToPrefilterCleanining);
            Handle_CarbonRegTapped = createCommand.Invoke(PerformUnregisterCarbon);
            Handle_HepaRegTapped = createCommand.Invoke(PerformUnregisterHepa);
            OrderFilter = createCommand.Invoke(Perform_OrderFilter);
            RegisterFilter = createCommand.Invoke(Perform_RegisterFilter);
            // Every panel starts collapsed, so each button shows the expand text and every
            // description and last-replaced flag starts false.
            PrefilterButtonText = ReplicatedContentService.GetString("Button_Filter_Expand");
            HepaButtonText = ReplicatedContentService.GetString("Button_Filter_Expand");
            CarbonButtonText = ReplicatedContentService.GetString("Button_Filter_Expand");
            IsPrefilterDescriptionVisible = false;
            IsHepaDescriptionVisible = false;
            IsHepaLastReplacedDateVisible = false;
            IsCarbonDescriptionVisible = false;
            IsCarbonLastReplacedDateVisible = false;
            // Descriptions are loaded once here from replicated content; the refresh methods never
            // reload them.
            PrefilterDescription = ReplicatedContentService.GetString("Content_Prefilter_Description");
            HepaDescription = ReplicatedContentService.GetString("Content_HEPA_Description");
            CarbonDescription = ReplicatedContentService.GetString("Content_Carbon_Description");
            // Computes order availability now so the order buttons are right before the first
            // refresh in OnAppearing.
            SetOrderEnabledValue();
        }

        public override void OnAppearing(object sender, EventArgs e)
        {
            // Base setup runs first. Then, on tablets only, the ConnectedUnit_Disconnected handler
            // is removed from the unit's connection.
            base.OnAppearing(sender, e);

            if (Device.Idiom == TargetIdiom.Tablet) 
            {
                _atmoUnit.Connected.Disconnected -= ConnectedUnit_Disconnected;
            }

            // Each subscription here has a matching removal in OnDisappearing. Keep the pairs in
            // step: a second subscription to the same handler would run its refresh twice per
            // change.
            _atmoUnit.PropertyChanged += AtmoUnit_PropertyChanged;
            _atmoUnit.Prefilter.PropertyChanged += Prefilter_PropertyChanged;
            _atmoUnit.HepaFilter.PropertyChanged += HepaFilter_PropertyChanged;
            _atmoUnit.CarbonFilter.PropertyChanged += CarbonFilter_PropertyChanged;
            FilterRegistrationViewModel.PropertyChanged += FilterRegistrationViewModel_PropertyChanged;
            RegistrationViewModel.PropertyChanged += RegistrationViewModel_PropertyChanged;
            // Refreshes everything once after subscribing, so the page reflects state that changed
            // while it was hidden.
            UpdateFilterInfo();
        }

        public override void OnDisappearing(object sender, EventArgs e)
        {
            base.OnDisappearing(sender, e);
            // Detaches exactly the handlers attached in OnAppearing, so a hidden page stops
            // recomputing on unit or registration changes.
            _atmoUnit.PropertyChanged -= AtmoUnit_PropertyChanged;
            _atmoUnit.Prefilter.PropertyChanged -= Prefilter_PropertyChanged;
            _atmoUnit.HepaFilter.PropertyChanged -= HepaFilter_PropertyChanged;
            _atmoUnit.CarbonFilter.PropertyChanged -= CarbonFilter_PropertyChanged;
            FilterRegistrationViewModel.PropertyChanged -= FilterRegistrationViewModel_PropertyChanged;
            RegistrationViewModel.PropertyChanged -= RegistrationViewModel_PropertyChanged;
            // Clears the registration success flags so a success from this visit does not carry
            // into the next one.
            FilterRegistrationViewModel.HepaRegSuccess = false;
            FilterRegistrationViewModel.CarbonRegSuccess = false;
        }

        /// <summary>
        /// A missing or empty order URI disables ordering for that filter. For example, a non-empty
        /// "Uri_Filter_Order_Hepa" entry enables the HEPA order button, while an empty carbon entry
        /// keeps the carbon button disabled.
        /// </summary>
        void SetOrderEnabledValue()
        {
            if (!string.IsNullOrEmpty(ReplicatedContentService.GetString("Uri_Filter_Order_Hepa")))
            {
                IsHepaOrderEnabled = true;
            }
            else
            {
                IsHepaOrderEnabled = false;
            }

            if (!string.IsNullOrEmpty(ReplicatedContentService.GetString("Uri_Filter_Order_Carbon")))
            {
                IsCarbonOrderEnabled = true;
            }
            else
            {
                IsCarbonOrderEnabled = false;
            }
        }

        public void AtmoUnit_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Any property change on the prefilter recomputes only the prefilter fields; the HEPA and
        /// carbon handlers below do the same for their own filters.
        /// </summary>
        void Prefilter_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            UpdatePrefilterInfo();
        }

        void HepaFilter_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            UpdateHepaFilterInfo();
        }

        void CarbonFilter_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            UpdateCarbonFilterInfo();
        }

        /// <summary>
        /// Registration changes affect both the HEPA and carbon registration fields, so these two
        /// handlers run the full refresh.
        /// </summary>
        void FilterRegistrationViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            UpdateFilterInfo();
        }

        void RegistrationViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            UpdateFilterInfo();
        }

        /// <summary>
        /// Full refresh, used on appearing, on registration changes and after a register attempt.
        /// Order availability is recomputed first, then each filter in turn.
        /// </summary>
        void UpdateFilterInfo()
        {
            SetOrderEnabledValue();
            UpdatePrefilterInfo();
            UpdateHepaFilterInfo();
            UpdateCarbonFilterInfo();
        }

        /// <summary>
        /// Derives all prefilter display fields from the unit's Prefilter. The status branch sets
        /// the baseline look, and the zero-life check after it can override that look.
        /// </summary>
        void UpdatePrefilterInfo()
        {
            PrefilterLifeLeft = Convert.ToDouble(_atmoUnit.Prefilter.LifeLeft);
            // Dividing by 100 turns a life value of 45 into a fraction of 0.45.
            PrefilterRemainingPercentage = Convert.ToDouble(_atmoUnit.Prefilter.LifeLeft) / 100.0;

            // Ensure that a prefilter with some remaining life also has some percentage indicating so.
            if (Math.Abs(this.PrefilterRemainingPercentage) < 0.01
                && _atmoUnit.Prefilter.LifeLeft > 0)
            {
                // For example, a life value of 0.5 gives 0.005, which becomes 0.01; a value of 0
                // stays at 0.
                this.PrefilterRemainingPercentage = 0.01;
            }
            // NeedsClean selects the red needs-cleaning look. Every other prefilter status gets
            // the green good look with no warning image.
            if (_atmoUnit.Prefilter.Status == PrefilterStatus.NeedsClean)
            {
                PrefilterStatusLabel = ReplicatedContentService.GetString("Label_Prefilter_Needs_Cleaning");
                PrefilterStatusColor = AtmoColor.Red;
                PrefilterIconImage = "Prefilter_R.png";
                PrefilterWarningImage = "Error_Red.png";
                IsPrefilterWarningImageVisible = true;
            }
            else
            {
                PrefilterStatusLabel = ReplicatedContentService.GetString("Label_Status_Good");
                PrefilterStatusColor = AtmoColor.Green;
                PrefilterIconImage = "Prefilter_G.png";
                PrefilterWarningImage = string.Empty;
                IsPrefilterWarningImageVisible = false;
            }
            // Because of the clamp above, this fires only when the fraction is still under 0.01,
            // as with a life value of 0. It then shows needs cleaning even if the status reported
            // good.
            if (Math.Abs(this.PrefilterRemainingPercentage) < 0.01)
            {
                PrefilterStatusLabel = ReplicatedContentService.GetString("Label_Prefilter_Needs_Cleaning");
                PrefilterStatusColor = AtmoColor.Red;
                PrefilterIconImage = "Prefilter_R.png";
                PrefilterWarningImage = "Error_Red.png";
                IsPrefilterWarningImageVisible = true;
            }
        }

        /// <summary>
        /// Follows the same derivation as the prefilter but uses a four-way status switch.
        /// HepaStatus is stored before the clamp, and the registration fields are refreshed before
        /// the status look is chosen.
        /// </summary>
        void UpdateHepaFilterInfo()
        {
            HepaLifeLeft = Convert.ToDouble(_atmoUnit.HepaFilter.LifeLeft);
            HepaRemainingPercentage = Convert.ToDouble(_atmoUnit.HepaFilter.LifeLeft) / 100.0;
            HepaStatus = _atmoUnit.HepaFilter.Status;

            // Ensure that a hepa filter with some remaining life also has some percentage indicating so.
            if (Math.Abs(this.HepaRemainingPercentage) < 0.01
                && _atmoUnit.HepaFilter.LifeLeft > 0)
            {
                this.HepaRemainingPercentage = 0.01;
            }
            UpdateHepaRegistration();
            // Good, Warning and Replace map to green, yellow and red. Any other status, such as
            // Missing or Unknown, falls to the gray uninstalled look, which still shows the red
            // warning image.
            switch (_atmoUnit.HepaFilter.Status)
            {
                case FilterStatus.Good:
                    HepaStatusLabel = ReplicatedContentService.GetString("Label_Status_Good");
                    HepaStatusColor = AtmoColor.Green;
                    HepaIconImage = "HEPA_G.png";
                    HepaWarningImage = string.Empty;
                    IsHepaWarningImageVisible = false;
                    break;
                case FilterStatus.Warning:
                    HepaStatusLabel = ReplicatedContentService.GetString("Label_Status_Warning");
                    HepaStatusColor = AtmoColor.Yellow;
                    HepaIconImage = "HEPA_O.png";
                    HepaWarningImage = "Error_Orange.png";
                    IsHepaWarningImageVisible = true;
                    break;
                case FilterStatus.Replace:
                    HepaStatusLabel = ReplicatedContentService.GetString("Label_Status_Bad");
                    HepaStatusColor = AtmoColor.Red;
                    HepaIconImage = "HEPA_R.png";
                    HepaWarningImage = "Error_Red.png";
                    IsHepaWarningImageVisible = true;
                    break;
                default:
                    HepaStatusLabel = ReplicatedContentService.GetString("Label_Status_Uninstalled");
                    HepaStatusColor = AtmoColor.Gray1;
                    HepaIconImage = "HEPA_U.png";
                    HepaWarningImage = "Error_Red.png";
                    IsHepaWarningImageVisible = true;
                    break;
            }

            // A fraction under 0.01 after the clamp overrides whatever the switch chose with the
            // red replace look; for example, a life value of 0 with status Good still shows as
            // bad.
            if (Math.Abs(this.HepaRemainingPercentage) < 0.01)
            {
                this.HepaStatusLabel = ReplicatedContentService.GetString("Label_Status_Bad");
                this.HepaStatusColor = AtmoColor.Red;
                this.HepaIconImage = "HEPA_R.png";
                this.HepaWarningImage = "Error_Red.png";
                this.IsHepaWarningImageVisible = true;
            }

            // The short date pattern in the current culture throws ArgumentOutOfRangeException
            // when the date lies outside the range of that culture's calendar; the invariant
            // culture is then used instead.
            try
            {
                HepaLastReplacedDate = _atmoUnit.HepaFilter.InstallTime.ToString("d");
            }
            catch (ArgumentOutOfRangeException)
            {
                HepaLastReplacedDate = _atmoUnit.HepaFilter.InstallTime.ToString("d", CultureInfo.InvariantCulture);
            }


        }

        /// <summary>
        /// Updates the HEPA registration fields from
        /// FilterRegistrationViewModel.HepaFilterRegistrationInfo. Nothing changes when
        /// registration is enabled but that info is null, and a filter that is neither registered
        /// nor registerable keeps its previous flags.
        /// </summary>
        void UpdateHepaRegistration()
        {
            if (this.FilterRegistrationViewModel.IsEnabled)
            {
                if (FilterRegistrationViewModel?.HepaFilterRegistrationInfo != null)
                {
                    if (!FilterRegistrationViewModel.HepaFilterRegistrationInfo.Registered && FilterRegistrationViewModel.HepaFilterRegistrationInfo.Registerable)
                    {
                        IsHepaRegisterEnabled = true;
                        IsHepaRegistered = false;
                    }

                    // A registered filter hides the register button and shows its registration
                    // date.
                    if (FilterRegistrationViewModel.HepaFilterRegistrationInfo.Registered)
                    {
                        IsHepaRegisterEnabled = false;
                        IsHepaRegistered = true;
                        HepaRegistrationDate = FilterRegistrationViewModel.HepaFilterRegistrationInfo.RegistrationDate.ToString("d");

                        // Year, month and day all equal to 1 means the record holds DateTime's
                        // default value rather than a real date.
                        var year = FilterRegistrationViewModel.HepaFilterRegistrationInfo.RegistrationDate.Year;
                        var month = FilterRegistrationViewModel.HepaFilterRegistrationInfo.RegistrationDate.Month;
                        var day = FilterRegistrationViewModel.HepaFilterRegistrationInfo.RegistrationDate.Day;

                        // Need fake data, date that the filter was registered not available
                        if (year == 1 && month == 1 && day == 1)
                        {
                            // Shows "-" unless the unit itself is Covered or Expired and has a
                            // registration date; in that case the unit's date is shown instead.
                            HepaRegistrationDate = "-";

                            // Get date Sky unit was registered instead of filter
                            if (RegistrationViewModel.RegistrationState == RegistrationState.Covered ||
                                RegistrationViewModel.RegistrationState == RegistrationState.Expired)
                            {
                                if (RegistrationViewModel.RegistrationInfo.RegistrationDate != null)
                                    HepaRegistrationDate = RegistrationViewModel.RegistrationInfo.RegistrationDate.Value.ToString("d");
                            }
                        }
                    }
                }
            }
            else
            {
                // With registration disabled, the button is disabled and the registration state is
                // hidden. IsHepaRegistered and HepaRegistrationDate keep their old values.
                IsHepaRegisterEnabled = false;
                IsHepaRegStateVisible = false;
            }
        }

        /// <summary>
        /// Carbon counterpart of the HEPA update. Here the registration logic is written inline
        /// before the status switch rather than in a separate method.
        /// </summary>
        void UpdateCarbonFilterInfo()
        {
            CarbonLifeLeft = Convert.ToDouble(_atmoUnit.CarbonFilter.LifeLeft);
            CarbonRemainingPercentage = Convert.ToDouble(_atmoUnit.CarbonFilter.LifeLeft) / 100.0;
            CarbonStatus = _atmoUnit.CarbonFilter.Status;

            // Ensure that a carbon filter with some remaining life also has some percentage indicating so.
            if (Math.Abs(this.CarbonRemainingPercentage) < 0.01
                && _atmoUnit.CarbonFilter.LifeLeft > 0)
            {
                this.CarbonRemainingPercentage = 0.01;
            }

            // Applies the same rules as UpdateHepaRegistration to CarbonFilterRegistrationInfo.
            if (this.FilterRegistrationViewModel.IsEnabled)
            {
                if (FilterRegistrationViewModel?.CarbonFilterRegistrationInfo != null)
                {
                    if (!FilterRegistrationViewModel.CarbonFilterRegistrationInfo.Registered && FilterRegistrationViewModel.CarbonFilterRegistrationInfo.Registerable)
                    {
                        IsCarbonRegisterEnabled = true;
                        IsCarbonRegistered = false;
                    }

                    if (FilterRegistrationViewModel.CarbonFilterRegistrationInfo.Registered)
                    {
                        IsCarbonRegistered = true;
                        IsCarbonRegisterEnabled = false;
                        CarbonRegistrationDate = FilterRegistrationViewModel.CarbonFilterRegistrationInfo.RegistrationDate.ToString("d");
                        var year = FilterRegistrationViewModel.CarbonFilterRegistrationInfo.RegistrationDate.Year;
                        var month = FilterRegistrationViewModel.CarbonFilterRegistrationInfo.RegistrationDate.Month;
                        var day = FilterRegistrationViewModel.CarbonFilterRegistrationInfo.RegistrationDate.Day;

                        // Need fake data, date that the filter was registered not available
                        if (year == 1 && month == 1 && day == 1)
                        {
                            // Falls back to the unit's registration date in the same way as the
                            // HEPA path.
                            CarbonRegistrationDate = "-";

                            // Get date Sky unit was registered instead of filter
                            if (RegistrationViewModel.RegistrationState == RegistrationState.Covered ||
                                RegistrationViewModel.RegistrationState == RegistrationState.Expired)
                            {
                                if (RegistrationViewModel.RegistrationInfo.RegistrationDate != null)
                                    CarbonRegistrationDate = RegistrationViewModel.RegistrationInfo.RegistrationDate.Value.ToString("d");
                            }
                        }
                    }
                }
            }
            else
            {
                IsCarbonRegisterEnabled = false;
                IsCarbonRegStateVisible = false;
            }

            // Uses the same mapping as HEPA: Good is green, Warning yellow and Replace red, and
            // anything else gets the gray uninstalled look with a red warning image.
            switch (_atmoUnit.CarbonFilter.Status)
            {
                case FilterStatus.Good:
                    CarbonStatusLabel = ReplicatedContentService.GetString("Label_Status_Good");
                    CarbonStatusColor = AtmoColor.Green;
                    CarbonIconImage = "Carbon_G.png";
                    CarbonWarningImage = string.Empty;
                    IsCarbonWarningImageVisible = false;
                    break;
                case FilterStatus.Warning:
                    CarbonStatusLabel = ReplicatedContentService.GetString("Label_Status_Warning");
                    CarbonStatusColor = AtmoColor.Yellow;
                    CarbonIconImage = "Carbon_O.png";
                    CarbonWarningImage = "Error_Orange.png";
                    IsCarbonWarningImageVisible = true;
                    break;
                case FilterStatus.Replace:
                    CarbonStatusLabel = ReplicatedContentService.GetString("Label_Status_Bad");
                    CarbonStatusColor = AtmoColor.Red;
                    CarbonIconImage = "Carbon_R.png";
                    CarbonWarningImage = "Error_Red.png";
                    IsCarbonWarningImageVisible = true;
                    break;
                default:
                    CarbonStatusLabel = ReplicatedContentService.GetString("Label_Status_Uninstalled");
                    CarbonStatusColor = AtmoColor.Gray1;
                    CarbonIconImage = "Carbon_U.png";
                    CarbonWarningImage = "Error_Red.png";
                    IsCarbonWarningImageVisible = true;
                    break;
            }

            // Zero remaining life overrides the status look with red, as it does for HEPA.
            if (Math.Abs(CarbonRemainingPercentage) < 0.01)
            {
                CarbonStatusLabel = ReplicatedContentService.GetString("Label_Status_Bad");
                CarbonStatusColor = AtmoColor.Red;
                CarbonIconImage = "Carbon_R.png";
                CarbonWarningImage = "Error_Red.png";
                IsCarbonWarningImageVisible = true;
            }

            // Uses the same culture fallback as the HEPA install date.
            try
            {
                CarbonLastReplacedDate = _atmoUnit.CarbonFilter.InstallTime.ToString("d");
            }
            catch (ArgumentOutOfRangeException)
            {
                CarbonLastReplacedDate = _atmoUnit.CarbonFilter.InstallTime.ToString("d", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// The command body runs through Task.Run. It flips the prefilter panel, picks the matching
        /// button text and logs an "open" or "close" detail under the "filters" section.
        /// </summary>
        Task PerformTogglePrefilterLearnMore(object arg, CancellationToken cancellationToken)
        {
            return Task.Run(() =>
            {
                IsPrefilterDescriptionVisible = !IsPrefilterDescriptionVisible;

                PrefilterButtonText = IsPrefilterDescriptionVisible
                    ? ReplicatedContentService.GetString("Button_Filter_Close")
                    : ReplicatedContentService.GetString("Button_Filter_Expand");
                var linkDetail = IsPrefilterDescriptionVisible ? "prefilter open" : "prefilter close";
                _analyticsService.LogPerformanceMetric("filters", linkDetail);
            });
        }

        Task PerformToggleHepaLearnMore(object arg, CancellationToken cancellationToken)
        {
            return Task.Run(() =>
            {
                IsHepaDescriptionVisible = !IsHepaDescriptionVisible;
                // Registration state shows only while the panel is expanded, registration is
                // enabled and the HEPA status is neither Missing nor Unknown; collapsing always
                // hides it.
                IsHepaRegStateVisible = IsHepaDescriptionVisible && FilterRegistrationViewModel.IsEnabled && HepaStatus != FilterStatus.Missing && HepaStatus != FilterStatus.Unknown;
                // Whether the last-replaced date shows depends on the expanded state, the install
                // time and the status, as decided by DisplayLastReplacedInfo.
                IsHepaLastReplacedDateVisible = DisplayLastReplacedInfo(IsHepaDescriptionVisible, _atmoUnit.HepaFilter.InstallTime, _atmoUnit.HepaFilter.Status);
                HepaButtonText = IsHepaDescriptionVisible
                    ? ReplicatedContentService.GetString("Button_Filter_Close")
                    : ReplicatedContentService.GetString("Button_Filter_Expand");
                var linkDetail = IsHepaDescriptionVisible ? "hepa open" : "hepa close";
                _analyticsService.LogPerformanceMetric("filters", linkDetail);
            });
        }

        Task PerformToggleCarbonLearnMore(object arg, CancellationToken cancellationToken)
        {
            return Task.Run(() =>
            {
                IsCarbonDescriptionVisible = !IsCarbonDescriptionVisible;
                // Applies the same visibility rules as the HEPA toggle, using CarbonStatus and the
                // carbon filter's install time.
                IsCarbonRegStateVisible = IsCarbonDescriptionVisible && FilterRegistrationViewModel.IsEnabled && CarbonStatus != FilterStatus.Missing && CarbonStatus != FilterStatus.Unknown;
                IsCarbonLastReplacedDateVisible = DisplayLastReplacedInfo(IsCarbonDescriptionVisible, _atmoUnit.CarbonFilter.InstallTime, _atmoUnit.CarbonFilter.Status);
                CarbonButtonText = IsCarbonDescriptionVisible
                    ? ReplicatedContentService.GetString("Button_Filter_Close")
                    : ReplicatedContentService.GetString("Button_Filter_Expand");
                var linkDetail = IsCarbonDescriptionVisible
                    ? "carbon open"
                    : "carbon close";
                _analyticsService.LogPerformanceMetric("filters", linkDetail);
            });
        }

        /// <summary>
        /// Decides whether a last-replaced date is worth showing. A Missing or Unknown status hides
        /// it, and so does an install year before 2017; otherwise the panel must be expanded and
        /// the install time must give a nonzero epoch timestamp and nonzero ticks. For example,
        /// DateTime.MinValue fails the year test, while a 2019 date shows only while the panel is
        /// expanded.
        /// </summary>
        bool DisplayLastReplacedInfo(bool isDescriptionVisible, DateTime installTime, FilterStatus filterStatus)
        {
            if (filterStatus == FilterStatus.Missing || filterStatus == FilterStatus.Unknown)
            {
                return false;
            }
            // Fall back for uncommissioned Sky 2.0
            if (installTime.Year < 2017)
            {
                return false;
            }
            return isDescriptionVisible && installTime.ToEpochTimestamp() != 0 && installTime.Ticks != 0;
        }

        /// <summary>
        /// Logs the cleaning metric, then pushes a page model the factory creates for the current
        /// unit. The push is awaited, so the command finishes only after navigation.
        /// </summary>
        async Task PerformNavigateToPrefilterCleanining(object arg, CancellationToken cancellationToken)
        {
            _analyticsService.LogPerformanceMetric("filters", "clean prefilter");
            await _navigator.PushAsync(_prefilterCleaningPageModelFactory.Invoke(_atmoUnit));
        }

        /// <summary>
        /// A null argument does nothing. "hepa" in any letter case selects the HEPA type, any other
        /// value selects carbon, and then the purchase command runs.
        /// </summary>
        async Task Perform_OrderFilter(object arg, CancellationToken cancellationToken)
        {
            if (arg == null)
            {
                return;
            }
            var FilterType = string.Equals(HepaKey, arg.ToString(), StringComparison.OrdinalIgnoreCase) ? Domain.Enums.FilterType.Hepa : Domain.Enums.FilterType.Carbon;
            PurchaseFilters.ShowFilterECommercePage.Execute(FilterType);
        }

        /// <summary>
        /// The argument must be a string serial number or null, since it is cast directly. A unit
        /// that is Covered or Expired registers the filter at once; otherwise an alert offers to
        /// register the unit and filter together. The page refreshes once in either case.
        /// </summary>
        async Task Perform_RegisterFilter(object arg, CancellationToken cancellationToken)
        {
           string filterSerial = (string)arg;
            // If the unit is registered (warranty covered or expired)
            if (RegistrationViewModel.RegistrationState == RegistrationState.Covered || RegistrationViewModel.RegistrationState == RegistrationState.Expired)
            {
                await this.FilterRegistrationViewModel.Register.ExecuteAsync(filterSerial);
            }
            else
            {
                // Alert - Use regular registration process
                var registerAlertViewModel = new MultiOptionAlertViewModel("filters", "filter registration prompt")
                {
                    Heading = ReplicatedContentService.GetString("Alert_Title_FilterReg"),
                    Message = ReplicatedContentService.GetString("Alert_Message_FilterRegNoUnit"),
                    CanClose = true,
                    PrimaryButtonText = ReplicatedContentService.GetString("Button_Filter_RegisterNow"),
                    PrimaryButtonCommand = new Command(() =>
                    {
                        // The primary button closes the alert first and then starts combined unit
                        // and filter registration with the same serial; the default button only
                        // closes the alert.
                        this.HideAlert();
                        this.FilterRegistrationViewModel.RegisterUnitAndFilter.Execute(filterSerial);
                    }),
                    AnalyticsPrimaryLinkCategory = "unit and filter registration",
                    AnalyticsPrimaryLinkDetail = "register unit and filter",
                    DefaultButtonText = ReplicatedContentService.GetString("Button_NotNow_FilterReg"),
                    DefaultButtonCommand = new Command(this.HideAlert),
                    AnalyticsDefaultLinkCategory = "unit and filter registration",
                    AnalyticsDefaultLinkDetail = "not now"
                };

                this.ShowAlert(registerAlertViewModel);
            }
            // In the alert branch this runs as soon as the alert is shown, before the user picks a
            // button. Later changes arrive only through the registration view models' change
            // notifications.
            UpdateFilterInfo();
        }


        /// <summary>
        /// Deletes the carbon filter's registration using the serial number the unit reports at the
        /// time of the call. Nothing here refreshes the page; it updates only through
        /// FilterRegistrationViewModel change notifications while visible.
        /// </summary>
        public async Task PerformUnregisterCarbon(object param, CancellationToken cancellationToken)
        {
            await this.FilterRegistrationViewModel.Delete.ExecuteAsync(_atmoUnit.CarbonFilter.SerialNumber);
        }

        /// <summary>
        /// HEPA counterpart of PerformUnregisterCarbon, with the same refresh behavior.
        /// </summary>
        public async Task PerformUnregisterHepa(object param, CancellationToken cancellationToken)
        {
            await this.FilterRegistrationViewModel.Delete.ExecuteAsync(_atmoUnit.HepaFilter.SerialNumber);
        }


    }
}
