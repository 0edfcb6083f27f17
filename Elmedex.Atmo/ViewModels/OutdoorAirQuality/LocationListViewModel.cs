/*
 * Backs an outdoor air quality location picker with four lists: favorites, recently viewed, units
 * and search results. Favorites, recent entries and units are rebuilt from the saved-location
 * service into view models made by injected factories, and each list can then load its air quality
 * data. Search text goes to the search completer, and the completer's result notifications fill
 * the search results. Picking a saved location or a search result calls the injected select
 * callback. Show and Hide, the tab "shown" commands and the editing toggle drive the shared flags
 * (visibility, search mode, edit permission, edit mode), and changes to those flags are handled in
 * one property-changed handler.
 */
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.AirQuality.Outdoor;
using Elmedex.Atmo.Services.Persistence;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.Atmo.ViewModels.OutdoorAirQuality.Location;
using Elmedex.ConEx.Domain.Models.Geo;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Geo;
using Elmedex.ConEx.Services.Persistence;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Elmedex.Atmo.ViewModels.OutdoorAirQuality
{
    public class LocationListViewModel : BaseViewModel
    {
        /// <summary>
        /// Caps how many recently viewed entries RefreshRecent takes from the service, not counting
        /// the current location it always puts first.
        /// </summary>
        private const int MaxRecentlyViewedLocations = 5;
        /// <summary>
        /// Age limit in days for recently viewed entries, measured back from DateTime.Now when the
        /// list is rebuilt.
        /// </summary>
        private const int RecentlyViewedDays = 14;
        /// <summary>
        /// Used as the analytics page name, and joined with AnalyticsDetail as "outdoor air
        /// quality: location list" to make the tracked view title.
        /// </summary>
        internal const string AnalyticsSection = "outdoor air quality";
        internal const string AnalyticsDetail = "location list"; 

        /// <summary>
        /// Takes factories instead of concrete view models, so each list item is made on demand
        /// from a SavedLocationInfo or a search completion. The current location view model is kept
        /// as a single shared instance and becomes the first entry of Recent.
        /// </summary>
        public LocationListViewModel(
            IAnalyticsService analyticsService,
            ILocationSearchCompleter locationSearchCompleter,
            ISavedLocationInfoService savedLocationInfoService,
            IAlertService alertService,
            IReplicatedContentService contentService,
            IAsyncCommandFactory createCommand,
            Func<LocationSearchCompletion, SearchCompletionLocationViewModel> createSearchCompletionLocation,
            Func<SavedLocationInfo, SavedLocationViewModel> createSavedLocation,
            Func<AirQualityLocationViewModel, AddOrEditFavoriteLocationAlertViewModel.OnFavoriteAdded, AddOrEditFavoriteLocationAlertViewModel> createAddFavoriteLocationAlertViewModel,
            CurrentLocationViewModel currentLocation,
            OnSelectLocation selectLocation)
        {
            _analyticsService = analyticsService;
            _locationSearchCompleter = locationSearchCompleter;
            // Subscribes before any query is set, so results for the first query reach
            // LocationSearchCompleter_PropertyChanged.
            _locationSearchCompleter.PropertyChanged += LocationSearchCompleter_PropertyChanged;
            _createSearchCompletionLocation = createSearchCompletionLocation;
            _createSavedLocation = createSavedLocation;

            _alertService = alertService;
            _contentService = contentService;
            _createAddFavoriteLocationAlertViewModel = createAddFavoriteLocationAlertViewModel;
            _savedLocationInfoService = savedLocationInfoService;
            _selectLocation = selectLocation;

            // create our list of known favorites, recently viewed, and search results
            Favorites = new ObservableCollection<AirQualityLocationViewModel>();            
            Recent = new ObservableCollection<AirQualityLocationViewModel>();
			Units = new ObservableCollection<AirQualityLocationViewModel>();
            Current = currentLocation;
            SearchResults = new ObservableCollection<LocationSearchCompletion>();

            // register our commands
            PropertyChanged += Internal_PropertyChanged;
            ShowAddFavoritePrompt = createCommand.Invoke(Perform_ShowAddFavoritePrompt);
            ShowEditFavoritePrompt = createCommand.Invoke(Perform_ShowEditFavoritePrompt);
            AddFavorite = createCommand.Invoke(Perform_AddFavorite);
            RemoveFavorite = createCommand.Invoke(Perform_RemoveFavorite);
            Delete = createCommand.Invoke(Perform_Delete);
            // The can-execute check reads CanEdit on each query. CanEdit starts false, so the
            // toggle stays disabled until Show or FavoritesShown enables it, and the CanEdit
            // branch of Internal_PropertyChanged re-raises the check.
            ToggleIsEditing = createCommand.Invoke(Perform_ToggleIsEditing, () => CanEdit);
            SaveSortOrder = createCommand.Invoke(Perform_SaveSortOrder);
            Show = createCommand.Invoke(Perform_Show);
            Hide = createCommand.Invoke(Perform_Hide);
            FavoritesShown = createCommand.Invoke(Perform_FavoritesShown);
            RecentShown = createCommand.Invoke(Perform_RecentShown);
            UnitsShown = createCommand.Invoke(Perform_UnitsShown);
        }

        public bool IsVisible
        {
            get => _isVisible;
            set => SetProperty(ref _isVisible, value);
        }
        bool _isVisible;

        public string SearchQuery
        {
            get => _searchQuery;
            set => SetProperty(ref _searchQuery, value);
        }
        string _searchQuery;

        public bool CanEdit
        {
            get => _canEdit;
            set => SetProperty(ref _canEdit, value);
        }
        bool _canEdit;

        public bool IsEditing
        {
            get => _isEditing;
            set => SetProperty(ref _isEditing, value);
        }
        bool _isEditing;

        /// <summary>
        /// Set to match IsEditing each time editing is toggled.
        /// </summary>
        public bool ForceResize
        {
            get => _forceResize;
            set => SetProperty(ref _forceResize, value);
        }
        bool _forceResize;

        public bool IsSearching
        {
            get => _isSearching;
            set => SetProperty(ref _isSearching, value);
        }
        bool _isSearching;

        public bool IsGettingSearchResults
        {
            get => _isGettingSearchResults;
            set => SetProperty(ref _isGettingSearchResults, value);
        }
        bool _isGettingSearchResults;

        public bool IsSearchFocused
        {
            get => _isSearchFocused;
            set => SetProperty(ref _isSearchFocused, value);
        }
        bool _isSearchFocused;

        public ObservableCollection<LocationSearchCompletion> SearchResults
        {
            get => _searchResults;
            set => SetProperty(ref _searchResults, value);
        }
        ObservableCollection<LocationSearchCompletion> _searchResults;

        public ObservableCollection<AirQualityLocationViewModel> Units
        {
            get => _units;
            set => SetProperty(ref _units, value);
        }
        /// <summary>
        /// Set only when the units tab is shown and the list is empty. Because nothing shown clears
        /// it, once set it makes every later showing also load data.
        /// </summary>
        bool _shouldRefreshUnits;
        ObservableCollection<AirQualityLocationViewModel> _units;

        public ObservableCollection<AirQualityLocationViewModel> Favorites
        {
            get => _favorites;
            set => SetProperty(ref _favorites, value);
        }
        /// <summary>
        /// Same latching behaviour as the units flag, but for the favorites tab.
        /// </summary>
        bool _shouldRefreshFavorites;
        ObservableCollection<AirQualityLocationViewModel> _favorites;
        
        public AirQualityLocationViewModel Current
        {
            get => _current;
            set => SetProperty(ref _current, value);
        }
        AirQualityLocationViewModel _current;

        public ObservableCollection<AirQualityLocationViewModel> Recent
        {
            get => _recent;
            set => SetProperty(ref _recent, value);
        }
        /// <summary>
        /// Same latching behaviour as the units flag, but for the recent tab.
        /// </summary>
        bool _shouldRefreshRecent;
        ObservableCollection<AirQualityLocationViewModel> _recent;

        public IAsyncCommand ShowAddFavoritePrompt { get; private set; }

        public IAsyncCommand ShowEditFavoritePrompt { get; private set; }

        public IAsyncCommand AddFavorite { get; private set; }

        public IAsyncCommand RemoveFavorite { get; private set; }

        public IAsyncCommand Delete { get; private set; }

        public IAsyncCommand ToggleIsEditing { get; private set; }

        public IAsyncCommand SaveSortOrder { get; private set; }

        public LocationSearchCompletion SelectedSearchResult
        {
            get => _selectedSearchResult;
            set => SetProperty(ref _selectedSearchResult, value);
        }
        LocationSearchCompletion _selectedSearchResult;

        public AirQualityLocationViewModel SelectedLocation
        {
            get => _selectedLocation;
            set => SetProperty(ref _selectedLocation, value);
        }
        AirQualityLocationViewModel _selectedLocation;

        public IAsyncCommand Show { get; private set; }

        public IAsyncCommand Hide { get; private set; }

        public IAsyncCommand FavoritesShown { get; private set; }
        
        public IAsyncCommand RecentShown { get; private set; }

        public IAsyncCommand UnitsShown { get; private set; }

        /// <summary>
        /// Only a SavedLocationViewModel has its sort order updated in the service. For any other
        /// location view model the favorites list is just rebuilt. The rebuild skips the air
        /// quality fetch.
        /// </summary>
        async Task Perform_AddFavorite(object parameter, CancellationToken cancellationToken)
        {
            var item = parameter as AirQualityLocationViewModel;

            if (item == null)
            {
                return;
            }
            
            if (item is SavedLocationViewModel savedLocation)
            {
                await _savedLocationInfoService.UpdateSortOrder(savedLocation.SavedLocationInfo);
            }

            await RefreshFavorites(cancellationToken, false);
        }

        /// <summary>
        /// Unlike the add prompt, editing skips the favorite-count limit check because the location
        /// is already counted.
        /// </summary>
        async Task Perform_ShowEditFavoritePrompt(object parameter, CancellationToken cancellationToken)
        {
            var item = parameter as AirQualityLocationViewModel;

            if (item == null)
            {
                return;
            }

            ShowAddEditFavoritePrompt(item, parameter, cancellationToken);
        }

        async Task Perform_ShowAddFavoritePrompt(object parameter, CancellationToken cancellationToken)
        {
            var locationOaqViewModel = parameter as AirQualityLocationViewModel;

            if (locationOaqViewModel == null)
            {
                return;
            }

            // Refreshes the service first so the count below reflects stored favorites rather than
            // a stale cache.
            await _savedLocationInfoService.Refresh();
            // With ten or more stored favorites, a localized limit alert is shown and no prompt
            // opens. At nine, the prompt still opens.
            if (_savedLocationInfoService.Favorites.Count >= 10)
            {
                var title = _contentService.GetString("OAQ_Alert_Title_Favorite_Limit_Exceeded");
                var message = _contentService.GetString("OAQ_Alert_Body_Favorite_Limit_Exceeded");
                var cancel = _contentService.GetString("OAQ_Alert_Button_Favorite_Limit_Exceeded");

                _alertService.DisplayAlert(title, message, cancel);
                return;
            }

            ShowAddEditFavoritePrompt(locationOaqViewModel, parameter, cancellationToken);
        }

        /// <summary>
        /// Builds the add-or-edit alert view model with a callback that rebuilds both Recent and
        /// Favorites with data loading. A saved favorite can leave the recent list and enter the
        /// favorites list, so both need rebuilding.
        /// </summary>
        private void ShowAddEditFavoritePrompt(AirQualityLocationViewModel locationOaqViewModel, object parameter, CancellationToken cancellationToken)
        {
            var alert = _createAddFavoriteLocationAlertViewModel(locationOaqViewModel, newLocation => 
            {
                RefreshRecent(cancellationToken, true);
                RefreshFavorites(cancellationToken, true);
            });

            _alertService.DisplayAlert(alert);
        }

        /// <summary>
        /// Only SavedLocationViewModel parameters are handled, and unit entries are left unchanged.
        /// Other items are un-favorited, retyped as recently viewed, persisted, and then the
        /// favorites list is rebuilt without refetching data.
        /// </summary>
        async Task Perform_RemoveFavorite(object parameter, CancellationToken cancellationToken)
        {
            var item = parameter as SavedLocationViewModel;

            if (item == null)
            {
                return;
            }

            if (item.LocationType == LocationType.Unit)
            {
                return;
            }
            
            item.SavedLocationInfo.IsFavorite = false;
            item.LocationType = LocationType.RecentlyViewed;
            await _savedLocationInfoService.SaveOrUpdate(item.SavedLocationInfo);
            await RefreshFavorites(cancellationToken, false);
        }

        /// <summary>
        /// Deletes the stored record only for saved locations, then rebuilds favorites from the
        /// service. Other location types are passed straight through to the rebuild.
        /// </summary>
        async Task Perform_Delete(object parameter, CancellationToken cancellationToken)
        {
            var item = parameter as AirQualityLocationViewModel;

            if (item == null)
            {
                return;
            }
            
            if (item is SavedLocationViewModel saveLocationViewModel)
            {
                await _savedLocationInfoService.Remove(saveLocationViewModel.SavedLocationInfo);
            }

            await RefreshFavorites(cancellationToken, false);
        }

        async Task Perform_ToggleIsEditing(object parameter, CancellationToken cancellationToken)
        {
            // Editing cannot toggle while the search box has focus.
            if (IsSearchFocused)
            {
                return;
            }

            IsEditing = !IsEditing;
            ForceResize = IsEditing;

            // On leaving edit mode, the current on-screen Favorites order is written back as
            // ListIndex. Only saved items get a number, and skipped items do not use one. For
            // example, [saved A, other X, saved B] gives A=0 and B=1.
            if (!IsEditing)
            {
                var index = 0;
                foreach (var item in Favorites)
                {
                    if (item is SavedLocationViewModel saveLocation)
                    {
                        saveLocation.SavedLocationInfo.ListIndex = index++;
                        await _savedLocationInfoService.SaveOrUpdate(saveLocation.SavedLocationInfo);
                    }
                }

                await RefreshFavorites(cancellationToken, false);
            }
        }

        /// <summary>
        /// Renumbers the service's Favorites from 0 in the order the service holds them and
        /// persists each one. The on-screen list is not consulted.
        /// </summary>
        async Task Perform_SaveSortOrder(object parameter, CancellationToken cancellationToken)
        {
            var index = 0;
            foreach (var item in _savedLocationInfoService.Favorites)
            {
                item.ListIndex = index++;
                await _savedLocationInfoService.SaveOrUpdate(item);
            }
        }

        async Task Perform_Show(object parameter, CancellationToken cancellationToken)
        {
            // The parameter's text is parsed as a bool, so null becomes "false". "True" in any
            // letter case turns search mode on, and unparsable text leaves it false.
            bool.TryParse(parameter?.ToString() ?? "false", out var searchMode);
            IsSearching = searchMode;
            IsVisible = true;
            CanEdit = true;
            _analyticsService.LogPerformanceMetric("Favorites viewed", string.Empty, 0);

            // Both lists are rebuilt and their air quality data loaded on every show. Favorites
            // are refreshed first.
            await RefreshFavorites(cancellationToken, true);
            await RefreshRecent(cancellationToken, true);
        }

        /// <summary>
        /// Leaves IsEditing and SearchQuery to the IsVisible branch of Internal_PropertyChanged,
        /// which clears them when visibility turns false.
        /// </summary>
        async Task Perform_Hide(object parameter, CancellationToken cancellationToken)
        {
            IsVisible = false;
            IsSearching = false;
            CanEdit = false;
        }

        async Task Perform_FavoritesShown(object parameter, CancellationToken cancellationToken)
        {
            _analyticsService.LogPerformanceMetric("Favorites viewed", string.Empty, 0);
            CanEdit = true;
            // An empty list forces a data load. Otherwise the latched flag decides whether to
            // refetch or just rebuild.
            _shouldRefreshFavorites |= !Favorites.Any();
            await RefreshFavorites(cancellationToken, _shouldRefreshFavorites);
        }

        async Task Perform_RecentShown(object parameter, CancellationToken cancellationToken)
        {
            _analyticsService.LogPerformanceMetric("Recently viewed favorites viewed", string.Empty, 0);
            // Recent cannot be edited, so any edit mode carried over from the favorites tab is
            // ended.
            CanEdit = false;
            IsEditing = false;
            _shouldRefreshRecent |= !Recent.Any();
            await RefreshRecent(cancellationToken, _shouldRefreshRecent);
        }

        async Task Perform_UnitsShown(object parameter, CancellationToken cancellationToken)
        {
            _analyticsService.LogPerformanceMetric("Units in favorites viewed", string.Empty, 0);
            CanEdit = false;
            IsEditing = false;
            _shouldRefreshUnits |= !Units.Any();
            await RefreshUnits(cancellationToken, _shouldRefreshUnits);
        }

        /// <summary>
        /// Orders favorites by ListIndex and maps each one through the saved-location factory. The
        /// Select runs lazily, so view models are created while the cleared collection is refilled.
        /// With grabOAQData false, only the list items are rebuilt.
        /// </summary>
        async Task RefreshFavorites(CancellationToken token, bool grabOAQData = true)
        {
            var favorites = _savedLocationInfoService.Favorites.OrderBy(x => x.ListIndex).Select(GetViewModel);
            Favorites.Clear();
            favorites.ForEach(f =>
            {
                Favorites.Add(f);
            });

            if (grabOAQData)
            {
                await LoadFavorites(this, token);
            }
        }

        async Task RefreshRecent(CancellationToken token, bool grabOAQData = true)
        {
            // Current is always the first entry, so Recent holds up to six items.
            var recents = new List<AirQualityLocationViewModel> { Current };
            // Keeps entries viewed within the last fourteen days that have no serial number, since
            // entries with a serial number go to Units. Take runs before the sort, so with seven
            // qualifying entries the first five in service order are kept and then ordered newest
            // first.
            recents.AddRange(_savedLocationInfoService.RecentlyViewed.Where(x => x.LastViewedDate > DateTime.Now.AddDays(-RecentlyViewedDays) && string.IsNullOrEmpty(x.AtmoSerialNumber))
                .Take(MaxRecentlyViewedLocations)
                .OrderByDescending(x => x.LastViewedDate).Select(GetViewModel).ToList());
            Recent.Clear();
            recents.ForEach(r =>
            {
                Recent.Add(r);
            });
            
            if (grabOAQData)
            {
                await LoadRecent(this, token);
            }
        }

        async Task RefreshUnits(CancellationToken token, bool grabOAQData = true)
        {
            // Units are the recently viewed entries that carry a serial number, with no age or
            // count limit, in service order.
            var units = _savedLocationInfoService.RecentlyViewed.Where(x => !string.IsNullOrEmpty(x.AtmoSerialNumber)).Select(GetViewModel);
            Units.Clear();
            units.ForEach(u =>
            {
                Units.Add(u);
            });

            if (grabOAQData)
            {
                await LoadUnits(this, token);
            }
        }

        /// <summary>
        /// Runs on a thread-pool task. Every item is marked loading first, then each Refresh
        /// command is started in list order. The loop stops at the first item found after
        /// cancellation, and items already marked keep IsLoading set.
        /// </summary>
        async Task LoadFavorites(object param, CancellationToken token)
        {
            await Task.Run(() => {
                Favorites.ForEach(l => l.IsLoading = true);
                foreach (var location in Favorites)
                {
                    if (token.IsCancellationRequested)
                    {
                        break;
                    }
                    location.Refresh.Execute(this, token);
                }
            });
        }

        /// <summary>
        /// Same loading pattern as LoadFavorites, applied to Recent, including the current location
        /// in first place.
        /// </summary>
        async Task LoadRecent(object param, CancellationToken token)
        {
            await Task.Run(() => {
                Recent.ForEach(l => l.IsLoading = true);
                foreach (var location in Recent)
                {
                    if (token.IsCancellationRequested)
                    {
                        break;
                    }
                    location.Refresh.Execute(this, token);
                }
            });
        }
        
        /// <summary>
        /// Same loading pattern as LoadFavorites, applied to Units.
        /// </summary>
        async Task LoadUnits(object param, CancellationToken token)
        {
            await Task.Run(() => {
                Units.ForEach(l => l.IsLoading = true);
                foreach (var location in Units)
                {
                    if (token.IsCancellationRequested)
                    {
                        break;
                    }
                    location.Refresh.Execute(this, token);
                }
            });
        }

        /// <summary>
        /// Central reaction to this view model's own property changes. Some branches set other
        /// properties, which re-enter this handler.
        /// </summary>
        void Internal_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(SearchQuery))
            {
                _locationSearchCompleter.Query = SearchQuery;
                // Blank or whitespace text clears results right away. No results notification is
                // needed to empty the list.
                if (string.IsNullOrWhiteSpace(SearchQuery))
                {
                    SearchResults.Clear();
                }

                // A search is marked pending only for non-blank text. For example, "  " leaves it
                // false and "Paris" sets it true until the completer reports results.
                IsGettingSearchResults = !string.IsNullOrEmpty(SearchQuery?.Trim())
                    ;
            }
            else if (e.PropertyName == nameof(SelectedSearchResult) && SelectedSearchResult != null)
            {
                TrackSelection(_selectedSearchResult);

                var result = _createSearchCompletionLocation(SelectedSearchResult);
                _selectLocation(result);
                // Clearing the query re-enters this handler, which resets the completer query and
                // empties the search results.
                SearchQuery = string.Empty;
            }
            else if (e.PropertyName == nameof(SelectedLocation) && SelectedLocation != null)
            {
                // In edit mode, tapping a favorite opens the edit prompt and other types do
                // nothing. Outside edit mode, any tap is tracked and passed to the select
                // callback.
                if (IsEditing)
                {
                    if (SelectedLocation.LocationType == LocationType.Favorite)
                    {
                        ShowEditFavoritePrompt.Execute(SelectedLocation);
                    }
                }
                else
                {
                    TrackSelection(_selectedLocation);
                    _selectLocation(_selectedLocation);
                }
                // Resetting to null lets the same row be chosen again. The re-raised change is
                // ignored by the null check above.
                SelectedLocation = null;
            }
            else if (e.PropertyName == nameof(IsVisible) && IsVisible)
            {
                TrackPageView();
                CanEdit &= IsVisible;
            }
            else if (e.PropertyName == nameof(IsVisible) && !IsVisible)
            {
                // Hiding discards the pending search and ends edit mode.
                SearchQuery = string.Empty;
                IsEditing = false;
            }
            else if (e.PropertyName == nameof(CanEdit))
            {
                // Keeps the editing toggle's can-execute state in step with CanEdit.
                ToggleIsEditing.ChangeCanExecute();
            }
        }

        /// <summary>
        /// Reacts only to Results changes. It copies them into SearchResults, records the search,
        /// and clears the pending flag.
        /// </summary>
        void LocationSearchCompleter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ILocationSearchCompleter.Results))
            {
                SearchResults.Clear();

                foreach (var result in _locationSearchCompleter.Results)
                {
                    SearchResults.Add(result);
                }

                TrackSearch();
                IsGettingSearchResults = false;
            }
        }

        /// <summary>
        /// Adapts the saved-location factory to the base view model type so it can be used directly
        /// in LINQ Select.
        /// </summary>
        private AirQualityLocationViewModel GetViewModel(SavedLocationInfo savedLocationInfo)
        {
            return _createSavedLocation(savedLocationInfo);
        }

        /// <summary>
        /// Records a page view event for AA analytics.
        /// </summary>
        private void TrackPageView()
        {
            // An empty list is reported as the word "zero", and any other count as its digits.
            var recentlyViewedCount = (Recent.Count == 0) ? "zero" : Recent.Count.ToString();

            _analyticsService.TrackView(AnalyticsSection + ": " + AnalyticsDetail, new Dictionary<string, object>
            {
                { "page_name", AnalyticsSection },
                { "page_category", AnalyticsDetail },
                { "recently_viewed", recentlyViewedCount },
            });
        }

        /// <summary>
        /// Records results of a search for AA analytics.
        /// </summary>
        private void TrackSearch()
        {
            // Blank queries, such as the reset after a selection, are not reported.
            if (string.IsNullOrWhiteSpace(SearchQuery))
            {
                return;
            }

            _analyticsService.TrackEvent("onsite_search", new Dictionary<string, object> {
                { "event_category", AnalyticsDetail },
                { "event_name", "search" },
                { "search_keyword", SearchQuery },
                { "search_results", SearchResults?.Count },
            });
        }

        /// <summary>
        /// Records selecting a specific location as a performance metric for the analytics service.
        /// </summary>
        /// <param name="location">The location   that has been selected.</param>
        private void TrackSelection(AirQualityLocationViewModel location)
        {
            if(location == null)
            {
                return;
            }

            // A LocationType with no case here is logged with a null detail.
            string locationType = null;
            switch (location.LocationType)
            {
                case LocationType.Current:
                    locationType = "current location";
                    break;

                case LocationType.Favorite:
                    locationType = "favorite";
                    break;

                case LocationType.RecentlyViewed:
                    locationType = "recently viewed";
                    break;

                case LocationType.Unit:
                    locationType = "unit";
                    break;
            }

            _analyticsService.LogPerformanceMetric("outdoor air quality location list selection", locationType, 0);
        }

        /// <summary>
        /// Records selecting a specific search result as a performance metric for the analytics service.
        /// </summary>
        /// <param name="searchResult">The search result   that was selected.</param>
        private void TrackSelection(LocationSearchCompletion searchResult)
        {
            _analyticsService.LogPerformanceMetric("outdoor air quality location list selection", "search result", 0);
        }

        /// <summary>
        /// A list of location view models tagged with one LocationType.
        /// </summary>
        public class LocationListGroup : List<AirQualityLocationViewModel>
        {
            public LocationType LocationType { get; private set; }

            public LocationListGroup(LocationType locationType)
                : base()
            {
                LocationType = locationType;
            }

            /// <summary>
            /// Copies the given items into the new group.
            /// </summary>
            public LocationListGroup(LocationType locationType, List<AirQualityLocationViewModel> list)
                : base(list)
            {
                LocationType = locationType;
            }
        }

        private readonly IAnalyticsService _analyticsService;
        private readonly ILocationSearchCompleter _locationSearchCompleter;
        private readonly IAlertService _alertService;
        private readonly ISavedLocationInfoService _savedLocationInfoService;
        private readonly IReplicatedContentService _contentService;

        private readonly Func<LocationSearchCompletion, SearchCompletionLocationViewModel> _createSearchCompletionLocation;
        private readonly Func<SavedLocationInfo, SavedLocationViewModel> _createSavedLocation;
        private readonly Func<AirQualityLocationViewModel, AddOrEditFavoriteLocationAlertViewModel.OnFavoriteAdded, AddOrEditFavoriteLocationAlertViewModel> _createAddFavoriteLocationAlertViewModel;

        /// <summary>
        /// Callback invoked with the chosen location, whether it came from a saved list or was
        /// built from a search completion.
        /// </summary>
        public delegate void OnSelectLocation(AirQualityLocationViewModel location);
        private readonly OnSelectLocation _selectLocation;
    }
}
