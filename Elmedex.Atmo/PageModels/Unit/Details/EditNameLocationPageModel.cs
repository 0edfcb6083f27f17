/*
 * Edits a unit's display name and location, and removes the unit from the app. The Name and
 * Location setters raise change flags that, together with a non-blank name, enable Save. Save
 * writes metadata to the cloud when the stored unit has a cloud id, then stores the values
 * locally, refreshes saved locations, logs analytics and pops the page. Delete removes the stored
 * record, tries to unpair from the cloud, turns off child lock, disconnects Bluetooth, clears
 * stored security data, refreshes the unit list and pops to root. A failure in either command
 * shows an alert, and a failed save also reverts the fields.
 */
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.Services.Persistence;
using Elmedex.Atmo.Services.Things;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Domain.ApiGateway;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Networking.BLE.Security;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Elmedex.Atmo.PageModels.Unit.Details
{
    public class EditNameLocationPageModel : ConnectedUnitPageModel<IAtmoUnitViewModel>
    {
        /// <summary>
        /// TextChanged uses this to compute the remaining count and fraction; nothing here
        /// truncates longer input.
        /// </summary>
        public const int NAME_CHARACTER_LIMIT = 14;

        private readonly IStoredAtmoUnitsService _storedThingsService;
        private readonly ICloudAtmoUnitsService _cloudThingsService;
        private readonly IAtmoUnitListService _unitListService;
        private readonly IBleSecurityService _bleSecurityService;
        private readonly ISavedLocationInfoService _savedLocationInfoService;

        private bool _isNameChanged;
        private bool _isPerformingUnPair;
        private bool _isLocationChanged;
        private string _name;
        private Location _location;
        private int _nameLengthLeft;
        private float _nameLengthLeftPercentage;

        public override string AnalyticsSection { get => "durables details"; }
        public override string AnalyticsDetail { get => "edit unit & details process"; }

        public bool IsNameChanged
        {
            get => _isNameChanged;
            set
            {
                // Save's can-execute predicate reads this flag, so it must be re-evaluated
                // whenever the flag flips.
                if (SetProperty(ref _isNameChanged, value))
                {
                    Save.ChangeCanExecute();
                }
            }
        }

        public bool IsPerformingUnPair
        {
            get => _isPerformingUnPair;
            set => SetProperty(ref _isPerformingUnPair, value);
        }
        public bool IsLocationChanged
        {
            get => _isLocationChanged;
            set
            {
                if (SetProperty(ref _isLocationChanged, value))
                {
                    Save.ChangeCanExecute();
                }
            }
        }
        public string Name
        {
            get => _name;
            set
            {
                // SetProperty is true only when the value differs, and OR-ing with the current
                // flag keeps it set even if the name is typed back to its original. CanExecute is
                // refreshed on every edit while the flag is true, because blanking the name (e.g.
                // "  ") must disable Save while the flag stays true.
                if (IsNameChanged = SetProperty(ref _name, value) || IsNameChanged)
                {
                    Save.ChangeCanExecute();
                }
            }
        }
        public Location Location
        {
            get => _location;
            set
            {
                // Same sticky pattern as Name; the IsLocationChanged setter already refreshes Save
                // when the flag flips.
                IsLocationChanged = SetProperty(ref _location, value) || IsLocationChanged;
            }
        }

        public int NameLengthLeft
        {
            get => _nameLengthLeft;
            set => SetProperty(ref _nameLengthLeft, value);
        }

        public float NameLengthLeftPercentage
        {
            get => _nameLengthLeftPercentage;
            set => SetProperty(ref _nameLengthLeftPercentage, value);
        }

        public IAsyncCommand Save { get; private set; }
        public ICommand SelectLocation { get; private set; }
        public ICommand TriggerDeleteAlert { get; private set; }
        public IAsyncCommand Delete { get; private set; }

        public EditNameLocationPageModel(INavigator navigator, IAlertService alertService, IAnalyticsService analyticsService, IAsyncCommandFactory createCommand, IStoredAtmoUnitsService storedThingsService, ICloudAtmoUnitsService cloudThingsService, IAtmoUnitListService unitListService, IDeviceHelper deviceHelper, IReplicatedContentService replicatedContentService, IBleSecurityService bleSecurityService, Func<IAtmoUnitViewModel, ConnectToBluetoothAlertViewModel> createConnectToBluetoothAlertModel, Func<IAtmoUnitViewModel, CloudUnitOfflineAlertViewModel> createCloudUnitOfflineAlertModel, IAtmoUnitViewModel atmoUnit, ISavedLocationInfoService savedLocationInfoService)
            : base(navigator, alertService, analyticsService, atmoUnit, deviceHelper, replicatedContentService, createConnectToBluetoothAlertModel, createCloudUnitOfflineAlertModel)
        {
            _storedThingsService = storedThingsService;
            _cloudThingsService = cloudThingsService;
            _unitListService = unitListService;
            _bleSecurityService = bleSecurityService;
            _savedLocationInfoService = savedLocationInfoService;

            SelectLocation = new Command(PerformSelectLocation);
            TriggerDeleteAlert = new Command(PerformTriggerDeleteAlert);

            // Save is enabled only for a non-blank name with at least one pending change.
            Save = createCommand.Invoke(PerformSave, () => !string.IsNullOrWhiteSpace(Name) && (IsNameChanged || IsLocationChanged));
            // Registers Save_HandleException for exceptions raised by PerformSave.
            Save.Allow<Exception>(Save_HandleException);
            Delete = createCommand.Invoke(PerformDelete);
            Delete.Allow<Exception>(Delete_HandleException);

            // Save must exist before these setters run, since they call Save.ChangeCanExecute.
            Name = _atmoUnit.Name;
            Location = _atmoUnit.Location;
            // Loading the unit's values through the setters raises the flags, so they are cleared
            // to start with nothing to save.
            IsNameChanged = IsLocationChanged = false;
        }

        private async Task PerformSave(object parameter, CancellationToken cancellationToken)
        {
            await UpdateInformationAsync();

            // On phones the page always pops; on other idioms it pops only when Peek returns this
            // page model type.
            if (Device.Idiom == TargetIdiom.Phone || _navigator.Peek() is EditNameLocationPageModel)
            {
                await _navigator.PopAsync(true);
            }
        }

        /// <summary>
        /// The command parameter is expected to be a Location; assigning it marks the location as
        /// changed if it differs.
        /// </summary>
        private void PerformSelectLocation(object parameter) => Location = (Location)parameter;

        /// <summary>
        /// Deletion runs only from this alert's button, so the user confirms first.
        /// </summary>
        private void PerformTriggerDeleteAlert() =>
            ShowAlert(new CommandAlertViewModel("durables details", "delete unit")
            {
                ButtonCommand = Delete,
                ButtonText = ReplicatedContentService.GetString("Alert_Button_RemoveUnit"),
                CanClose = true,
                Heading = ReplicatedContentService.GetString("Alert_Title_RemoveUnit"),
                Message = ReplicatedContentService.GetString("Alert_Message_RemoveUnit"),
                IsDestructive = true
            });

        private async Task PerformDelete(object parameter, CancellationToken cancellationToken)
        {
            IsPerformingUnPair = true;
            HideAlert();
            // The local record goes first, so the unit is gone locally even if the cloud steps
            // below fail.
            _storedThingsService.DeleteUnit(_atmoUnit.StoredUnit);

            if (!string.IsNullOrEmpty(_atmoUnit.StoredUnit.CloudId))
            {
                // Cloud cleanup is best-effort: any exception, including cancellation, is
                // swallowed. If unsubscribing throws, the unpair call is skipped.
                try
                {
                    await _unitListService.UnsubscribeCloudUnitFromNotifications(_atmoUnit, cancellationToken);
                    await _cloudThingsService.UnpairAsync(_atmoUnit.StoredUnit.CloudId);
                }
                catch (Exception)
                {
                }
            }

            if (_atmoUnit.GetConnected<IConnectedAtmoUnit>() is IConnectedAtmoUnit connectedUnit)
            {
                // Child lock is turned off while the unit is still reachable, before the app
                // forgets it.
                if (connectedUnit.ChildLockEnabled)
                {
                    await connectedUnit.ToggleChildLockAsync(cancellationToken);
                }

                // Detaching the handler keeps the disconnect below from triggering this page's
                // disconnect handling.
                connectedUnit.Disconnected -= ConnectedUnit_Disconnected;
            }

            if (_atmoUnit.GetBleConnected<IBleConnectedAtmoUnit>() is IBleConnectedAtmoUnit bleConnectedUnit)
            {
                await bleConnectedUnit.DisconnectAsync();
            }

            // Stored Bluetooth security data for this serial number is cleared, so a later pairing
            // starts fresh.
            _bleSecurityService.ClearPersistedData(_atmoUnit.SerialNumber);

            await _unitListService.RefreshAsync();

            await _navigator.PopToRootAsync(true);
        }

        public override void OnDisappearing(object sender, EventArgs e)
        {
            base.OnDisappearing(sender, e);
            // On tablets the page can disappear without being popped, so unsaved edits are
            // discarded by reloading the unit's values and clearing the flags.
            if (Device.Idiom == TargetIdiom.Tablet)
            {
                Name = _atmoUnit.Name;
                Location = _atmoUnit.Location;
                IsNameChanged = IsLocationChanged = false;
            }
        }

        private async Task UpdateInformationAsync()
        {
            // The cloud is updated before local storage, so a rethrown cloud error leaves the
            // local record unchanged.
            if (_atmoUnit.StoredUnit.CloudId != null)
            {
                var metadata = new Dictionary<string, object>
                {
                    { "name", Name },
                    { "location", Location.ToString() }
                };

                try
                {
                    await _cloudThingsService.UpdateMetadataAsync(_atmoUnit.StoredUnit.CloudId, metadata);
                }
                catch (ApiGatewayException ex)
                {
                    // Forbidden or BadRequest clears the cloud id and continues the local save.
                    // SaveOrUpdate below stores the cleared id, so later saves and deletes skip
                    // the cloud.
                    if (ex.HttpStatusCode == HttpStatusCode.Forbidden || ex.HttpStatusCode == HttpStatusCode.BadRequest)
                    {
                        _atmoUnit.StoredUnit.CloudId = null;
                    }
                    else
                    {
                        // Any other API error reaches Save_HandleException, which reverts the
                        // fields.
                        throw;
                    }
                }
            }

            _atmoUnit.StoredUnit.Name = Name;
            _atmoUnit.StoredUnit.Location = Location;

            _storedThingsService.SaveOrUpdate(_atmoUnit.StoredUnit);
            await _savedLocationInfoService.Refresh();

            // The flags are recorded before they are reset below.
            _analyticsService.TrackEvent("update_unit_info", new Dictionary<string, object>
            {
                { "event_category", "edit name location" },
                { "event_name", "update" },
                { "isNameChanged", IsNameChanged },
                { "isLocationChanged", IsLocationChanged }
            });

            // Clearing both flags disables Save until the next edit.
            IsNameChanged = IsLocationChanged = false;
        }

        public void TextChanged(object sender, TextChangedEventArgs args)
        {
            var entry = sender as Entry;
            if (entry != null)
            {
                // Example: "Bedroom" has 7 characters, giving 14 - 7 = 7 left.
                NameLengthLeft = NAME_CHARACTER_LIMIT - entry.Text.Length;
                // The float cast avoids integer division: 7 / 14f = 0.5, so the fraction is 0.5.
                // Text longer than 14 gives negative values.
                NameLengthLeftPercentage = 1 - entry.Text.Length / (float)NAME_CHARACTER_LIMIT;
            }
        }

        private bool Save_HandleException(Exception ex)
        {
            // Reverts to the unit's current name and location and clears the flags, so Save stays
            // disabled until the user edits again.
            Name = _atmoUnit.Name;
            Location = _atmoUnit.Location;
            IsNameChanged = IsLocationChanged = false;

            ShowAlert(new CommandAlertViewModel("durables details", "error updating")
            {
                ButtonCommand = new Command(HideAlert),
                ButtonText = ReplicatedContentService.GetString("Alert_Button_ApiGatewayException"),
                CanClose = true,
                Heading = ReplicatedContentService.GetString("Alert_Title_ApiGatewayException"),
                Message = ReplicatedContentService.GetString("Alert_Message_ApiGatewayException")
            });

            // Returns true for every exception.
            return true;
        }

        private bool Delete_HandleException(Exception ex)
        {
            // Only an alert is shown here; IsPerformingUnPair is not reset, and any steps already
            // done, such as the local delete, remain.
            ShowAlert(new CommandAlertViewModel("durables details", "error deleting")
            {
                ButtonCommand = new Command(HideAlert),
                ButtonText = ReplicatedContentService.GetString("Alert_Button_ApiGatewayException"),
                CanClose = true,
                Heading = ReplicatedContentService.GetString("Alert_Title_ApiGatewayException"),
                Message = ReplicatedContentService.GetString("Alert_Message_ApiGatewayException")
            });

            return true;
        }
    }
}
