/*
 * Backs a country picker. At construction it builds one option for each supported country that has
 * a localized title, marks the current country as selected, sorts by title and exposes the result
 * as Options. Setting SelectedOption clears every option's selection flag, flags the new one and
 * sets HasSelectionBeenMade. Save writes a locale made of the chosen country and the previous
 * preference's language to the culture service, reports the stored country code to analytics as
 * persistent data, and then pops the page.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Elmedex.ConEx.Domain.Models.Culture;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;
using Xamarin.Forms;

namespace Elmedex.Atmo.PageModels.Global
{
    public class CountryPageModel : AtmoPageModel
    {
        private readonly ICultureService _cultureService;
        private readonly ISupportedCultureService _supportedCultureService;
        private CultureListOption _selectedOption;
        private bool _hasSelectionBeenMade;

        public override string AnalyticsSection => "settings";

        public override string AnalyticsDetail => "country";

        public IAsyncCommand Save { get; private set; }

        public IEnumerable<CultureListOption> Options { get; private set; }

        private ICommand SelectLanguageCommand { get; set; }

        /// <summary>
        /// The setter raises no change notification for SelectedOption itself. It only moves the
        /// IsCurrentSelection flag among the options and sets HasSelectionBeenMade, and it needs
        /// Options to be built and a non-null value.
        /// </summary>
        public CultureListOption SelectedOption
        {
            get => _selectedOption;
            set
            {
                _selectedOption = value;
                foreach (var option in Options)
                {
                    option.IsCurrentSelection = false;
                }
                _selectedOption.IsCurrentSelection = true;
                HasSelectionBeenMade = true;
            }
        }

        public bool HasSelectionBeenMade
        {
            get => _hasSelectionBeenMade;
            set => SetProperty(ref _hasSelectionBeenMade, value);
        }

        public CountryPageModel(
            INavigator navigator,
            IAlertService alertService,
            IAnalyticsService analyticsService,
            IReplicatedContentService replicatedContentService,
            IAsyncCommandFactory createCommand,
            ISupportedCultureService supportedCultureService,
            ICultureService cultureService) :
            base(navigator, alertService, analyticsService, replicatedContentService)
        {
            _supportedCultureService = supportedCultureService;
            _cultureService = cultureService;
            Initialize();
            Save = createCommand(PerformSave);
        }

        private void PersistSelectionOption()
        {
            // In effect only the country changes: every option's LanguageCode was copied from the
            // preference read at construction.
            _cultureService.SetCulturePreference(new Locale(SelectedOption.LanguageCode, SelectedOption.CountryCode));
            // The preference is read back after saving, so analytics receives the country code
            // that the culture service actually stored.
            CulturePreference updatedCulturePreference = _cultureService.GetCulturePreference();

            // update 'site_country' in analytics temporary persisted data
            _analyticsService.AddPersistentDataSources(new Dictionary<string, object> {
                { "site_country", updatedCulturePreference.Locale.CountryCode },
            });
        }

        private void Initialize()
        {
            CulturePreference previousCulturePreference = _cultureService.GetCulturePreference();
            List<CultureListOption> items = new List<CultureListOption>();

            foreach (string supportedCountry in _supportedCultureService.GetSupportedCountries())
            {
                // The lookup key uses the lower-cased code, so "US" looks up
                // "ListOption_Title_Country_us", while Id below keeps the original casing.
                // Countries with no title are skipped.
                string countryTitle = ReplicatedContentService.GetString(string.Format("ListOption_Title_Country_{0}", supportedCountry.ToLower()));

                if (string.IsNullOrEmpty(countryTitle))
                {
                    continue;
                }

                // China is listed only when the current preference is already CN, so other users
                // never see it.
                if (previousCulturePreference.Locale.CountryCode != "CN" && supportedCountry.ToUpperInvariant() == "CN")
                {
                    continue;
                }

                items.Add(new CultureListOption
                {
                    Name = countryTitle,
                    IsCurrentSelection = previousCulturePreference.Locale.CountryCode == supportedCountry,
                    DividerColor = AtmoColor.Gray3,
                    BackgroundColor = AtmoColor.White,
                    NameTextColor = AtmoColor.Black,
                    Id = string.Format("ListOption_Title_Country_{0}", supportedCountry),
                    CountryCode = supportedCountry,
                    LanguageCode = previousCulturePreference.Locale.LanguageCode
                });
            }

            // OrderBy is deferred, so Options is re-sorted each time it is enumerated. It yields
            // the same option objects each time, so the divider change on the first item and the
            // selection flags persist.
            var sortedItems = items.OrderBy(x => x.Name);
            sortedItems.ElementAt(0).DividerColor = default(Color);
            Options = sortedItems;
        }

        private async Task PerformSave(object parameter, System.Threading.CancellationToken cancellationToken)
        {
            PersistSelectionOption();
            await _navigator.PopAsync();
        }
    }
}
