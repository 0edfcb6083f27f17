/*
 * Lets the user pick a country before the agreement step. At construction it builds a sorted
 * option list from the supported countries, keeping only those with a localised name.
 * SetDefaultOption then preselects an option from the stored preference or, failing that, the
 * device country. Next stores the chosen language and country as the culture preference, records
 * the country for analytics and pushes the agreement page, passing on the IsLogIn flag that the
 * launch screen set. Back pops the page.
 */
using Elmedex.Atmo.PageModels.Global;
using Elmedex.ConEx.Domain.Models.Culture;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Elmedex.Atmo.PageModels.Startup
{
    public class RegionSelectPageModel : AtmoPageModel
    {
        public override string AnalyticsSection { get { return "region select";} }
        public override string AnalyticsDetail { get { return "region select screen"; } }

        public IList<CultureListOption> Options { get; private set; }

        CultureListOption _selectedOption;
        public CultureListOption SelectedOption
        {
            get
            {
                return _selectedOption;
            }
            set
            {
                SetProperty(ref _selectedOption, value);
            }
        }

        /// <summary>
        /// Written by the caller before this page is pushed; it is read only when Next runs, to
        /// choose the agreement page's flow.
        /// </summary>
        public bool IsLogIn { get; set; }



        public IAsyncCommand Back { get; private set; }
        public IAsyncCommand Next { get; private set; }

        private readonly ICultureService _cultureService;
        private readonly ISupportedCultureService _supportedCultureService;
        IReplicatedContentService _replicatedContentService;
        public RegionSelectPageModel(
            INavigator navigator,
            IAlertService alertService,
            IAnalyticsService analyticsService,
            IReplicatedContentService replicatedContentService,
            ICultureService cultureService,
            ISupportedCultureService supportedCultureService,
            IAsyncCommandFactory commandFactory
            ) : base(navigator, alertService, analyticsService, replicatedContentService)
        {
            _cultureService = cultureService;
            _replicatedContentService = replicatedContentService;
            _supportedCultureService = supportedCultureService;

            Back = commandFactory.Invoke(Perform_Back);
            Next = commandFactory.Invoke(Perform_Next);


            // Options are built once here, so the list reflects the supported countries and
            // language preference at construction time.
            PopulateOptions();

        }

        private void PopulateOptions()
        {
            List<string> countries = _supportedCultureService.GetSupportedCountries();
            List<CultureListOption> options = new List<CultureListOption>();

            foreach (var country in countries)
            {

                // The name lookup uses a lower-cased key (for "US" the key ends in "_us"), while
                // Id below keeps the original case. Countries with missing or empty text are left
                // out of the list.
                var name = _replicatedContentService.GetString("ListOption_Title_Country_" + country.ToLower());
                if (string.IsNullOrEmpty(name))
                {
                    continue;
                }
                options.Add(
                    new CultureListOption()
                    {
                        Name = name,
                        IsCurrentSelection = (_cultureService.GetCountryPreference() == country),
                        DividerColor = AtmoColor.Gray3,
                        BackgroundColor = AtmoColor.White,
                        NameTextColor = AtmoColor.Black,
                        Id = "ListOption_Title_Country_" + country,
                        CountryCode = country,
                        LanguageCode = _cultureService.GetLanguagePreference()
                    }
                );
            }


            //sort then remove divider from first element
            var sortedOptions = options.OrderBy(x => x.Name);
            // Requires at least one named country, because ElementAt(0) has nothing to return
            // otherwise. The first option by name gets the default divider colour; every other
            // option keeps Gray3.
            sortedOptions.ElementAt(0).DividerColor = default(Xamarin.Forms.Color);
            Options = sortedOptions.ToList();
        }

        public void SetDefaultOption()
        {
            // Compares case-insensitively, trying the stored preference first and then the device
            // country. If neither matches an option, SelectedOption becomes null and Next does
            // nothing until the user picks one.
            SelectedOption = Options.FirstOrDefault(x => x.CountryCode.ToUpperInvariant() == _cultureService.GetCountryPreference().ToUpperInvariant())
                ?? Options.FirstOrDefault(x => x.CountryCode.ToUpperInvariant() == _cultureService.GetDeviceCountry().ToUpperInvariant());
        }

        void SaveRegion()
        {            
            _cultureService.SetCulturePreference(new Locale(SelectedOption.LanguageCode, SelectedOption.CountryCode));
            // The analytics value is read back from the culture service after saving, rather than
            // taken from the option.
            _analyticsService.AddPersistentDataSources(new Dictionary<string, object> { { "site_country", _cultureService.GetCountryPreference() } });
        }

        async Task Perform_Back(object parameter, CancellationToken cancellationToken)
        {
            await _navigator.PopAsync();
            
        }



        async Task Perform_Next(object parameter, CancellationToken cancellationToken)
        {
            if (SelectedOption == null)
            {
                return;
            }
            SaveRegion();
            await Task.Delay(100);
            if (IsLogIn) {
                // Both branches push the same page and differ only in the IsLogIn value handed to
                // it.
                await _navigator.PushAsync<AgreementPageModel>((pageModel) => pageModel.IsLogIn = true);
            }
            else
            {
                await _navigator.PushAsync<AgreementPageModel>((pageModel) => pageModel.IsLogIn = false);
           }

        }
    }
}
