/*
 * Builds the settings menu as a list of ListOption entries and presents the page the user picks
 * from it. Which entries appear depends on country, culture, available products, unit count and
 * app update urgency. The constructor wires the commands and subscribes to the unit list.
 * SetMenuItems then rebuilds the whole list at construction, on each unit list change, on each
 * appearance and on each culture change. Picking an entry highlights it through SelectOption and
 * routes through Present: phones push the page directly, while other idioms create one
 * GlobalTabletPageModel on first use and swap its Detail after that. When that host is disposed it
 * clears the menu highlight and nulls _globalTabletPageModel, so the next presentation builds a
 * new host.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Elmedex.Atmo.PageModels.Startup;
using Elmedex.Atmo.PageModels.Unit.Details;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.Services.Content;
using Elmedex.Atmo.ViewModels;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Domain.Models.AppUpdate;
using Elmedex.ConEx.Domain.Models.Culture;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;
using Autofac;
using Xamarin.Forms;
using Urgency = Elmedex.ConEx.Domain.Models.AppUpdate.Urgency;

namespace Elmedex.Atmo.PageModels.Global
{
    /// <summary>
    /// Navigation menu page model.
    /// </summary>
    public class NavigationMenuPageModel : AtmoPageModel
    {
        private string _menuPageTitle;
        private IReplicatedContentService _replicatedContentService;
        private string _elmedexAppButtonText;
        private Boolean _hasMultipleProductsAvailable;
        private List<string> _availableProducts;
        private ListOption _learnMoreListOption;
        private ListOption _customerSupportListOption;
        private IContainer _container;
        private readonly IAtmoUnitListService _unitListService;
        private readonly IExternalNavigator _externalNavigator;
        private readonly IAsyncCommandFactory _createCommand;
        private readonly AppUpdateViewModel _appUpdateViewModel;
        private readonly ICultureService _cultureService;
        private readonly IProductAvailabilityService _productAvailabilityService;
        /// <summary>
        /// Receives this menu instance, so each host it builds is tied to this menu; Present calls
        /// it only when no host is currently held.
        /// </summary>
        private readonly Func<NavigationMenuPageModel, GlobalTabletPageModel> _globalTabletPageModelFactory;
        /// <summary>
        /// Builds the details page model for a unit; used only by the single-unit settings entry.
        /// </summary>
        private Func<IAtmoUnitViewModel, UnitDetailsPageModel> _detailsViewModelFactory;
        private readonly Func<LearnMorePageModel> _learnMorePageModelFactory;
        private readonly Func<CustomerServicePageModel> _customerServicePageModelFactory;

        /// <summary>
        /// The tablet page model hosting the presented pages.
        /// </summary>
        internal GlobalTabletPageModel _globalTabletPageModel;

        /// <summary>
        /// Indicates a page is about to present.
        /// </summary>
        public event EventHandler OnNavigationItemPresenting;

        /// <summary>
        /// Gets the analytics section.
        /// </summary>
        public override string AnalyticsSection => "settings";

        /// <summary>
        /// Gets the analytics detail.
        /// </summary>
        public override string AnalyticsDetail => "main";

        /// <summary>
        /// Gets or sets the title of the menu page.
        /// </summary>
        /// <value>The title of the menu page.</value>
        public string MenuPageTitle
        {
            get
            {
                return this._menuPageTitle;
            }

            set
            {
                this.SetProperty(ref this._menuPageTitle, value);
            }
        }

        /// <summary>
        /// Gets the menu options.
        /// </summary>
        /// <value>The menu options.</value>
        public ObservableCollection<ListOption> MenuOptions { get; private set; }

        /// <summary>
        /// Gets or sets the navigation to hub (internal ELMEDEX App).
        /// </summary>
        /// <value>The navigate to hub command.</value>
        public ICommand NavigateToHub { get; private set; }

        /// <summary>
        /// Gets or sets the elmedex app button text.
        /// </summary>
        /// <value>The elmedex app button text.</value>
        public string ElmedexAppButtonText
        {
            get
            {
                return this._elmedexAppButtonText;
            }

            set
            {
                this.SetProperty(ref this._elmedexAppButtonText, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has multiple products available.
        /// </summary>
        /// <value>The has multiple products available.</value>
        public Boolean HasMultipleProductsAvailable
        {
            get
            {
                return this._hasMultipleProductsAvailable;
            }

            set
            {
                this.SetProperty(ref this._hasMultipleProductsAvailable, value);
            }
        }

        /// <summary>
        /// Gets or sets the available products.
        /// </summary>
        /// <value>The available products.</value>
        public List<string> AvailableProducts
        {
            get
            {
                return this._availableProducts;
            }

            set
            {
                this.SetProperty(ref this._availableProducts, value);
            }
        }

        /// <summary>
        /// Gets or sets the learn more content command.
        /// Used tablet when only one product exists.
        /// </summary>
        /// <value>The learn more content command.</value>
        public IAsyncCommand LearnMoreContentCommand { get; set; }

        /// <summary>
        /// Gets or sets the customer service content command.
        /// Used tablet when only one product exists.
        /// </summary>
        /// <value>The customer service content command.</value>
        public IAsyncCommand CustomerServiceContentCommand { get; set; }

        /// <summary>
        /// Initializes a new instance of the NavigationMenuPageModel class.
        /// </summary>
        /// <param name="navigator">Navigator.</param>
        /// <param name="alertService">Alert service.</param>
        /// <param name="analyticsService">Analytics service.</param>
        /// <param name="createCommand">Create command.</param>
        /// <param name="externalNavigator">External navigator.</param>
        /// <param name="replicatedContentService">Replicated content service.</param>
        /// <param name="cultureService">Culture service.</param>
        /// <param name="appUpdateViewModel">App update view model.</param>
        /// <param name="globalTabletPageModelFactory">Global tablet page model factory.</param>
        /// <param name="unitListService">Unit list service.</param>
        /// <param name="detailsViewModelFactory">Unit details view model factory.</param>
        /// <param name="productAvailabilityService">Product availability service.</param>
        /// <param name="learnMorePageModelFactory">Learn more page model factory.</param>
        /// <param name="customerServicePageModelFactory">Customer service page model factory.</param>
        public NavigationMenuPageModel(
            INavigator navigator,
            IAlertService alertService,
            IAnalyticsService analyticsService,
            IAsyncCommandFactory createCommand,
            IExternalNavigator externalNavigator,
            IReplicatedContentService replicatedContentService,
            ICultureService cultureService,
            AppUpdateViewModel appUpdateViewModel,
            Func<NavigationMenuPageModel, GlobalTabletPageModel> globalTabletPageModelFactory,
            IAtmoUnitListService unitListService,
            Func<IAtmoUnitViewModel, UnitDetailsPageModel> detailsViewModelFactory,
            IProductAvailabilityService productAvailabilityService,
            Func<LearnMorePageModel> learnMorePageModelFactory,
            Func<CustomerServicePageModel> customerServicePageModelFactory)
            : base(navigator, alertService, analyticsService, replicatedContentService)
        {
            this._replicatedContentService = replicatedContentService;
            this._externalNavigator = externalNavigator;
            this._appUpdateViewModel = appUpdateViewModel;
            this._createCommand = createCommand;
            this._globalTabletPageModelFactory = globalTabletPageModelFactory;
            this._cultureService = cultureService;
            this._unitListService = unitListService;
            this._detailsViewModelFactory = detailsViewModelFactory;
            this._productAvailabilityService = productAvailabilityService;
            this._learnMorePageModelFactory = learnMorePageModelFactory;
            this._customerServicePageModelFactory = customerServicePageModelFactory;

            // Any add, removal or reset in the shared unit list rebuilds the menu, because both
            // the presence and the target of the unit settings entry depend on the unit count.
            this._unitListService.Units.CollectionChanged += this.Units_CollectionChanged;

            this.MenuOptions = new ObservableCollection<ListOption>();

            this.MenuPageTitle = " ";
            this.NavigateToHub = new Command(this.PerformNavigateToHub);
            this.ElmedexAppButtonText = this._replicatedContentService.GetString("Button_LaunchElmedexApp");
            // Must run before SetMenuItems: the learn more and customer service entries copy
            // HasMultipleProductsAvailable into Visible and IsExpandable at the moment they are
            // built.
            this.DetermineProductAvailability();

            // Both commands are created before SetMenuItems because each built entry copies the
            // command value current at that time into ListOptionCommand. Built in the other order,
            // those entries would hold null until the next rebuild.
            this.LearnMoreContentCommand = createCommand.Invoke(this.NavigateToLearnMoreContent, null);
            this.CustomerServiceContentCommand = createCommand.Invoke(this.NavigateToCustomerServiceContent, null);
            this.SetMenuItems();
        }

        /// <summary>
        /// Fires for every collection change, including several in a row; each one triggers a
        /// complete rebuild.
        /// </summary>
        private void Units_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            this.SetMenuItems();
        }

        /// <summary>
        /// Determines which product is available.
        /// </summary>
        private void DetermineProductAvailability()
        {
            // The country preference is lowercased before the lookup, for example "KR" becomes
            // "kr". ToList keeps the result as a list for the count and for binding.
            this.AvailableProducts = this._productAvailabilityService.GetAvailableProductsForCountry(this._cultureService.GetCountryPreference().ToLowerInvariant()).ToList();
            // Two or more products, for example two entries, make the learn more and customer
            // service entries expandable; zero or one product keeps them as direct links.
            this.HasMultipleProductsAvailable = this.AvailableProducts.Count() > 1;
        }

        /// <summary>
        /// Sets the menu items.
        /// </summary>
        private void SetMenuItems()
        {
            // Clearing first makes each call a full rebuild, so repeated calls never duplicate
            // entries. The new ListOption objects do not copy IsCurrentSelection from the old
            // ones.
            this.MenuOptions.Clear();

            var updateAvailableIconColor = string.Empty;

            // Any urgency other than the three listed leaves the string empty, and that empty
            // value is passed as ImageSource to every entry below that uses it.
            switch (this._appUpdateViewModel.Urgency)
            {
                case Urgency.Major:
                    updateAvailableIconColor = "Action_Amber";
                    break;
                case Urgency.Minor:
                    updateAvailableIconColor = "Action_Blue";
                    break;
                case Urgency.Urgent:
                    updateAvailableIconColor = "Action_Red";
                    break;
            }

            var pref = this._cultureService.GetCulturePreference();

            // With several products, the entry expands and its ListOptionCommand is
            // LearnMoreContentCommand, which takes a product parameter. With a single product,
            // Command highlights the entry and presents LearnMorePageModel directly.
            this.MenuOptions.Add(this._learnMoreListOption = new ListOption
            {
                Name = this._replicatedContentService.GetString("ListOption_LearnMore"),
                Id = "ListOption_LearnMore",
                Command = this._createCommand.Invoke(async (obj, cancellationToken) =>
                {
                    this.SelectOption("ListOption_LearnMore");
                    // With multiple products, Command only highlights the entry; opening a page is
                    // left to ListOptionCommand.
                    if (!this.HasMultipleProductsAvailable)
                    {
                        await this.Present<LearnMorePageModel>();
                    }
                }, null),
                Visible = this.HasMultipleProductsAvailable,
                ImageSource = "Arrow_Next_Gray",
                IconSource = "icon_nav_information",
                ListOptionCommand = this.LearnMoreContentCommand,
                IsExpandable = this.HasMultipleProductsAvailable,
            });

            // Same pattern as learn more, using CustomerServiceContentCommand and
            // CustomerServicePageModel.
            this.MenuOptions.Add(new ListOption
            {
                Name = this._replicatedContentService.GetString("ListOption_CustomerService"),
                Id = "ListOption_CustomerService",
                Command = this._createCommand.Invoke(async (obj, cancellationToken) =>
                {
                    this.SelectOption("ListOption_CustomerService");
                    if (!this.HasMultipleProductsAvailable)
                    {
                        await this.Present<CustomerServicePageModel>();
                    }
                }, null),
                Visible = this.HasMultipleProductsAvailable,
                ImageSource = "Arrow_Next_Gray",
                IconSource = "icon_customer_support",
                ListOptionCommand = this.CustomerServiceContentCommand,
                IsExpandable = this.HasMultipleProductsAvailable,
            });

            // Adding Korea specific menu options.
            if (pref.Locale.CountryCode == "KR")
            {
                // The comparison with "KR" is exact and case sensitive, so a lowercase country
                // code would not add these two entries.
                this.MenuOptions.Add(new ListOption
                {
                    Name = this._replicatedContentService.GetString("ListOption_PrivacyPolicy"),
                    Id = "Option_Privacy",
                    Command = this._createCommand.Invoke(async (obj, cancellationToken) =>
                    {
                        this.SelectOption("Option_Privacy");
                        await this.Present<PrivacyPolicyPageModel>();
                    }, null),
                    Visible = false,
                    ImageSource = updateAvailableIconColor,
                    IconSource = "icon_nav_information",
                });

                this.MenuOptions.Add(new ListOption
                {
                    Name = this._replicatedContentService.GetString("ListOption_TermsAndConditions"),
                    Id = "Option_Terms",
                    Command = this._createCommand.Invoke(async (obj, cancellationToken) =>
                    {
                        this.SelectOption("Option_Terms");
                        await this.Present<TermsAndConditionsPageModel>();
                    }, null),
                    Visible = false,
                    ImageSource = updateAvailableIconColor,
                    IconSource = "icon_nav_information",
                });
            }

            // Uses the same culture preference read above, so the voice entry follows the culture
            // current at rebuild time.
            if (AlexaTakeOverPageModel.IsAlexaAvailableInCulture(pref))
            {
                this.MenuOptions.Add(new ListOption
                {
                    Name = this._replicatedContentService.GetString("ListOption_Voice"),
                    Id = "Option_Voice",
                    Command = this._createCommand.Invoke(async (obj, cancellationToken) =>
                    {
                        this.SelectOption("Option_Voice");
                        await this.Present<AlexaTakeOverPageModel>();
                    }, null),
                    Visible = false,
                    ImageSource = updateAvailableIconColor,
                    IconSource = "icon_voice_assistant",
                });
            }

            // Zero units adds no unit settings entry. More than one unit opens the chooser, for
            // example two units present SelectUnitPageModel. Exactly one unit goes straight to
            // that unit's details.
            if (this._unitListService.Units.Count > 0)
            {
                if (this._unitListService.Units.Count > 1)
                {
                    this.MenuOptions.Add(new ListOption
                    {
                        Name = this._replicatedContentService.GetString("Page_Unit_Settings_Header"),
                        Id = "ListOption_UnitSettings",
                        Command = this._createCommand.Invoke(async (obj, cancellationToken) =>
                        {
                            this.SelectOption("ListOption_UnitSettings");
                            await this.Present<SelectUnitPageModel>();
                        }, null),
                        Visible = this._appUpdateViewModel.IsUpdateAvailable,
                        ImageSource = updateAvailableIconColor,
                        IconSource = "icon_settings",
                    });
                }
                else
                {
                    // Both branches use the Id "ListOption_UnitSettings", but only one of them is
                    // added per rebuild, so SelectOption still matches a single entry.
                    this.MenuOptions.Add(new ListOption
                    {
                        Name = this._replicatedContentService.GetString("Page_Unit_Settings_Header"),
                        Id = "ListOption_UnitSettings",
                        Command = this._createCommand.Invoke(async (obj, cancellationToken) =>
                        {
                            this.SelectOption("ListOption_UnitSettings");
                            // Units[0] is read when the command runs, not when the entry is built.
                            // Any later change to the list rebuilds the menu through
                            // Units_CollectionChanged, so this branch is only reachable while the
                            // list held one unit at the last rebuild.
                            var detailsViewModel = this._detailsViewModelFactory(this._unitListService.Units[0]);
                            // This path pushes through the navigator directly instead of Present,
                            // so OnNavigationItemPresenting is not raised and no tablet host is
                            // used, even on tablets.
                            await this._navigator.PushAsync(detailsViewModel, true);
                        }, null),
                        Visible = this._appUpdateViewModel.IsUpdateAvailable,
                        ImageSource = updateAvailableIconColor,
                        IconSource = "icon_settings",
                    });
                }
            }

            // Always added last. For example, one unit, a non-KR country and no voice support give
            // four entries: learn more, customer service, unit settings and my account.
            this.MenuOptions.Add(new ListOption
            {
                Name = this._replicatedContentService.GetString("ListOption_MyAccount"),
                Id = "ListOption_Settings",
                Command = this._createCommand.Invoke(async (obj, cancellationToken) =>
                {
                    this.SelectOption("ListOption_Settings");

                    await this.Present<SettingsPageModel>();
                }, null),
                Visible = this._appUpdateViewModel.IsUpdateAvailable,
                ImageSource = updateAvailableIconColor,
                IconSource = "icon_user",
            });
        }

        /// <summary>
        /// A parameter of "sky" or "sky-mini" initializes the page for that product. A null
        /// parameter, any other string, or a non-string (which the as cast turns into null)
        /// presents the page uninitialized.
        /// </summary>
        private async Task NavigateToLearnMoreContent(object parameter, CancellationToken cancellationToken)
        {
            var learnMorePage = this._learnMorePageModelFactory();

            if (parameter != null)
            {
                switch (parameter as string)
                {
                    case "sky":
                        learnMorePage.Initialize("sky");
                        break;
                    case "sky-mini":
                        learnMorePage.Initialize("sky-mini");
                        break;
                    default:
                        break;
                }
            }

            await this.Present(learnMorePage);
        }

        /// <summary>
        /// Same parameter handling as NavigateToLearnMoreContent, applied to a fresh customer
        /// service page model created on each call.
        /// </summary>
        private async Task NavigateToCustomerServiceContent(object parameter, CancellationToken cancellationToken)
        {
            var customerServicePage = this._customerServicePageModelFactory();

            if (parameter != null)
            {
                switch (parameter as string)
                {
                    case "sky":
                        customerServicePage.Initialize("sky");
                        break;
                    case "sky-mini":
                        customerServicePage.Initialize("sky-mini");
                        break;
                    default:
                        break;
                }
            }

            await this.Present(customerServicePage);
        }

        /// <summary>
        /// Performs navigation to Hub.
        /// </summary>
        private void PerformNavigateToHub()
        {
            this._externalNavigator.NavigateToSmartHub();
        }

        /// <summary>
        /// Presents the specified page.
        /// </summary>
        /// <typeparam name="T">IPageModel type.</typeparam>
        private async Task Present<T>()
            where T : class, IPageModel
        {
            // Raised before any navigation, for every presented page, on phones and tablets alike.
            this.OnNavigationItemPresenting.Invoke(this, null);

            // Phones push T as a full page on the navigator stack; every other idiom shows it
            // inside the tablet host.
            if (Device.Idiom == TargetIdiom.Phone)
            {
                await this._navigator.PushAsync<T>();
            }
            else
            {
                // The host is created and pushed without animation only when none is held, which
                // means on first use or after its Dispose set this field back to null. After that,
                // only its Detail changes: the old detail gets OnDisappearing and the new one gets
                // OnAppearing.
                if (this._globalTabletPageModel == null)
                {
                    this._globalTabletPageModel = this._globalTabletPageModelFactory(this);
                    await this._navigator.PushAsync(this._globalTabletPageModel, false);
                }

                // The host resolves T through the application and assigns the result as its
                // Detail; assigning the same instance again raises no lifecycle calls.
                this._globalTabletPageModel.Present<T>();
            }
        }

        /// <summary>
        /// Presents the specified page.
        /// </summary>
        /// <param name="pageModel">Page model.</param>
        private async Task Present(IPageModel pageModel)
        {
            // Same routing as Present<T>, but for an instance already built and possibly
            // initialized by one of the content commands.
            this.OnNavigationItemPresenting.Invoke(this, null);

            if (Device.Idiom == TargetIdiom.Phone)
            {
                await this._navigator.PushAsync(pageModel);
            }
            else
            {
                if (this._globalTabletPageModel == null)
                {
                    this._globalTabletPageModel = this._globalTabletPageModelFactory(this);
                    await this._navigator.PushAsync(this._globalTabletPageModel, false);
                }

                this._globalTabletPageModel.Present(pageModel);
            }
        }

        /// <summary>
        /// Highlights every entry whose Id equals id and clears all others. A null or unknown id
        /// clears every entry, which is how GlobalTabletPageModel.Dispose removes the highlight.
        /// </summary>
        internal void SelectOption(string id)
        {
            foreach (var option in this.MenuOptions)
            {
                option.IsCurrentSelection = option.Id == id;
            }
        }

        /// <summary>
        /// Triggers reload on culture change.
        /// </summary>
        protected override void OnCultureChanged()
        {
            base.OnCultureChanged();
            // Product availability is recomputed before the rebuild because SetMenuItems reads it.
            // The button text is then fetched again so it follows the new language.
            this.DetermineProductAvailability();
            this.SetMenuItems();
            this.ElmedexAppButtonText = this._replicatedContentService.GetString("Button_LaunchElmedexApp");
        }

        /// <inheritdoc/>
        public override void OnAppearing(object sender, EventArgs e)
        {
            base.OnAppearing(sender, e);
            // Rebuilding on each appearance refreshes values that are read only at build time,
            // such as update urgency, IsUpdateAvailable and the culture preference.
            this.SetMenuItems();
        }

        /// <inheritdoc/>
        public override void OnDisappearing(object sender, EventArgs e)
        {
            base.OnDisappearing(sender, e);
        }
    }
}
