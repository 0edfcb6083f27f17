using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.ConEx.Domain.Models.Culture;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.Atmo.PageModels.Global
{
    /// <summary>
    /// Language page model.
    /// </summary>
    public class LanguagePageModel : AtmoPageModel
    {
        private readonly ISupportedCultureService _supportedCultureService;
        private readonly ICultureService _cultureService;
        private readonly IAtmoUnitListService _atmoUnitListService;

        /// <summary>
        /// The selected option.
        /// </summary>
        private CultureListOption _selectedOption;

        /// <summary>
        /// A bool value indicating whether a selection has been made.
        /// </summary>
        private bool _hasSelectionBeenMade;

        /// <summary>
        /// Gets the analytics section.
        /// </summary>
        public override string AnalyticsSection => "settings";

        /// <summary>
        /// Gets the analytics detail.
        /// </summary>
        public override string AnalyticsDetail => "language";

        /// <summary>
        /// Gets the save command.
        /// </summary>
        public IAsyncCommand Save { get; private set; }

        /// <summary>
        /// Gets the language options.
        /// </summary>
        /// <value>The options.</value>
        public IEnumerable<CultureListOption> Options { get; private set; }

        /// <summary>
        /// Gets or sets the select language command.
        /// </summary>
        /// <value>The select language command.</value>
        private ICommand SelectLanguageCommand { get; set; }

        /// <summary>
        /// Gets or sets the currently selected option.
        /// </summary>
        /// <value>The selected option.</value>
        public CultureListOption SelectedOption
        {
            get
            {
                return this._selectedOption;
            }

            set
            {
                if (this.SetProperty(ref this._selectedOption, value))
                {
                    foreach (var option in this.Options)
                    {
                        option.IsCurrentSelection = false;
                    }

                    this._selectedOption.IsCurrentSelection = true;
                    this.HasSelectionBeenMade = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether a selection has been made.
        /// </summary>
        /// <value>The <see cref="bool"/> indicating whether a selection has been made.</value>
        public bool HasSelectionBeenMade
        {
            get
            {
                return this._hasSelectionBeenMade;
            }

            set
            {
                this.SetProperty(ref this._hasSelectionBeenMade, value);
            }
        }

        /// <summary>
        /// Initializes a new instance of the LanguagePageModel class.
        /// </summary>
        /// <param name="navigator">Navigator.</param>
        /// <param name="alertService">Alert service.</param>
        /// <param name="analyticsService">Analytics service.</param>
        /// <param name="replicatedContentService">Replicated content service.</param>
        /// <param name="createCommand">The command factory instance.</param>
        /// <param name="supportedCultureService">The culture service.</param>
        /// <param name="cultureService">The culture service.</param>
        /// <param name="atmoUnitListService">The unit list service.</param>
        public LanguagePageModel(
            INavigator navigator,
            IAlertService alertService,
            IAnalyticsService analyticsService,
            IReplicatedContentService replicatedContentService,
            IAsyncCommandFactory createCommand,
            ISupportedCultureService supportedCultureService,
            ICultureService cultureService,
            IAtmoUnitListService atmoUnitListService)
            : base(navigator, alertService, analyticsService, replicatedContentService)
        {
            this._supportedCultureService = supportedCultureService;
            this._cultureService = cultureService;
            this._atmoUnitListService = atmoUnitListService;
            this.Initialize();

            this.Save = createCommand.Invoke(this.PerformSave, null);
        }

        /// <summary>
        /// Persists the selection option.
        /// </summary>
        private void PersistSelectionOption()
        {
            this._cultureService.SetCulturePreference(new Locale(this.SelectedOption.LanguageCode, this.SelectedOption.CountryCode));

            var language = this._cultureService.GetLanguagePreference();

            this._analyticsService.AddPersistentDataSources(new Dictionary<string, object>() { { "site_language", language } });
        }

        private void Initialize()
        {
            var pref = this._cultureService.GetCulturePreference();
            List<string> supportedLanguageCodes = this._supportedCultureService.GetSupportedLanguagesForCountry(pref.Locale.CountryCode);

            var localizedList = new List<CultureListOption>();

            foreach (var supportedLanguageCode in supportedLanguageCodes)
            {
                localizedList.Add(new CultureListOption
                {
                    Name = this.ReplicatedContentService.GetString(string.Format("ListOption_Title_Language_{0}", supportedLanguageCode)),
                    SubHeading = this.ReplicatedContentService.GetString(string.Format("ListOption_Label_Language_{0}", supportedLanguageCode)),
                    IsCurrentSelection = pref.Locale.LanguageCode == supportedLanguageCode,
                    Id = string.Format("ListOption_Title_Language_{0}", supportedLanguageCode),
                    LanguageCode = supportedLanguageCode,
                    CountryCode = pref.Locale.CountryCode,
                });
            }

            this.Options = localizedList.OrderBy(x => x.Name);

            var index = 0;
            foreach (var option in this.Options)
            {
                option.DividerColor = index++ > 0 ? AtmoColor.Gray3 : default(Xamarin.Forms.Color);
                option.BackgroundColor = AtmoColor.White;
                option.NameTextColor = AtmoColor.Black;
            }
        }

        private async Task PerformSave(object parameter, CancellationToken cancellationToken)
        {
            this.PersistSelectionOption();
            await this._navigator.PopAsync(true);
        }
    }
}
