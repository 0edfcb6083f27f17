/*
 * Tracks registration of a unit's two replaceable filters, HEPA and carbon, and decides when the
 * user should be prompted to register them. The commands built in the constructor drive the flow.
 * Initialize checks country and firmware, loads the stored per-unit filter records, and refreshes
 * a record from the durables service when the fitted serial has changed. Update re-fetches product
 * details for the current serials, Register posts a filter registration and marks the stored
 * record, and Delete unregisters after a run of quick taps. All of them share the two
 * FilterRegistrationInfo records, the unit serial and IsEnabled, so nothing but Initialize does
 * any work until Initialize has enabled the view model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Constants;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.Services.Persistence;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Durables;
using Elmedex.ConEx.Services.Persistence;
using Xamarin.Forms;

namespace Elmedex.Atmo.ViewModels.Unit
{
    public class FilterRegistrationViewModel : BaseViewModel, IDisposable
    {
        #region UnRegister()
        /// <summary>
        /// Time of the previous Delete tap. It is null until the first tap, and a null value counts
        /// as within tolerance.
        /// </summary>
        DateTime? LastTap;
        /// <summary>
        /// Count of consecutive taps, each within MsTolerance of the one before. A slow tap resets
        /// it to zero.
        /// </summary>
        int NumberOfTaps;
        /// <summary>
        /// Unregister runs on the tap that arrives while the count already equals 5, so six quick
        /// taps in all starting from a fresh state.
        /// </summary>
        const int TapsRequired = 5;
        /// <summary>
        /// Largest gap in milliseconds between two taps for them to count as consecutive.
        /// </summary>
        const int MsTolerance = 1000;
        /// <summary>
        /// Timeout in milliseconds for the firmware read in Perform_Initialize, so the read is
        /// cancelled after 9 seconds.
        /// </summary>
        private const int UnitFilterTimeTolerance = 9000;
        #endregion
        #region Properties

        #region Commands

        /// <summary>
        /// Expects an ISkyUnitViewModel as its parameter. It must run first, because it is the only
        /// place IsEnabled can become true.
        /// </summary>
        public IAsyncCommand Initialize { get; private set; }
        public IAsyncCommand Update { get; private set; }
        public IAsyncCommand Register { get; private set; }
        /// <summary>
        /// Takes a filter serial. It registers the unit through RegistrationViewModel first and
        /// then the filter.
        /// </summary>
        public IAsyncCommand RegisterUnitAndFilter { get; private set; }
        /// <summary>
        /// Takes a filter serial. Each execution is one tap of the unregister gesture.
        /// </summary>
        public IAsyncCommand Delete { get; private set; }

        #endregion

        #region Observable Properties

        private ConEx.Domain.Models.Durables.ProductDetail _hepaProductDetails = null;
        private ConEx.Domain.Models.Durables.ProductDetail _carbonProductDetails = null;
        /// <summary>
        /// Serial of the HEPA filter currently fitted, copied from the unit on Initialize and
        /// Update and compared with the stored record to detect a swapped filter. As a plain
        /// auto-property, setting it raises no change notification.
        /// </summary>
        public string HepaSerial { get; set; }
        public string CarbonSerial { get; set; }

        private bool _hepaShouldPrompt = false;
        private bool _carbonShouldPrompt = false;
        /// <summary>
        /// True when the user should be asked to register the HEPA filter. Only ShouldPromptFilter
        /// sets it.
        /// </summary>
        public bool HepaShouldPrompt
        {
            get => _hepaShouldPrompt;
            set => SetProperty(ref _hepaShouldPrompt, value);
        }
        public bool CarbonShouldPrompt
        {
            get => _carbonShouldPrompt;
            set => SetProperty(ref _carbonShouldPrompt, value);
        }

        private bool _hepaRegSuccess = false;
        private bool _carbonRegSuccess = false;
        /// <summary>
        /// Cleared at the start of every Register and set only after a HEPA registration completes,
        /// so a failed call leaves it false.
        /// </summary>
        public bool HepaRegSuccess
        {
            get => _hepaRegSuccess;
            set => SetProperty(ref _hepaRegSuccess, value);
        }
        public bool CarbonRegSuccess
        {
            get => _carbonRegSuccess;
            set => SetProperty(ref _carbonRegSuccess, value);
        }

        private bool _hepaRegInProgress = false;
        private bool _carbonRegInProgress = false;
        /// <summary>
        /// True while a HEPA registration call is running. Register_Handle clears it if the call
        /// fails.
        /// </summary>
        public bool HepaRegInProgress
        {
            get => _hepaRegInProgress;
            set => SetProperty(ref _hepaRegInProgress, value);
        }
        public bool CarbonRegInProgress
        {
            get => _carbonRegInProgress;
            set => SetProperty(ref _carbonRegInProgress, value);
        }

        private FilterRegistrationInfo _hepaFilterRegistrationInfo;
        private FilterRegistrationInfo _carbonFilterRegistrationInfo;
        /// <summary>
        /// Current HEPA record. Register and Delete compare its FilterSerialNumber to work out
        /// which filter a passed serial belongs to.
        /// </summary>
        public FilterRegistrationInfo HepaFilterRegistrationInfo
        {
            get => _hepaFilterRegistrationInfo;
            set => SetProperty(ref _hepaFilterRegistrationInfo, value);
        }
        public FilterRegistrationInfo CarbonFilterRegistrationInfo
        {
            get => _carbonFilterRegistrationInfo;
            set => SetProperty(ref _carbonFilterRegistrationInfo, value);
        }
        /// <summary>
        /// Gate checked at the start of every command except Initialize. It becomes true only when
        /// the country is whitelisted and the firmware is at least v1_4_8060, and it raises no
        /// change notification.
        /// </summary>
        public bool IsEnabled { get; private set; } = false;
        public RegistrationViewModel RegistrationViewModel { get; private set; }
        #endregion

        #endregion

        #region Fields / Services

        /// <summary>
        /// Firmware version read in Initialize. It stays null if the first read throws, which
        /// leaves IsEnabled false.
        /// </summary>
        private ConEx.Domain.Models.SoftwareVersion CachedFirmwareVersion;
        private readonly IDurablesService _durablesService;
        private readonly IPartiesService _partiesService;
        private readonly IAlertService _alertService;
        private readonly IReplicatedContentService _contentService;
        private readonly IFilterRegistrationInfoService _filterRegistrationInfoService;
        private readonly ICultureService _cultureService;
        private readonly IDismissibleAlertStorageService _alertStorageService;
        private readonly ISkyUnitViewModel _skyUnit;
        /// <summary>
        /// Country codes where filter registration and its prompts are offered. Besides Initialize,
        /// the register, prompt and alert checks look up this list again each time, so a later
        /// country change takes effect there.
        /// </summary>
        private readonly List<string> _countryFilterAlertWhitelist = new List<string>
        {
            // North America
            "US",
            "CA",
            // Europe
            "AT",
            "DE",
            "PL",
            "PT",
            "ES",
            "IT",
        };
        /// <summary>
        /// Unit serial that keys the stored filter records and the dismissible alerts. Initialize
        /// and Update refresh it from their parameter.
        /// </summary>
        private string _emSerialNumber;
        /// <summary>
        /// Sent with each filter registration. While it is null, ShouldPromptFilter never sets a
        /// prompt.
        /// </summary>
        private string _assemblySerialNumber;

        #endregion

        #region Constructor

        public FilterRegistrationViewModel(
            IAsyncCommandFactory createCommand,
            IDurablesService durablesService,
            IPartiesService partiesService,
            IAlertService alertService,
            IReplicatedContentService contentService,
            IFilterRegistrationInfoService filterRegistrationInfoService,
            ICultureService cultureService,
            IDismissibleAlertStorageService alertStorageService,
            ISkyUnitViewModel skyUnit,
            RegistrationViewModel registrationViewModel
            ) : base()
        {
            _durablesService = durablesService;
            _partiesService = partiesService;
            _alertService = alertService;
            _contentService = contentService;
            _filterRegistrationInfoService = filterRegistrationInfoService;
            _cultureService = cultureService;
            _alertStorageService = alertStorageService;
            _skyUnit = skyUnit;
            RegistrationViewModel = registrationViewModel;

            // Register and RegisterUnitAndFilter share Register_Handle, so a failure in either
            // shows the same alert. Delete gets no handler.
            Initialize = createCommand(Perform_Initialize);
            Initialize.Allow<Exception>(Initialize_Handle);

            Update = createCommand(Perform_Update);
            Update.Allow<Exception>(Update_Handle);

            Register = createCommand(Perform_Register);
            Register.Allow<Exception>(Register_Handle);

            RegisterUnitAndFilter = createCommand(Perform_UnitAndFilterRegister);
            RegisterUnitAndFilter.Allow<Exception>(Register_Handle);

            Delete = createCommand(Perform_Delete);

            // Seeds the unit serial so alert and record lookups have a key before Initialize
            // supplies one from its parameter.
            _emSerialNumber = _skyUnit.SerialNumber;
        }

        #endregion

        #region Command Implementations

        /// <summary>
        /// Decides IsEnabled, then loads the filter records for the unit passed in. For example,
        /// country "DE" with firmware at or above v1_4_8060 enables it, while "FR" returns early
        /// without touching any record. If the firmware read throws, IsEnabled keeps its previous
        /// value, which is false on the first run.
        /// </summary>
        private async Task Perform_Initialize(object parameter, CancellationToken cancellationToken)
        {
            try
            {
                // Cancels the firmware read after UnitFilterTimeTolerance, 9 seconds.
                using (var cts = new CancellationTokenSource(UnitFilterTimeTolerance))
                {
                    CachedFirmwareVersion = await _skyUnit.Connected.GetFirmwareVersionAsync(cts.Token);
                }
                var currentCountry = _cultureService.GetCountryPreference();
                // The null check comes before the >= comparison, so a missing version simply
                // disables the feature.
                IsEnabled = _countryFilterAlertWhitelist.Contains(currentCountry) && CachedFirmwareVersion != null && CachedFirmwareVersion >= SkyFirmware.v1_4_8060;
            }
            catch (Exception ex)
            { }
            // Everything below needs IsEnabled, so a disabled or failed check leaves the records
            // and serials as they were.
            if (!IsEnabled)
            {
                return;
            }

            _hepaProductDetails = null;
            _carbonProductDetails = null;
            // The parameter must be an ISkyUnitViewModel, because the as-cast yields null for
            // anything else.
            var unit = parameter as ISkyUnitViewModel;
            _emSerialNumber = unit.SerialNumber;
            // Taken from RegistrationViewModel.RegistrationInfo here, whereas
            // UpdateFilterRegistrationDataAsync reads RegistrationViewModel.AssemblySerial.
            _assemblySerialNumber = RegistrationViewModel.RegistrationInfo.AssemblySerialNumber;

            if (_emSerialNumber == null)
            {
                throw new Exception("Cannot initialize without a filter");
            }
            // Check firmware version if paired via BLE connection
            if (unit.BleConnected != null)
            {
                // The second firmware check uses the command's own token. Older BLE firmware
                // returns before any record is loaded.
                var majorMinorBuildVersion = await unit.BleConnected.GetFirmwareVersionAsync(cancellationToken);
                if (majorMinorBuildVersion < SkyFirmware.v1_4_8060)
                {
                    return;
                }
            }

            HepaSerial = unit.HepaFilter.SerialNumber;
            CarbonSerial = unit.CarbonFilter.SerialNumber;
            // Replaces the records with empty ones before loading, so values from a previously
            // shown unit do not remain.
            HepaFilterRegistrationInfo = new FilterRegistrationInfo();
            CarbonFilterRegistrationInfo = new FilterRegistrationInfo();

            await RetrieveRegistrationDataAsync(cancellationToken);
        }

        /// <summary>
        /// Re-reads the serials from the unit and refreshes both existing records from the durables
        /// service. Unlike Initialize, it has no swapped-filter check and no alert reset. It writes
        /// into the records that Initialize created.
        /// </summary>
        private async Task Perform_Update(object parameter, CancellationToken cancellationToken)
        {
            if (!IsEnabled)
            {
                return;
            }
            var unit = parameter as ISkyUnitViewModel;
            _emSerialNumber = unit.SerialNumber;
            if (_emSerialNumber == null)
            {
                throw new Exception("Cannot initialize without a filter");
            }
            // Check firmware version if paired via BLE connection
            if (unit.BleConnected != null)
            {
                var majorMinorBuildVersion = await unit.BleConnected.GetFirmwareVersionAsync(cancellationToken);
                if (majorMinorBuildVersion < SkyFirmware.v1_4_8060)
                {
                    return;
                }
            }

            HepaSerial = unit.HepaFilter.SerialNumber;
            CarbonSerial = unit.CarbonFilter.SerialNumber;

            // Refreshes the records and recomputes the prompt flags, with nothing else in the view
            // model changed.
            await UpdateFilterRegistrationDataAsync(cancellationToken);
        }

        /// <summary>
        /// The parameter is the filter serial. The tap counting and the unregister itself happen in
        /// DeleteRegistrationDataAsync.
        /// </summary>
        private async Task Perform_Delete(object parameter, CancellationToken cancellationToken)
        {
            if (!IsEnabled)
            {
                return;
            }
            // A null parameter becomes a null serial through ?. and throws below, before the tap
            // is counted.
            var filterSerial = parameter?.ToString();
            if (filterSerial == null)
            {
                throw new Exception("Cannot delete without a serial number");
            }
            await DeleteRegistrationDataAsync(filterSerial, cancellationToken);
        }

        /// <summary>
        /// Returns the lower-cased culture name when it is in the supported list, and otherwise
        /// "en-us". For example, a preference of "de-DE" gives "de-de", while "fr-FR" is not listed
        /// and falls back to "en-us".
        /// </summary>
        private string GetCurrentCulture()
        {
            var currentCulture = _cultureService.GetCulturePreference().Name.ToLowerInvariant();
            var supportedCultures = new List<string>();
            supportedCultures.Add("en-us");
            supportedCultures.Add("es-mx");
            supportedCultures.Add("es-es");
            supportedCultures.Add("fr-ca");
            supportedCultures.Add("zh-cn");
            supportedCultures.Add("zh-tw");
            supportedCultures.Add("zh-hk");
            supportedCultures.Add("de-de");
            supportedCultures.Add("it-it");
            supportedCultures.Add("pl-pl");
            supportedCultures.Add("pt-pt");
            supportedCultures.Add("ko-kr");
            supportedCultures.Add("ms-my");
            supportedCultures.Add("id-id");
            supportedCultures.Add("ja-jp");
            supportedCultures.Add("th-th");
            supportedCultures.Add("ru-ru");
            supportedCultures.Add("ms-sg");
            supportedCultures.Add("zh-my");
            supportedCultures.Add("zh-sg");
            foreach (var culture in supportedCultures)
            {
                if (currentCulture == culture)
                {
                    return currentCulture;
                }
            }
            return "en-us";
        }


        /// <summary>
        /// Registers one filter by serial and records the result locally. The serial is matched
        /// against the HEPA record first, and any serial that does not equal it takes the carbon
        /// path after the service call.
        /// </summary>
        private async Task Perform_Register(object parameter, CancellationToken cancellationToken)
        {
            if (!IsEnabled)
            {
                return;
            }
            // We use these as the top level alert to tell the user if we registered the filter
            HepaRegSuccess = false;
            CarbonRegSuccess = false;

            // Registers the given filter
            var filterSerial = parameter.ToString();

            // The in-progress flag is set before any awaited call, so the UI can show progress for
            // the right filter.
            if (filterSerial == HepaFilterRegistrationInfo.FilterSerialNumber)
            {
                HepaRegInProgress = true;
            }
            else if (filterSerial == CarbonFilterRegistrationInfo.FilterSerialNumber)
            {
                CarbonRegInProgress = true;
            }

            var localeId = GetCurrentCulture();
            var contactInfo = await _partiesService.GetContactInfoAsync(cancellationToken);
            // If this call or the contact lookup throws, Register_Handle clears both in-progress
            // flags. Both success flags stay false because they were reset above.
            await _durablesService.RegisterProductAsync(
                filterSerial, 
                contactInfo,
                cancellationToken,
                localeId,
                _assemblySerialNumber);
            var filterRegistrationInfo = new FilterRegistrationInfo();
            if (filterSerial == HepaFilterRegistrationInfo.FilterSerialNumber)
            {
                // If refetching from service doesn't update it...
                filterRegistrationInfo = _filterRegistrationInfoService
                                                        .GetFilterRegistrationInfo(_emSerialNumber, FilterType.Hepa);
                filterRegistrationInfo.Registered = true;
                filterRegistrationInfo.RegistrationDate = DateTime.UtcNow;
                filterRegistrationInfo.FilterSerialNumber = HepaFilterRegistrationInfo.FilterSerialNumber;
                _filterRegistrationInfoService.SaveOrUpdate(filterRegistrationInfo);
                HepaFilterRegistrationInfo = filterRegistrationInfo;
                HepaRegInProgress = false;
                // Set last, after the record is saved and assigned, so anything reacting to
                // success already sees the registered record.
                HepaRegSuccess = true;
            }
            else
            {
                // If refetching from service doesn't update it...
                filterRegistrationInfo = _filterRegistrationInfoService
                                                        .GetFilterRegistrationInfo(_emSerialNumber, FilterType.Carbon);
                filterRegistrationInfo.Registered = true;
                filterRegistrationInfo.RegistrationDate = DateTime.UtcNow;
                filterRegistrationInfo.FilterSerialNumber = CarbonFilterRegistrationInfo.FilterSerialNumber;
                _filterRegistrationInfoService.SaveOrUpdate(filterRegistrationInfo);
                CarbonFilterRegistrationInfo = filterRegistrationInfo;
                CarbonRegInProgress = false;
                CarbonRegSuccess = true;
            }
        }

        /// <summary>
        /// Registers the unit with the unit serial through RegistrationViewModel.Register, then the
        /// filter. The filter step starts only after the unit command's ExecuteAsync completes.
        /// </summary>
        private async Task Perform_UnitAndFilterRegister(object parameter, CancellationToken cancellationToken)
        {
            var country = _cultureService.GetCountryPreference();
            if (!_countryFilterAlertWhitelist.Contains(country) || !IsEnabled)
            {
                return;
            }
            var filterSerial = parameter.ToString();
            var contactInfo = await _partiesService.GetContactInfoAsync(cancellationToken);
            await RegistrationViewModel.Register.ExecuteAsync(_emSerialNumber);
            await Perform_Register(filterSerial, cancellationToken);
        }  

        /// <summary>
        /// Reloads both filter records for the current unit serial, with the same swapped-filter
        /// handling as Initialize.
        /// </summary>
        private async Task Perform_AwaitRegistration(object parameter, CancellationToken cancellationToken)
        {
            await RetrieveRegistrationDataAsync(cancellationToken);
        }
        #endregion

        #region Exception Handlers
        private bool Initialize_Handle(Exception ex)
        {
            return true;
        }
        /// <summary>
        /// Shows a closable error alert built from replicated content strings and clears both
        /// in-progress flags, so neither filter is left looking busy. It returns true for any
        /// exception.
        /// </summary>
        private bool Register_Handle(Exception ex)
        {
            // Display failure alert
            CommandAlertViewModel alert = null;
            // The alert is declared before it is assigned so that the button lambda can capture it
            // and close its own alert.
            alert = new CommandAlertViewModel("registration", "filter registration error")
            {
                Heading = _contentService.GetString("Alert_Title_FilterRegError"),
                Message = _contentService.GetString("Alert_Message_FilterRegError"),
                ButtonText = _contentService.GetString("Alert_Close_FilterRegError"),
                ButtonCommand = new Command(() => {
                    alert.Close();
                    return;
                }),
                CanClose = true,
            };
            _alertService.DisplayAlert(alert);
            HepaRegInProgress = false;
            CarbonRegInProgress = false;
            return true;
        }

        private bool Update_Handle(Exception ex)
        {
            return true;
        }
        #endregion

        /// <summary>
        /// Picks the registration prompt to show for a filter from its install date, or returns
        /// null. A default date means unregistered, and only the initial prompt is then considered.
        /// Otherwise the age in days picks one bucket: 10 days gives initial, 45 gives day30 and 75
        /// gives day60, each only if not yet dismissed. A dismissed prompt in the matching bucket
        /// returns null rather than falling back to an earlier prompt.
        /// </summary>
        public AlertType? GetFilterRegistrationPromptType(FilterType filterType, DateTime installDate)
        {
            AlertType initial, day30, day60;
            if (!TryGetAlertTypes(filterType, out initial, out day30, out day60))
            {
                return null;
            }
            if (installDate != default(DateTime))
            {
                // This if the filter is already registered, check to see if we need to show expiry alerts
                var installedDurationDays = (DateTime.UtcNow - installDate).TotalDays;
                // The day ranges do not overlap, so at most one bucket applies. For example, 59.9
                // days falls in the day30 bucket.
                if (60 <= installedDurationDays &&
                    ShouldShowAlert(day60))
                {
                    return day60;
                }
                if (30 <= installedDurationDays &&
                    installedDurationDays < 60 &&
                    ShouldShowAlert(day30))
                {
                    return day30;
                }
                if (installedDurationDays < 30 &&
                    ShouldShowAlert(initial))
                {
                    return initial;
                }
            }
            else
            {
                // This if the filter isn't registered, check to see if we need to show initial registration alert
                if (ShouldShowAlert(initial))
                {
                    return initial;
                }
            }
            return null;
        }

        private async Task RetrieveRegistrationDataAsync(CancellationToken cancellationToken)
        {
            // Both records are looked up by unit serial plus filter type, so each unit has one
            // stored record per filter type.
            var hepaFilterRegistrationInfo = _filterRegistrationInfoService
                                                    .GetFilterRegistrationInfo(_emSerialNumber, FilterType.Hepa);
            var carbonFilterRegistrationInfo = _filterRegistrationInfoService
                                                    .GetFilterRegistrationInfo(_emSerialNumber, FilterType.Carbon);
            
            // A missing or different stored serial means a new filter. The record takes the unit's
            // serial, the three prompts for that type are re-armed, and details are fetched and
            // saved. A matching record is used as stored, with no network call.
            if (hepaFilterRegistrationInfo.FilterSerialNumber == null ||
                hepaFilterRegistrationInfo.FilterSerialNumber != HepaSerial)
            {
                hepaFilterRegistrationInfo.FilterSerialNumber = HepaSerial;
                ResetFilterAlerts(FilterType.Hepa);
                await RefreshFilterProductDetailsAsync(hepaFilterRegistrationInfo, cancellationToken);
            }
            // Read back from the record because the refresh may replace the serial with the one
            // the service returns.
            HepaSerial = hepaFilterRegistrationInfo.FilterSerialNumber;
            HepaFilterRegistrationInfo = hepaFilterRegistrationInfo;


            if (carbonFilterRegistrationInfo.FilterSerialNumber == null ||
                carbonFilterRegistrationInfo.FilterSerialNumber != CarbonSerial)
            {
                carbonFilterRegistrationInfo.FilterSerialNumber = CarbonSerial;
                ResetFilterAlerts(FilterType.Carbon);
                await RefreshFilterProductDetailsAsync(carbonFilterRegistrationInfo, cancellationToken);
            }
            CarbonSerial = carbonFilterRegistrationInfo.FilterSerialNumber;
            CarbonFilterRegistrationInfo = carbonFilterRegistrationInfo;

            // Must run after both records are assigned, because the prompt flags are computed from
            // them.
            ShouldPromptFilter(HepaFilterRegistrationInfo);
            ShouldPromptFilter(CarbonFilterRegistrationInfo);
        }

        private async Task UpdateFilterRegistrationDataAsync(CancellationToken cancellationToken)
        {
            // Refreshed on each update, so a unit registered since Initialize can start enabling
            // the prompts.
            _assemblySerialNumber = RegistrationViewModel.AssemblySerial;
   
            HepaFilterRegistrationInfo.FilterSerialNumber = HepaSerial;
            CarbonFilterRegistrationInfo.FilterSerialNumber = CarbonSerial;
            // Both refreshes run concurrently and each saves its own record. If either throws,
            // WhenAll rethrows after both finish, and the prompt flags are then not recomputed.
            await Task.WhenAll(RefreshFilterProductDetailsAsync(HepaFilterRegistrationInfo, cancellationToken),
                               RefreshFilterProductDetailsAsync(CarbonFilterRegistrationInfo, cancellationToken));
            ShouldPromptFilter(HepaFilterRegistrationInfo);
            ShouldPromptFilter(CarbonFilterRegistrationInfo);
        }

		#region UnRegister()
		/// <summary>
		/// Hidden unregister gesture in which each call is one tap. A tap within MsTolerance of the
		/// last tap, or the very first tap, adds to the count, and a slower tap resets the count to
		/// zero. For example, taps at 0, 0.4, 0.8, 1.2 and 1.6 s raise the count to 5, and a sixth
		/// at 2.0 s unregisters. After an unregister, neither the count nor LastTap changes.
		/// </summary>
		private async Task DeleteRegistrationDataAsync(string filterSerial, CancellationToken cancellationToken)
		{
            if(!LastTap.HasValue || (DateTime.Now - LastTap.Value).TotalMilliseconds < MsTolerance)
            {
                if(NumberOfTaps == TapsRequired)
                {
			        try {
				        // Unregisters with the service first, so the local records change only if
				        // this call succeeds. Any exception in the block is caught and ends the
				        // gesture with no alert.
				        await _durablesService.UnRegisterProductAsync(filterSerial, cancellationToken);

						// Builds a new unregistered record and carries over the existing Id and
						// filter type for SaveOrUpdate.
						var filterRegistrationInfo = new FilterRegistrationInfo();

						if (HepaFilterRegistrationInfo.FilterSerialNumber == filterSerial)
						{
							// If refetching from service doesn't update it...
							filterRegistrationInfo.FilterSerialNumber = filterSerial;
							filterRegistrationInfo.Registered = false;
							filterRegistrationInfo.Registerable = true;
							// DateTime.MinValue equals default(DateTime), so
							// GetFilterRegistrationPromptType treats the filter as not registered.
							filterRegistrationInfo.RegistrationDate = DateTime.MinValue;
							filterRegistrationInfo.FilterType = FilterType.Hepa;
							filterRegistrationInfo.Id = HepaFilterRegistrationInfo.Id;
							HepaFilterRegistrationInfo = filterRegistrationInfo;
							_filterRegistrationInfoService.SaveOrUpdate(HepaFilterRegistrationInfo);
						}
						else if (CarbonFilterRegistrationInfo.FilterSerialNumber == filterSerial)
						{
							// If refetching from service doesn't update it...
							filterRegistrationInfo.FilterSerialNumber = filterSerial;
							filterRegistrationInfo.Registered = false;
							filterRegistrationInfo.Registerable = true;
							filterRegistrationInfo.RegistrationDate = DateTime.MinValue;
							filterRegistrationInfo.FilterType = FilterType.Carbon;
							filterRegistrationInfo.Id = CarbonFilterRegistrationInfo.Id;
							CarbonFilterRegistrationInfo = filterRegistrationInfo;
							_filterRegistrationInfoService.SaveOrUpdate(CarbonFilterRegistrationInfo);
						}

						// Afterwards re-fetches both filters from the service, which replaces
						// these local values with what the service reports.
						await UpdateFilterRegistrationDataAsync(cancellationToken);
					} catch (Exception ex) {

					}
                }
                else{
					// Counts the tap and restarts the tolerance window from now.
					NumberOfTaps++;
                    LastTap = DateTime.Now;
                }
            }
            else
            {
                // A slow tap resets the count to zero but still starts a new window. Six more
                // quick taps after it are then needed.
                NumberOfTaps = 0;
                LastTap = DateTime.Now;
            }
        }
        #endregion

        /// <summary>
        /// Sets the prompt flag for the record's filter type. A prompt is set only when the country
        /// is whitelisted, the filter is registerable and not yet registered, and an assembly
        /// serial is known. Any other filter type, or a country outside the list, clears both
        /// flags.
        /// </summary>
        private void ShouldPromptFilter(FilterRegistrationInfo info)
        {
            if (_countryFilterAlertWhitelist.Contains(_cultureService.GetCountryPreference()))
            {
                switch (info.FilterType)
                {
                    case FilterType.Hepa:
                        if (info.Registerable &&
                            !info.Registered &&
                            _assemblySerialNumber != null)
                        {
                            HepaShouldPrompt = true;
                        }
                        else
                        {
                            HepaShouldPrompt = false;
                        }
                        break;
                    case FilterType.Carbon:
                        if (info.Registerable &&
                            !info.Registered &&
                            _assemblySerialNumber != null)
                        {
                            CarbonShouldPrompt = true;
                        }
                        else
                        {
                            CarbonShouldPrompt = false;
                        }
                        break;
                    default:
                        CarbonShouldPrompt = false;
                        HepaShouldPrompt = false;
                        break;
                }
            }
            else
            {
                CarbonShouldPrompt = false;
                HepaShouldPrompt = false;
            }
        }

        /// <summary>
        /// Copies the serial, registered state, registerability and registration date from the
        /// durables service into the given record, then saves it and returns the same instance. A
        /// missing registration date becomes default(DateTime), which reads as unregistered
        /// elsewhere.
        /// </summary>
        private async Task<FilterRegistrationInfo> RefreshFilterProductDetailsAsync(
            FilterRegistrationInfo filterRegistrationInfo, CancellationToken cancellationToken)
        {
            try
            {
                var productDetails = await _durablesService.GetProductDetailsAsync(filterRegistrationInfo.FilterSerialNumber, cancellationToken);
                filterRegistrationInfo.FilterSerialNumber = productDetails.SerialNumber;
                filterRegistrationInfo.Registered = productDetails.Registered;
                filterRegistrationInfo.Registerable = productDetails.IsRegisterable;
                filterRegistrationInfo.RegistrationDate = productDetails.RegistrationDate.GetValueOrDefault();
            }
            catch (ConEx.Domain.ApiGateway.DurablesApiGatewayException httpEx) when (httpEx.HttpStatusCode == HttpStatusCode.NotFound)
            {
                // 404s when the filter can't be found, this is also the case when no information is available for it.
                filterRegistrationInfo.Registered = false;
                filterRegistrationInfo.Registerable = true;
                filterRegistrationInfo.RegistrationDate = default;
            }
            // Saves the record in both the success and the 404 case, so a new filter's serial is
            // stored even when the service has no data for it.
            _filterRegistrationInfoService.SaveOrUpdate(filterRegistrationInfo);
            return filterRegistrationInfo;
        }

        /// <summary>
        /// Re-arms all three prompts of the type for this unit so that a newly fitted filter
        /// prompts again. Outside the country list it does nothing.
        /// </summary>
        public void ResetFilterAlerts(FilterType filterType)
        {
            AlertType initial, day30, day60;
            if (!TryGetAlertTypes(filterType, out initial, out day30, out day60))
            {
                return;
            }
            // Reset alert flags in database
            _alertStorageService.ResetAlerts(_emSerialNumber, initial);
            _alertStorageService.ResetAlerts(_emSerialNumber, day30);
            _alertStorageService.ResetAlerts(_emSerialNumber, day60);
        }

        /// <summary>
        /// The out values are always assigned, and any type other than HEPA maps to the carbon
        /// prompts. The return value only reports whether the country is in the list.
        /// </summary>
        public bool TryGetAlertTypes(FilterType filterType, out AlertType initial, out AlertType day30, out AlertType day60)
        {
            switch (filterType)
            {
                case FilterType.Hepa:
                    initial = AlertType.HepaRegistrationPrompt_Initial;
                    day30 = AlertType.HepaRegistrationPrompt_30DaysAfterInstall;
                    day60 = AlertType.HepaRegistrationPrompt_60DaysAfterInstall;
                    break;
                default:
                    initial = AlertType.CarbonRegistrationPrompt_Initial;
                    day30 = AlertType.CarbonRegistrationPrompt_30DaysAfterInstall;
                    day60 = AlertType.CarbonRegistrationPrompt_60DaysAfterInstall;
                    break;
            }

            var country = _cultureService.GetCountryPreference();
            return _countryFilterAlertWhitelist.Contains(country);
        }

        /// <summary>
        /// Requires both the country whitelist and the per-unit dismissal state, keyed by
        /// _emSerialNumber, to allow the prompt.
        /// </summary>
        public bool ShouldShowAlert(AlertType alertType)
        {
            var country = _cultureService.GetCountryPreference();
            return _countryFilterAlertWhitelist.Contains(country) && _alertStorageService.ShouldDisplayAlert(_emSerialNumber, alertType);
        }
    }
}
