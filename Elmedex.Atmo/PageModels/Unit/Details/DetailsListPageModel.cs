/*
 * Builds the settings list for one unit and routes each row tap to a detail page or action. The
 * constructor fills four row collections: Details, Options, NetworkSettings and ProductInfo. It
 * creates the child page models from factories and wraps each in a command that passes it to the
 * host's OnPresent callback. An initialize command then reads the firmware version and, for cloud
 * units on new enough firmware, adds child-lock and scheduling rows. The child-lock switch, the
 * unit's own property changes and the toggle command all act on one ListOption and use
 * IsSendingCommand to keep a write from echoing back. A confirmed delete removes the unit from
 * storage, the cloud, BLE and the unit list, then returns to the root page.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Elmedex.Atmo.Domain.Constants;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Scheduling;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.Internationalization;
using Elmedex.Atmo.Internationalization.Translators;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.Services.Things;
using Elmedex.Atmo.Services.Scheduling;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Domain.Internationalization;
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Networking.BLE.Security;
using Elmedex.ConEx.Services.Persistence;
using Elmedex.ConEx.Services.Things;
using Xamarin.Forms;

namespace Elmedex.Atmo.PageModels.Unit.Details
{
    /// <summary>
    /// Unit-details page model built on ConnectedUnitPageModel; _atmoUnit, AtmoUnit,
    /// ReplicatedContentService, _analyticsService and _navigator come from that base.
    /// </summary>
    public class DetailsListPageModel : ConnectedUnitPageModel<IAtmoUnitViewModel>
    {
        /// <summary>
        /// Callback the host supplies to display a child page model. Every row command ends by
        /// calling it, except where a disconnected unit blocks the row.
        /// </summary>
        public delegate void OnPresent(IPageModel pageModel);

        private string                                 _name;
        private string                                 _location;
        private bool                                   _isPerformingUnPair;
        private bool                                   _isSendingCommand;
        private bool                                   _areOptionsAvailable;
        private bool                                   _isUnitDisconnected;
        private Color                                  _nameColor;
        private Color                                  _locationColor;
        private Color                                  _backgroundColor;
        private bool                                   _displayProductInfo;
        /// <summary>
        /// The row that is highlighted now. It is kept so the SelectedOption setter and
        /// UpdateOptions can tell the selected row apart from the rest.
        /// </summary>
        private ListOption                             _selectedOption;
        /// <summary>
        /// Runs Perform_Initialize once from the constructor. Firmware reads and schedule retrieval
        /// happen there, asynchronously, after the rows are built.
        /// </summary>
        private IAsyncCommand                          _initializeCommand;
        /// <summary>
        /// Sends the child-lock write to the unit. Its can-execute check is !IsSendingCommand, so a
        /// second toggle cannot start while one is in flight.
        /// </summary>
        private IAsyncCommand                          _toggleChildLockCommand;
        /// <summary>
        /// Null until Perform_Initialize adds the child-lock row. This happens only for cloud units
        /// with qualifying firmware, so every user of this field checks it or runs after that
        /// point.
        /// </summary>
        private ListOption                             _childLockOption;
        private ListOption                             _scheduleOption;
        /// <summary>
        /// Set from the connected unit in Perform_Initialize and compared against the per-type
        /// minimums in the constants.
        /// </summary>
        private SoftwareVersion                        _firmwareVersion;
        /// <summary>
        /// This and the four fields below are set by UpdatePageColors and copied onto rows by
        /// UpdateOptions and the SelectedOption setter.
        /// </summary>
        private Color                                  _dividerColor;
        private Color                                  _selectedOptionBackgroundColor;
        private Color                                  _selectedOptionTextColor;
        private Color                                  _defaultOptionTextColor;
        private string                                 _disclosureIcon;
        private readonly OnPresent                     _onPresent;
        private readonly EditNameLocationPageModel     _editNameLocationViewModel;
        private readonly FirmwarePageModel             _firmwareViewModel;
        private readonly AtmoPageModel                 _usageViewModel;
        private readonly AboutPageModel                _aboutViewModel;
        private readonly NetworkPageModel              _networkViewModel;
        private readonly RegistrationPageModel         _registrationPageModel;
        private readonly RegistrationInfoPageModel     _registrationInfoPageModel;
        private readonly CertificationsPageModel       _certificationPageModel;
        private readonly RegistrationViewModel         _registrationViewModel;
        private readonly SchedulingPageModel           _schedulingPageModel;
        private readonly IStoredAtmoUnitsService       _storedThingsService;
        private readonly ICloudAtmoUnitsService        _cloudThingsService;
        private readonly IAtmoUnitListService          _unitListService;
        private readonly IBleSecurityService           _bleSecurityService;
        private readonly ISchedulingService            _schedulingService;
        private readonly ICultureService               _cultureService;

        /// <summary>
        /// Rows for name/location, usage, unit information and registration, in the order the
        /// constructor adds them.
        /// </summary>
        public ObservableCollection<ListOption>        Details          { get; private set; } = new ObservableCollection<ListOption>();
        /// <summary>
        /// Stays empty unless Perform_Initialize adds the child-lock and scheduling rows.
        /// </summary>
        public ObservableCollection<ListOption>        Options          { get; private set; } = new ObservableCollection<ListOption>();
        public ObservableCollection<ListOption>        NetworkSettings  { get; private set; } = new ObservableCollection<ListOption>();
        /// <summary>
        /// Holds the certification row only when DisplayProductInfo is true.
        /// </summary>
        public ObservableCollection<ListOption>        ProductInfo      { get; private set; } = new ObservableCollection<ListOption>();
        public override string                         AnalyticsSection { get { return "durables details";} }
        public override string                         AnalyticsDetail  { get { return "unit details";    } }
        /// <summary>
        /// Returns false, so analytics tracking is switched off for this page even though a section
        /// and detail are given.
        /// </summary>
        public override bool                           AnalyticsTracked { get { return false;             } }
        public          string                         Name             { get => _name;                      set => SetProperty(ref _name,                      value); }
        public          string                         Location         { get => _location;                  set => SetProperty(ref _location,                  value); }
        public          bool                           IsPerformingUnPair { get => _isPerformingUnPair;      set => SetProperty(ref _isPerformingUnPair,      value); }
        public          bool                           IsSendingCommand { get => _isSendingCommand;          set => SetProperty(ref _isSendingCommand,           value); }
        public          bool                           AreOptionsAvailable { get => _areOptionsAvailable;    set => SetProperty(ref _areOptionsAvailable, value); }
        public          bool                           IsUnitDisconnected { get => _isUnitDisconnected;      set => SetProperty(ref _isUnitDisconnected, value); }
        public          Color                          NameColor        { get => _nameColor;                 set => SetProperty(ref _nameColor,                 value); }
        public          Color                          LocationColor    { get => _locationColor;             set => SetProperty(ref _locationColor,             value); }
        public          Color                          BackgroundColor  { get => _backgroundColor;           set => SetProperty(ref _backgroundColor,           value); }
        public          bool                           DisplayProductInfo { get => _displayProductInfo;      set => SetProperty(ref _displayProductInfo, value); }
        /// <summary>
        /// Setting a new non-null row runs that row's command right away, so selection and
        /// navigation are one step. On a tablet the new row is highlighted first. The previous row
        /// is reset after the command, since the command may itself clear SelectedOption. Example
        /// on a phone: tap Network, then the setter stores it and runs its command. That command
        /// sets SelectedOption to null, which stores null and does nothing more. Then the old row
        /// is reset, so no row stays highlighted.
        /// </summary>
        public          ListOption                     SelectedOption   { get => _selectedOption;
                                                                          set { var oldOption = _selectedOption;
                                                                                if(SetProperty(ref _selectedOption, value) && _selectedOption != null) {
                                                                                    if(Device.Idiom == TargetIdiom.Tablet) {
                                                                                        _selectedOption.BackgroundColor = _selectedOptionBackgroundColor;
                                                                                        _selectedOption.NameTextColor   = _selectedOptionTextColor;
                                                                                    }
                                                                                    _selectedOption.Command.Execute(_selectedOption);
                                                                                    if(oldOption != null) {
                                                                                        oldOption.BackgroundColor = Color.Transparent;
                                                                                        oldOption.NameTextColor = _defaultOptionTextColor;
                                                                                    }
                                                                                }
                                                                          }}
        /// <summary>
        /// Read through to the unit on every access; it is not cached.
        /// </summary>
        public          AtmoUnitType                   UnitType         { get => _atmoUnit.UnitType; }
        public          ICommand                       ChildLockRowSelected { get; private set; }
        public          ICommand                       TriggerDeleteAlert { get; private set; }
        public          IAsyncCommand                  Delete           { get; private set; }

        /// <summary>
        /// The Func parameters build child page models bound to this unit. Some also receive the
        /// OnPresent callback so those pages can present further pages themselves.
        /// </summary>
        public DetailsListPageModel(INavigator                                                            navigator,
                                    IAlertService                                                         alertService,
                                    IAnalyticsService                                                     analyticsService,
                                    IAtmoUnitViewModel                                                    atmoUnit,
                                    IDeviceHelper                                                         deviceHelper,
                                    EditNameLocationPageModel                                             editNameLocationViewModel,
                                    Func<IAtmoUnitViewModel, OnPresent, FirmwarePageModel>                firmwareFactory,
                                    Func<ISkyUnitViewModel, SkyUsagePageModel>                            skyUsageFactory,
                                    Func<IMiniUnitViewModel, MiniUsagePageModel>                          miniUsageFactory,
                                    Func<IAtmoUnitViewModel, AboutPageModel>                              aboutFactory,
                                    Func<IAtmoUnitViewModel, NetworkPageModel>                            networkFactory,
                                    Func<IAtmoUnitViewModel, OnPresent, RegistrationPageModel>            registrationFactory,
                                    Func<IAtmoUnitViewModel, RegistrationInfoPageModel>                   registrationInfoFactory,
                                    Func<IAtmoUnitViewModel, CertificationsPageModel>                     certificationFactory,
                                    Func<IAtmoUnitViewModel, SchedulingPageModel>                         schedulingFactory,
                                    OnPresent                                                             onPresent,
                                    IReplicatedContentService                                             replicatedContentService,
                                    RegistrationViewModel                                                 registrationViewModel,
                                    Func<IAtmoUnitViewModel, ConnectToBluetoothAlertViewModel>            createConnectToBluetoothAlertModel,
                                    Func<IAtmoUnitViewModel, CloudUnitOfflineAlertViewModel>              createCloudUnitOfflineAlertModel,
                                    IAsyncCommandFactory                                                  createCommand,
                                    IStoredAtmoUnitsService                                               storedThingsService,
                                    ICloudAtmoUnitsService                                                cloudThingsService,
                                    IAtmoUnitListService                                                  unitListService,
                                    IBleSecurityService                                                   bleSecurityService,
                                    ISchedulingService                                                    schedulingService,
                                    ICultureService                                                       cultureService)
            : base(navigator,
                   alertService,
                   analyticsService,
                   atmoUnit,
                   deviceHelper,
                   replicatedContentService,
                   createConnectToBluetoothAlertModel,
                   createCloudUnitOfflineAlertModel)
        {
            // Services are stored before any command or row is built, because Perform_Initialize
            // and the row commands use them.
            _onPresent = onPresent;
            _storedThingsService                    = storedThingsService;
            _cloudThingsService                     = cloudThingsService;
            _unitListService                        = unitListService;
            _bleSecurityService                     = bleSecurityService;
            _schedulingService                      = schedulingService;
            _cultureService                         = cultureService;
            TriggerDeleteAlert                      = new Command(PerformTriggerDeleteAlert);
            Delete                                  = createCommand.Invoke(PerformDelete);
            // Exceptions from PerformDelete are passed to Delete_HandleException, which shows an
            // error alert.
            Delete.Allow<Exception>(Delete_HandleException);

            // The toggle is never run straight from the UI. OnChildLockOptionPropertyChanged
            // executes it when the switch state differs from the unit's state.
            _toggleChildLockCommand                 = createCommand.Invoke(Perform_ToggleChildLock, () => !IsSendingCommand);
            // On failure, Handle_SetChildLock clears the sending flag and puts the switch back to
            // the unit's real state.
            _toggleChildLockCommand.Allow<Exception>(Handle_SetChildLock);
            ChildLockRowSelected                    = new Command(Perform_ChildLockRowSelected);

            _editNameLocationViewModel              = editNameLocationViewModel;
            // The firmware page gets a callback that, on a tablet, moves the selection back to the
            // name/location row. Selecting that row also runs its command, so the name/location
            // page is presented again.
            _firmwareViewModel                      = firmwareFactory(_atmoUnit, pageModel => {
                if (Device.Idiom == TargetIdiom.Tablet) {
                    SelectOption("Option_NameLocation");
                }
            });

            // A usage page is built only for a Sky or Mini unit whose CloudConnected is not null.
            // Otherwise _usageViewModel stays null.
            if(atmoUnit is ISkyUnitViewModel skyUnit && skyUnit.CloudConnected != null) {
                _usageViewModel   = skyUsageFactory(skyUnit);
            } else if(atmoUnit is IMiniUnitViewModel miniUnit && miniUnit.CloudConnected != null) {
                _usageViewModel   = miniUsageFactory(miniUnit);
            }
            _aboutViewModel                         = aboutFactory(_atmoUnit);
            _networkViewModel                       = networkFactory(_atmoUnit);
            _registrationPageModel                  = registrationFactory(_atmoUnit, _onPresent);
            _registrationInfoPageModel              = registrationInfoFactory(_atmoUnit);
            _registrationViewModel                  = registrationViewModel;
            _certificationPageModel                 = certificationFactory(_atmoUnit);
            _schedulingPageModel                    = schedulingFactory(_atmoUnit);

            // Built before the row so the command already carries its connection check:
            // PerformShow checks connection state when it is called, not when the row is tapped.
            var editNameLocationOption              = PerformShow(_editNameLocationViewModel);
            // && binds tighter than ||, so this reads as (country "IN" and Mini) or Sky. A Sky
            // unit always shows product info; a Mini shows it only when the country preference is
            // "IN".
            DisplayProductInfo                      = _cultureService.GetCountryPreference() == "IN" && UnitType == AtmoUnitType.Mini || UnitType == AtmoUnitType.Sky;
            // The ?. applies only to GetString. Trim still runs on the result, and the row's name
            // relies on the content service returning a string.
            var nameLocation                        = new ListOption { Id = "Option_NameLocation", Name = ReplicatedContentService?.GetString("ListOption_NameAndLocation").Trim(), Command = editNameLocationOption, OptionShouldBeDisabled = true };

            Details.Add(nameLocation);
            // The usage row is added only for cloud-connected units, since the usage page model is
            // built only from cloud-connected Sky or Mini units.
            if(_atmoUnit.ConnectionType == ConnectionType.Cloud) {
                Details.Add(new ListOption { Id = "Option_Usage", Name = ReplicatedContentService?.GetString("ListOption_Usage").Trim(), Command = PerformShow(_usageViewModel), OptionShouldBeDisabled = true });
            }

            Details.Add(new ListOption { Id = "Option_About", Name = ReplicatedContentService?.GetString("Label_UnitInformation").Trim(), Command = PerformShow(_aboutViewModel), OptionShouldBeDisabled = false });
            // Registration uses its own command, because the page it shows depends on the
            // registration state at tap time.
            Details.Add(new ListOption { Id = "Option_Registration", Name = ReplicatedContentService?.GetString("ListOption_Registration").Trim(), Command = new Command(PerformShowRegistration), OptionShouldBeDisabled = false });

            NetworkSettings.Add(new ListOption { Id = "Option_Network", Name = ReplicatedContentService?.GetString("ListOption_Network").Trim(), Command = PerformShow(_networkViewModel), OptionShouldBeDisabled = true });
            NetworkSettings.Add(new ListOption { Id = "Option_Firmware", Name = ReplicatedContentService?.GetString("ListOption_Firmware").Trim(), Command = PerformShow(_firmwareViewModel), OptionShouldBeDisabled = true });

            if (DisplayProductInfo) {
                ProductInfo.Add(new ListOption { Id = "Option_Certification", Name = ReplicatedContentService?.GetString("ListOption_Certifications").Trim(), Command = PerformShow(_certificationPageModel), OptionShouldBeDisabled = false });
            }

            // A tablet always shows a detail pane, so the first row is selected here. Through the
            // setter, this also presents the name/location page at once.
            if(Device.Idiom == TargetIdiom.Tablet)
                SelectedOption = nameLocation;

            // Sets name, location and colors, and styles every row already added. Rows added later
            // in Perform_Initialize are styled by a second UpdateOptions call.
            UpdateUI();
            // From here on, mode changes refresh colors and child-lock changes on the unit are
            // mirrored into the switch row.
            _atmoUnit.PropertyChanged += AtmoUnit_PropertyChanged;

            _initializeCommand                      = createCommand.Invoke(Perform_Initialize);
            // Fire-and-forget: the constructor returns before the firmware read and schedule
            // retrieval finish.
            _initializeCommand.Execute(this);
        }

        /// <summary>
        /// Hides the options section, then shows it again only once the child-lock and scheduling
        /// rows exist. When there is no connected unit, or when the firmware and connection checks
        /// fail, AreOptionsAvailable stays false and Options stays empty.
        /// </summary>
        private async Task Perform_Initialize(object parameter, CancellationToken cancellationToken) {
            AreOptionsAvailable = false;

            var connectedUnit = _atmoUnit.GetConnected<IConnectedAtmoUnit>();
            if(connectedUnit != null) {
                _firmwareVersion = await connectedUnit.GetFirmwareVersionAsync(cancellationToken);

                // Only cloud units qualify. A Sky needs at least SkyFirmware.v1_7_9190 and a Mini
                // at least MiniFirmware.v1_2_9255; any other unit type gets no options.
                if(_atmoUnit.ConnectionType == ConnectionType.Cloud &&
                  ((_atmoUnit.UnitType == AtmoUnitType.Sky && _firmwareVersion >= Domain.Constants.SkyFirmware.v1_7_9190)
                      || (_atmoUnit.UnitType == AtmoUnitType.Mini && _firmwareVersion >= Domain.Constants.MiniFirmware.v1_2_9255))) {
                    // When the service returns null, an empty list is stored, so Schedules is set
                    // to a list either way.
                    _atmoUnit.Schedules = await _schedulingService?.RetrieveSchedules(_atmoUnit.SerialNumber) ?? new List<Schedule>();
                    // The switch starts from the connected unit's current child-lock state, so no
                    // command is sent when the row first appears.
                    _childLockOption = new ListOption() {
                                    Id = "Option_ChildLock", 
                                    Name = ReplicatedContentService?.GetString("ListOption_ChildLock").Trim(),
                                    Command = ChildLockRowSelected,
                                    IsChildLock = true,
                                    IsLockToggled = connectedUnit.ChildLockEnabled,
                                    OptionShouldBeDisabled = true };
                
                    _scheduleOption = new ListOption() {
                                    Id = "Option_Scheduling", 
                                    Name = ReplicatedContentService?.GetString("Page_Unit_Settings_Subheading_Scheduling").Trim(),
                                    Command = PerformShow(_schedulingPageModel),
                                    OptionShouldBeDisabled = true };
                
                    // Subscribed after the initial IsLockToggled is set, so building the row
                    // cannot trigger a toggle.
                    _childLockOption.PropertyChanged += OnChildLockOptionPropertyChanged;
                
                    Options.Add(_childLockOption);
                    Options.Add(_scheduleOption);
                
                    AreOptionsAvailable = true;
                    // Needed because these rows are added after the constructor's styling pass and
                    // would otherwise carry default colors and no disclosure icon.
                    UpdateOptions();
                }
            }
        }

        /// <summary>
        /// Sends a command only when IsLockToggled changed, no write is in flight, and the switch
        /// now differs from the unit. Assignments that match the unit's state therefore never echo
        /// back as a command. This covers syncs from AtmoUnit_PropertyChanged, OnAppearing and the
        /// error handler.
        /// </summary>
        private void OnChildLockOptionPropertyChanged(object sender, PropertyChangedEventArgs e) {
            if(e.PropertyName == nameof(_childLockOption.IsLockToggled) &&
               !_isSendingCommand && 
                _childLockOption.IsLockToggled != _atmoUnit.ChildLockEnabled) {
                _toggleChildLockCommand.Execute(this);
            }
        }

        /// <summary>
        /// Row taps clear the selection so the child-lock row is never highlighted. A disconnected
        /// unit ignores the tap.
        /// </summary>
        private void Perform_ChildLockRowSelected(object sender) {
            SelectedOption = null;
            if(AtmoUnit.ConnectionState == ConnectionState.Disconnected){
                return;
            }
            if(!_isSendingCommand) {
                // Flipping the switch value raises PropertyChanged.
                // OnChildLockOptionPropertyChanged then sends the command; this method does not
                // call it directly.
                _childLockOption.IsLockToggled = !_childLockOption.IsLockToggled;
            }
        }

        /// <summary>
        /// Trace: the switch goes from off to on and the unit has it off. IsSendingCommand becomes
        /// true, and the unit returns its new state, say true. Writing true back raises
        /// PropertyChanged while _isSendingCommand is still true, so nothing is sent again. Then
        /// the flag is cleared.
        /// </summary>
        private async Task Perform_ToggleChildLock(object obj, CancellationToken cancellationToken) {
            IsSendingCommand = true;

            var connectedUnit = _atmoUnit.GetConnected<IConnectedAtmoUnit>();
            if(connectedUnit != null) {
                _childLockOption.IsLockToggled = await connectedUnit.ToggleChildLockAsync(cancellationToken);
            }else {
                    _childLockOption.IsLockToggled    = _atmoUnit.ChildLockEnabled;
            }

            IsSendingCommand = false;
            // Logged only on success, with the resulting state and a value of 0.
            _analyticsService.LogPerformanceMetric("durable details", _childLockOption.IsLockToggled ? "child lock on" : "child lock off", 0);
        }

        /// <summary>
        /// Clears the flag before reverting the switch. Because the reverted value equals
        /// ChildLockEnabled, the property-changed handler sends no new command. Returns true to the
        /// command's exception hook.
        /// </summary>
        private bool Handle_SetChildLock(Exception ex) {
            IsSendingCommand    = false;
            _childLockOption.IsLockToggled = _atmoUnit.ChildLockEnabled;
            return true;
        }

        /// <summary>
        /// Searches Details, Options, NetworkSettings, then ProductInfo, and takes the first Id
        /// match. An unknown Id leaves the selection unchanged. A match is selected through the
        /// setter, so its command runs.
        /// </summary>
        public void SelectOption(string id) {
            var option = Details.Concat(Options).Concat(NetworkSettings).Concat(ProductInfo).FirstOrDefault(x => x.Id == id);
            if(option == null) { return; }
            SelectedOption = option;
        }

        /// <summary>
        /// The connection state is checked once, when the row is built. If the unit is disconnected
        /// then, pages that need a connection get a command that only clears the phone selection
        /// and never presents. These are edit name/location, usage, network, firmware and
        /// scheduling.
        /// </summary>
        private ICommand PerformShow(IPageModel pageModel) {
            if(AtmoUnit.ConnectionState == ConnectionState.Disconnected) {
                // Each comparison is true only when pageModel is of that type, because as returns
                // null for other types. It acts as a type check.
                if((pageModel == (pageModel as EditNameLocationPageModel))
                || (pageModel == (pageModel  as SkyUsagePageModel)) 
                || (pageModel == (pageModel  as MiniUsagePageModel)) 
                || (pageModel == (pageModel  as NetworkPageModel)) 
                || (pageModel == (pageModel  as FirmwarePageModel))
                || (pageModel == (pageModel  as SchedulingPageModel))) {
                    return new Command(() => {
                        if(Device.Idiom == TargetIdiom.Phone)
                            SelectedOption = null;
                    });
                }
            }
            return new Command(() => {
                // Phones clear the selection before presenting, so the row is not left highlighted
                // when the user comes back. Tablets keep it highlighted as the pane selection.
                if(Device.Idiom == TargetIdiom.Phone) {
                    SelectedOption = null;
                }
                _onPresent(pageModel);
            });
        }

        private void PerformShowRegistration() {
            if(Device.Idiom == TargetIdiom.Phone) {
                SelectedOption = null;
            }

            // Initializing, NotRegistered, RegistrationReceived and Error open the registration
            // form. Covered, Expired and WarrantyNull open the registration info page. Any other
            // state presents nothing.
            switch(_registrationViewModel.RegistrationState) {
                case RegistrationState.Initializing:
                case RegistrationState.NotRegistered:
                case RegistrationState.RegistrationReceived:
                case RegistrationState.Error:
                    _onPresent(_registrationPageModel);
                    break;
                case RegistrationState.Covered:
                case RegistrationState.Expired:
                case RegistrationState.WarrantyNull:
                    _onPresent(_registrationInfoPageModel);
                    break;
            }
        }

        /// <summary>
        /// Order matters only at the end: UpdatePageColors sets the color fields and then restyles
        /// every row.
        /// </summary>
        private void UpdateUI() {
            UpdateName();
            UpdateLocation();
            UpdatePageColors();
        }

        private void UpdateName() {
            Name = _atmoUnit.Name;
        }

        private void UpdateLocation() {
            // Formats the location with LocationTranslator.Instance, so the text follows that
            // translator's wording.
            Location = _atmoUnit.Location.ToString(LocationTranslator.Instance);
        }

        /// <summary>
        /// Every value is a fixed constant. Calling this on an OperatingMode change re-applies the
        /// same palette and restyles the rows, including the disconnected gray-out.
        /// </summary>
        private void UpdatePageColors() {
            NameColor = Color.Black;
            LocationColor = AtmoColor.BlueGray;
            BackgroundColor = AtmoColor.White;
            _dividerColor = AtmoColor.Gray2;
            _selectedOptionTextColor = AtmoColor.White;
            _selectedOptionBackgroundColor = AtmoColor.DigitalBlue;
            _defaultOptionTextColor = AtmoColor.Black;
            _disclosureIcon = "Arrow_Next_Gray.png";
            UpdateOptions();
        }

        /// <summary>
        /// The same styling rules run over all four collections. The selected row gets the
        /// highlight colors and the others get a transparent background with default text. A row
        /// with OptionShouldBeDisabled gets gray text whenever the unit is disconnected, even when
        /// it is selected. Rows added after a call keep their earlier look until the next call.
        /// </summary>
        private void UpdateOptions() {
            foreach(var option in Details) {
                option.DividerColor = _dividerColor;
                option.DisclosureIcon = _disclosureIcon;
                if(option == _selectedOption) {
                    option.BackgroundColor = _selectedOptionBackgroundColor;
                    option.NameTextColor = _selectedOptionTextColor;
                }
                else {
                    option.BackgroundColor = Color.Transparent;
                    option.NameTextColor = _defaultOptionTextColor;
                }
                if(option.OptionShouldBeDisabled && AtmoUnit.ConnectionState == ConnectionState.Disconnected) {
                    option.NameTextColor = AtmoColor.Gray3;
                }
            }
            foreach(var option in Options) {
                option.DividerColor = _dividerColor;
                option.DisclosureIcon = _disclosureIcon;
                if(option == _selectedOption) {
                    option.BackgroundColor = _selectedOptionBackgroundColor;
                    option.NameTextColor = _selectedOptionTextColor;
                }
                else {
                    option.BackgroundColor = Color.Transparent;
                    option.NameTextColor = _defaultOptionTextColor;
                }
                if(option.OptionShouldBeDisabled && AtmoUnit.ConnectionState == ConnectionState.Disconnected) {
                    option.NameTextColor = AtmoColor.Gray3;
                }
            }
            foreach(var option in NetworkSettings) {
                option.DividerColor = _dividerColor;
                option.DisclosureIcon = _disclosureIcon;
                if(option == _selectedOption) {
                    option.BackgroundColor = _selectedOptionBackgroundColor;
                    option.NameTextColor = _selectedOptionTextColor;
                }
                else {
                    option.BackgroundColor = Color.Transparent;
                    option.NameTextColor = _defaultOptionTextColor;
                }
                if(option.OptionShouldBeDisabled && AtmoUnit.ConnectionState == ConnectionState.Disconnected) {
                    option.NameTextColor = AtmoColor.Gray3;
                }
            }
            foreach(var option in ProductInfo) {
                option.DividerColor = _dividerColor;
                option.DisclosureIcon = _disclosureIcon;
                if(option == _selectedOption) {
                    option.BackgroundColor = _selectedOptionBackgroundColor;
                    option.NameTextColor = _selectedOptionTextColor;
                }
                else {
                    option.BackgroundColor = Color.Transparent;
                    option.NameTextColor = _defaultOptionTextColor;
                }
                if(option.OptionShouldBeDisabled && AtmoUnit.ConnectionState == ConnectionState.Disconnected) {
                    option.NameTextColor = AtmoColor.Gray3;
                }
            }
        }

        /// <summary>
        /// Runs for every property change on the unit model. Only OperatingMode and
        /// ChildLockEnabled are handled.
        /// </summary>
        private void AtmoUnit_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            if(e.PropertyName == nameof(_atmoUnit.OperatingMode)) {
                UpdatePageColors();
            } else if(e.PropertyName == nameof(_atmoUnit.ChildLockEnabled) && _childLockOption != null) {
                // Mirrors changes made on the unit itself. The switch now equals ChildLockEnabled,
                // so no command is sent back.
                _childLockOption.IsLockToggled = _atmoUnit.ChildLockEnabled;
            }
        }

        /// <summary>
        /// Shows a destructive confirmation alert whose button runs Delete, so removal happens only
        /// after the user confirms.
        /// </summary>
        private void PerformTriggerDeleteAlert() {
            ShowAlert(
                new CommandAlertViewModel(
                    analyticsPageSection: "durables details",
                    analyticsPageDetail: "delete unit") {
                    ButtonCommand = Delete,
                    ButtonText    = ReplicatedContentService.GetString("Alert_Button_RemoveUnit"),
                    CanClose      = true,
                    Heading       = ReplicatedContentService.GetString("Alert_Title_RemoveUnit"),
                    Message       = ReplicatedContentService.GetString("Alert_Message_RemoveUnit"),
                    IsDestructive = true
                });
        }

        /// <summary>
        /// The order of steps matters. Local storage is deleted first, then cloud notifications and
        /// pairing are removed. Failures in that cloud block are swallowed, so the rest of the
        /// deletion still runs. A connected unit has its child lock switched off before this page
        /// stops listening for disconnects. Then BLE is disconnected, stored BLE security data for
        /// the serial number is cleared, and the list refreshes before returning to root.
        /// Exceptions outside the try go to Delete_HandleException.
        /// </summary>
        private async Task PerformDelete(object parameter, CancellationToken cancellationToken) {
            IsPerformingUnPair = true;

            HideAlert();
            _storedThingsService.DeleteUnit(_atmoUnit.StoredUnit);

            // The cloud steps are skipped for units with no CloudId, such as BLE-only units.
            if(!string.IsNullOrEmpty(_atmoUnit.StoredUnit.CloudId)) {
                try {
                    await _unitListService.UnsubscribeCloudUnitFromNotifications(_atmoUnit, cancellationToken);
                    await _cloudThingsService.UnpairAsync(_atmoUnit.StoredUnit.CloudId);
                } catch(Exception) { /* ignore explicitly because by this point we're likely disconnected anyway */ }
            }

            var connectedUnit = _atmoUnit.GetConnected<IConnectedAtmoUnit>();
            if(connectedUnit != null) {
                // Child lock is turned off before the unit is removed, so it does not stay locked
                // after unpairing.
                if(connectedUnit.ChildLockEnabled) {
                    await connectedUnit.ToggleChildLockAsync(cancellationToken);
                }

                // Unsubscribed before the BLE disconnect below, so that disconnect does not reach
                // this page's ConnectedUnit_Disconnected handler.
                connectedUnit.Disconnected -= ConnectedUnit_Disconnected;
            }

            var bleUnit = _atmoUnit.GetBleConnected<IBleConnectedAtmoUnit>();
            if(bleUnit != null) {
                await bleUnit.DisconnectAsync();
            }

            // Removes the stored BLE security data for this serial number.
            _bleSecurityService.ClearPersistedData(_atmoUnit.SerialNumber);

            await _unitListService.RefreshAsync();
            await _navigator.PopToRootAsync();

        }

        /// <summary>
        /// Shows a generic error alert whose button only hides it, then returns true to the
        /// command's exception hook.
        /// </summary>
        private bool Delete_HandleException(Exception ex) {
            ShowAlert(
                new CommandAlertViewModel(
                    analyticsPageSection: "durables details",
                    analyticsPageDetail: "error deleting") {
                    ButtonCommand = new Command(HideAlert),
                    ButtonText    = ReplicatedContentService.GetString("Alert_Button_ApiGatewayException"),
                    CanClose      = true,
                    Heading       = ReplicatedContentService.GetString("Alert_Title_ApiGatewayException"),
                    Message       = ReplicatedContentService.GetString("Alert_Message_ApiGatewayException")     
                });
            return true;
        }

        /// <summary>
        /// On a tablet, this page model's ConnectedUnit_Disconnected handler is removed from the
        /// connected unit each time the page appears.
        /// </summary>
        public override void OnAppearing(object sender, EventArgs e) {
            base.OnAppearing(sender, e);
            if (Device.Idiom == TargetIdiom.Tablet) {
                var connectedUnit = _atmoUnit.GetConnected<IConnectedAtmoUnit>();
                if(connectedUnit != null) {
                    connectedUnit.Disconnected -= ConnectedUnit_Disconnected;
                }
            }

            // Re-syncs the switch with the unit in case a change was missed while the page was
            // hidden. The values then match, so no command is sent.
            if(_childLockOption != null) {
                _childLockOption.IsLockToggled = _atmoUnit.ChildLockEnabled;
            }
        }

        public override void OnDisappearing(object sender, EventArgs e) {
            base.OnDisappearing(sender, e);
            // Cancels any in-flight child-lock write, so it does not finish against a page that is
            // no longer shown.
            _toggleChildLockCommand.Cancel();
        }
    }
}
