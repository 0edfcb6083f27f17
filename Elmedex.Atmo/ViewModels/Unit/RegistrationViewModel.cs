/*
 * Tracks a unit's warranty registration through five commands, each of which takes the serial
 * number as its parameter. Initialize swaps in the locally stored registration record and then
 * asks the durables service for product details. Apply copies those details into the record in
 * place, saves it and derives the state. Register submits the owner's contact info, marks the
 * record as submitted, then polls through AwaitRegistration until the service reports the unit
 * registered. Delete unregisters remotely and clears the local dates, and failures in any command
 * go to Handle_Error, which sets the state to Error.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.Services.Persistence;
using Elmedex.ConEx.Domain.Models.Durables;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Durables;

namespace Elmedex.Atmo.ViewModels.Unit
{
    /// <summary>
    /// Keeps the warranty registration of one unit: what the device keeps locally
    /// (<see cref="RegistrationInfo"/>) and what the durables service says of it
    /// (<see cref="RegistrationState"/>).
    /// </summary>
    public class RegistrationViewModel : BaseViewModel
    {
        #region Constants

        /// <summary>
        /// This is the polling budget for AwaitRegistration: 10 requests, each followed by a 3
        /// second wait while the unit is still unregistered, so giving up takes at least 30
        /// seconds.
        /// </summary>
        private const int AwaitRegistrationAttempts = 10;
        private static readonly TimeSpan AwaitRegistrationInterval = TimeSpan.FromSeconds(3);

        #endregion

        #region Commands

        public IAsyncCommand Initialize { get; private set; }
        public IAsyncCommand Update { get; private set; }
        public IAsyncCommand Register { get; private set; }
        public IAsyncCommand AwaitRegistration { get; private set; }
        public IAsyncCommand Delete { get; private set; }

        #endregion

        #region Observable Properties

        /// <summary>
        /// Stays Initializing until a command sets another state.
        /// </summary>
        private RegistrationState _registrationState = RegistrationState.Initializing;
        public RegistrationState RegistrationState
        {
            get => _registrationState;
            private set => SetProperty(ref _registrationState, value);
        }

        /// <summary>
        /// A fresh empty record until Initialize replaces it. The other commands mutate whichever
        /// record is current in place, and the view model raises no change for those edits.
        /// </summary>
        private RegistrationInfo _registrationInfo = new RegistrationInfo();
        public RegistrationInfo RegistrationInfo
        {
            get => _registrationInfo;
            private set => SetProperty(ref _registrationInfo, value);
        }

        public string AssemblySerial => RegistrationInfo?.AssemblySerialNumber;

        #endregion

        #region Fields / Services

        private readonly IDurablesService _durablesService;
        private readonly IPartiesService _partiesService;
        private readonly IRegistrationInfoService _registrationInfoService;
        private readonly ICultureService _cultureService;

        #endregion

        #region Constructor

        public RegistrationViewModel(
            IAsyncCommandFactory createCommand,
            IDurablesService durablesService,
            IPartiesService partiesService,
            IRegistrationInfoService registrationInfoService,
            ICultureService cultureService)
        {
            _durablesService = durablesService;
            _partiesService = partiesService;
            _registrationInfoService = registrationInfoService;
            _cultureService = cultureService;

            Initialize = createCommand(Perform_Initialize);
            // Every command registers Handle_Error for Exception, so a failure in any of them
            // moves the state to Error.
            Initialize.Allow<Exception>(Handle_Error);

            Update = createCommand(Perform_Update);
            Update.Allow<Exception>(Handle_Error);

            Register = createCommand(Perform_Register);
            Register.Allow<Exception>(Handle_Error);

            AwaitRegistration = createCommand(Perform_AwaitRegistration);
            // Cancellation gets its own handler, registered ahead of the general one, which
            // returns true and leaves the state as it was.
            AwaitRegistration.Allow<OperationCanceledException>(ex => true);
            AwaitRegistration.Allow<Exception>(Handle_Error);

            Delete = createCommand(Perform_Delete);
            Delete.Allow<Exception>(Handle_Error);
        }

        #endregion

        #region Command Implementations

        public async Task Perform_Initialize(object parameter, CancellationToken cancellationToken)
        {
            // Any non-null parameter is accepted through ToString. A null parameter throws before
            // any state changes.
            var serialNumber = parameter?.ToString();
            if (serialNumber == null)
            {
                throw new Exception("Cannot initialize without a serial number");
            }

            // The state goes back to Initializing first, so a repeated Initialize shows loading
            // until the refresh finishes.
            RegistrationState = RegistrationState.Initializing;
            RegistrationInfo = _registrationInfoService.GetUnitRegistrationInfo(serialNumber);

            await RefreshAsync(serialNumber, cancellationToken);
        }

        private async Task Perform_Update(object parameter, CancellationToken cancellationToken)
        {
            var serialNumber = parameter?.ToString();
            if (serialNumber == null)
            {
                throw new Exception("Cannot update without a serial number");
            }

            await RefreshAsync(serialNumber, cancellationToken);
        }

        private async Task Perform_Register(object parameter, CancellationToken cancellationToken)
        {
            var serialNumber = parameter?.ToString();
            if (serialNumber == null)
            {
                throw new Exception("Cannot register without a serial number");
            }

            var contactInfo = await _partiesService.GetContactInfoAsync(cancellationToken);
            // The culture name is lower-cased, so for example "en-US" becomes "en-us".
            var localeId = _cultureService.GetCulturePreference().Name.ToLowerInvariant();

            await _durablesService.RegisterProductAsync(serialNumber, contactInfo, cancellationToken, localeId);

            // The date is stamped and saved only after the service has accepted the submission; if
            // the call above throws, the record is left untouched.
            RegistrationInfo.RegistrationSubmittedDate = DateTime.UtcNow;
            _registrationInfoService.SaveOrUpdate(RegistrationInfo);
            RegistrationState = RegistrationState.RegistrationReceived;

            // Register completes only when polling ends, which can be as late as the end of the
            // attempt budget.
            await AwaitRegistration.ExecuteAsync(serialNumber);
        }

        /// <summary>
        /// The durables service takes a while to show a submitted registration: asks again until
        /// it does, or until the attempts run out.
        /// </summary>
        private async Task Perform_AwaitRegistration(object parameter, CancellationToken cancellationToken)
        {
            var serialNumber = parameter?.ToString();

            for (var attempt = 0; attempt < AwaitRegistrationAttempts; attempt++)
            {
                var productDetails = await _durablesService.GetProductDetailsAsync(serialNumber, cancellationToken);
                // As soon as the service reports the unit registered, Apply stores the details and
                // sets Covered, Expired or WarrantyNull, which ends the loop early.
                if (productDetails.Registered)
                {
                    Apply(productDetails);
                    return;
                }

                // Cancelling the token during a wait throws out of the loop, so the NotRegistered
                // line below is skipped.
                await Task.Delay(AwaitRegistrationInterval, cancellationToken);
            }

            // Reached only after every attempt came back unregistered; the submitted date saved by
            // Register stays in the record.
            RegistrationState = RegistrationState.NotRegistered;
        }

        private async Task Perform_Delete(object parameter, CancellationToken cancellationToken)
        {
            var serialNumber = parameter?.ToString();
            if (serialNumber == null)
            {
                throw new Exception("Cannot delete without a serial number");
            }

            // The remote unregister runs first, and the local dates are cleared and saved only if
            // it returns normally.
            await _durablesService.UnRegisterProductAsync(serialNumber, cancellationToken);

            // The shipment date and serial are kept; only the registration-related dates are
            // cleared.
            RegistrationInfo.RegistrationDate = null;
            RegistrationInfo.RegistrationSubmittedDate = null;
            RegistrationInfo.WarrantyEndDate = null;
            _registrationInfoService.SaveOrUpdate(RegistrationInfo);
            RegistrationState = RegistrationState.NotRegistered;
        }

        #endregion

        #region Exception Handlers

        private bool Handle_Error(Exception ex)
        {
            RegistrationState = RegistrationState.Error;
            return true;
        }

        #endregion

        /// <summary>
        /// Picks the registration prompt due for an unregistered unit by the time since it shipped,
        /// or null when that prompt should not be shown.
        /// </summary>
        public AlertType? GetRegistrationPromptType(Func<AlertType, bool> shouldDisplayAlert)
        {
            // Without a shipment date, the initial prompt is always the candidate.
            var promptType = AlertType.RegistrationPrompt_Initial;

            var shipmentDate = RegistrationInfo?.ShipmentDate;
            if (shipmentDate != null)
            {
                // Fractional days are measured against UTC now: 75 days gives the 60-day prompt,
                // 45 days gives the 30-day prompt, and 29.9 days stays on the initial prompt.
                var daysSinceShipment = (DateTime.UtcNow - shipmentDate.Value).TotalDays;
                if (60 <= daysSinceShipment)
                {
                    promptType = AlertType.RegistrationPrompt_60DaysAfterShipment;
                }
                else if (30 <= daysSinceShipment)
                {
                    promptType = AlertType.RegistrationPrompt_30DaysAfterShipment;
                }
            }

            // Only the single chosen type is offered to the callback. If the callback refuses it,
            // the result is null, with no fallback to an earlier prompt.
            return shouldDisplayAlert(promptType) ? promptType : (AlertType?)null;
        }

        private async Task RefreshAsync(string serialNumber, CancellationToken cancellationToken)
        {
            // Makes a single request with no retry, and both Update and Initialize rely on it.
            var productDetails = await _durablesService.GetProductDetailsAsync(serialNumber, cancellationToken);
            Apply(productDetails);
        }

        private void Apply(ProductDetail productDetails)
        {
            // Overwrites the record's service-backed fields on every call, while
            // RegistrationSubmittedDate is left as it was.
            RegistrationInfo.AssemblySerialNumber = productDetails.SerialNumber;
            RegistrationInfo.ShipmentDate = productDetails.DateOfShipment;
            RegistrationInfo.RegistrationDate = productDetails.RegistrationDate;
            RegistrationInfo.WarrantyEndDate = productDetails.WarrantyEnd;
            RegistrationInfo.RefreshDate = DateTime.UtcNow;
            _registrationInfoService.SaveOrUpdate(RegistrationInfo);

            RegistrationState = GetRegistrationState(productDetails);
        }

        private static RegistrationState GetRegistrationState(ProductDetail productDetails)
        {
            // The checks run in order: an unregistered unit wins, then a missing warranty end,
            // then the comparison with now.
            if (!productDetails.Registered)
            {
                return RegistrationState.NotRegistered;
            }

            if (productDetails.WarrantyEnd == null)
            {
                return RegistrationState.WarrantyNull;
            }

            // An end date exactly equal to now still counts as Covered, since only a strictly
            // earlier date is Expired.
            return productDetails.WarrantyEnd.Value < DateTime.UtcNow
                ? RegistrationState.Expired
                : RegistrationState.Covered;
        }
    }
}
