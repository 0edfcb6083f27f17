/*
 * Backs a dialog for naming a location and marking it as a favorite. The constructor seeds
 * Placeholder and Nickname either from an already saved location or from the first comma-separated
 * part of the place name. The Nickname setter keeps the Save command's enabled state in step with
 * the text. Perform_Save either updates the saved record in place or finds or creates one by
 * coordinates, persists it, hands the resulting SavedLocationViewModel to the OnFavoriteAdded
 * callback and then closes. Cancel only closes, and ClearNickname empties the nickname, which
 * disables Save.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Models.AirQuality.Outdoor;
using Elmedex.Atmo.Internationalization;
using Elmedex.Atmo.Services.Persistence;
using Elmedex.Atmo.ViewModels.OutdoorAirQuality;
using Elmedex.Atmo.ViewModels.OutdoorAirQuality.Location;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Commands;

namespace Elmedex.Atmo.ViewModels.Alerts
{
    public class AddOrEditFavoriteLocationAlertViewModel : BaseAlertViewModel
    {
        private readonly ISavedLocationInfoService _savedLocationInfoService;
        private readonly Func<SavedLocationInfo, SavedLocationViewModel> _createSavedLocationViewModel;
        private readonly AirQualityLocationViewModel _locationToSave;
        /// <summary>
        /// Callback run once per successful save with the view model of the stored favorite, before
        /// the dialog closes.
        /// </summary>
        private readonly OnFavoriteAdded _onFavoriteAdded;

        public delegate void OnFavoriteAdded(SavedLocationViewModel favoriteLocation);

        private string _placeholder;
        public string Placeholder
        {
            get => _placeholder;
            set => SetProperty(ref _placeholder, value);
        }

        private string _name;
        public string Nickname
        {
            get => _name;
            set
            {
                // Save is re-queried only when SetProperty reports a change, so the button's
                // enabled state follows the text as it is typed.
                if (SetProperty(ref _name, value))
                {
                    Save.ChangeCanExecute();
                }
            }
        }

        public bool IsFavorite { get; set; }

        public IAsyncCommand Save { get; private set; }
        public IAsyncCommand ClearNickname { get; private set; }
        public IAsyncCommand Cancel { get; private set; }

        public AddOrEditFavoriteLocationAlertViewModel(IAsyncCommandFactory createCommand,
            ISavedLocationInfoService savedLocationInfoService,
            Func<SavedLocationInfo, SavedLocationViewModel> createSavedLocationModel,
            AirQualityLocationViewModel locationOaqViewModel,
            OnFavoriteAdded onFavoriteAdded)
        {
            _savedLocationInfoService = savedLocationInfoService;
            _createSavedLocationViewModel = createSavedLocationModel;
            _locationToSave = locationOaqViewModel;
            _onFavoriteAdded = onFavoriteAdded;
            // Save is enabled only for a non-blank nickname: "Home" enables it, while "" or "   "
            // disable it. These commands must be created before Nickname is assigned below,
            // because the Nickname setter calls Save.ChangeCanExecute.
            Save = createCommand(Perform_Save, () => !string.IsNullOrWhiteSpace(Nickname));
            ClearNickname = createCommand(Perform_ClearNickname);
            Cancel = createCommand(Perform_Cancel);
            if (_locationToSave is SavedLocationViewModel savedLocationViewModel)
            {
                IsFavorite = savedLocationViewModel.SavedLocationInfo.IsFavorite;
                // Keeps the text before the first comma: "Portland, OR" gives "Portland", a name
                // without commas stays whole, and a null name leaves Placeholder null.
                Placeholder = savedLocationViewModel.SavedLocationInfo.PlaceHolderName?.Split(',')[0];
                Nickname = savedLocationViewModel.SavedLocationInfo.Nickname;
            }
            else
            {
                IsFavorite = false;
                // Both null checks let a null view model or place name yield a null placeholder.
                // The nickname starts equal to the short name, so Save is usable at once when a
                // name exists.
                var placeholderName = locationOaqViewModel?.PlaceName?.Split(',')[0];
                Placeholder = placeholderName;
                Nickname = placeholderName;
            }
        }

        private async Task Perform_Cancel(object parameter, CancellationToken cancellationToken)
        {
            Close();
        }

        private async Task Perform_ClearNickname(object parameter, CancellationToken cancellationToken)
        {
            Nickname = string.Empty;
        }

        private async Task Perform_Save(object parameter, CancellationToken cancellationToken)
        {
            switch (_locationToSave)
            {
                // An existing saved location is edited in place, so the caller's SavedLocationInfo
                // object carries the new nickname and favorite flag.
                case SavedLocationViewModel savedLocationViewModel:
                    savedLocationViewModel.SavedLocationInfo.Nickname = Nickname;
                    savedLocationViewModel.SavedLocationInfo.IsFavorite = true;
                    await _savedLocationInfoService.SaveOrUpdate(savedLocationViewModel.SavedLocationInfo);
                    _onFavoriteAdded(savedLocationViewModel);
                    break;
                default:
                    // Looking the record up by coordinates lets a location that is already stored
                    // reuse its record instead of starting from a blank SavedLocationInfo.
                    var existingSavedLocationInfo = await _savedLocationInfoService.GetSavedLocation(_locationToSave.Latitude, _locationToSave.Longitude);
                    var savedLocationInfo = existingSavedLocationInfo ?? new SavedLocationInfo();
                    savedLocationInfo.Latitude = _locationToSave.Latitude;
                    savedLocationInfo.Longitude = _locationToSave.Longitude;
                    // Stores the full place name. The cut at the first comma is applied only when
                    // the dialog is next opened for this saved location.
                    savedLocationInfo.PlaceHolderName = _locationToSave.PlaceName;
                    savedLocationInfo.Nickname = Nickname;
                    savedLocationInfo.IsFavorite = true;
                    savedLocationInfo.LastViewedDate = DateTime.UtcNow;

                    await _savedLocationInfoService.SaveOrUpdate(savedLocationInfo);

                    var newSavedLocationViewModel = _createSavedLocationViewModel(savedLocationInfo);

                    if (_locationToSave.AirQualityForecast != null)
                    {
                        // Copies into a new list so that later changes to either list do not
                        // affect the other.
                        newSavedLocationViewModel.AirQualityForecast = new System.Collections.Generic.List<OutdoorAirQualityConditions>(_locationToSave.AirQualityForecast);
                    }

                    _onFavoriteAdded(newSavedLocationViewModel);
                    break;
            }

            // Reached only when the save succeeded. If SaveOrUpdate throws, the dialog stays open
            // and the callback is not called.
            Close();
        }
    }
}
