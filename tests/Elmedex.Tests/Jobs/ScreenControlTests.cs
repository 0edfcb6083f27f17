/*
 * Drives the app through the controls of the page on screen. It finds Xamarin.Forms elements by
 * walking the shown page's logical tree, using list rows in place of a list's logical children,
 * and taps a button only when it is enabled and visible up through its parents. It waits by
 * polling for pages, alerts and command completion. Alerts are read from the window manager's
 * views, not from the page tree. Every job shares the single Phone host, so each one starts
 * through Phone.StartAsync, and most pop what they opened so the next job begins from the first
 * screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Android.Host;
using Elmedex.Atmo;
using Elmedex.Atmo.PageModels;
using Elmedex.Atmo.PageModels.Global;
using Elmedex.Atmo.PageModels.OutdoorAirQuality;
using Elmedex.Atmo.PageModels.Provisioning;
using Elmedex.Atmo.PageModels.Startup;
using Elmedex.Atmo.PageModels.Unit.AirQuality;
using Elmedex.Atmo.Services.Persistence;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.Atmo.ViewModels.OutdoorAirQuality;
using Elmedex.Atmo.Views.OutdoorAirQuality;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Permissions;
using Xamarin.Forms;
using Xunit;

namespace Elmedex.Tests.Jobs
{
    /// Jobs done through the controls of the page on screen, found by what they bind and tapped as
    /// the platform taps them.
    [Collection("Phone")]
    public class ScreenControlTests
    {
        /// <summary>
        /// Element state is read on the main thread: f runs at once when already there, else
        /// through Phone.OnMainThread, which fails after a minute.
        /// </summary>
        static T Ui<T>(Func<T> f) => Device.IsInvokeRequired ? Phone.OnMainThread(f) : f();

        /// The page on screen: the modal on top, else the navigation page's current page.
        static Page Shown => Ui(() =>
        {
            var page = Xamarin.Forms.Application.Current.MainPage;
            // A modal on top is what the user sees, so it wins over the main page.
            page = page.Navigation.ModalStack.LastOrDefault() ?? page;
            // The && binds tighter than ||, so each page kind is checked against its own
            // CurrentPage. The loop unwraps nested navigation and carousel pages until it reaches
            // a page of neither kind or one with no current page.
            while (page is NavigationPage nav && nav.CurrentPage != null || page is CarouselPage carousel && carousel.CurrentPage != null)
                page = page is NavigationPage n ? n.CurrentPage : ((CarouselPage)page).CurrentPage;
            return page;
        });

        /// <summary>
        /// Depth-first, each element before its children. For a ListView it descends into the cells
        /// built from its items rather than its logical children, so controls inside rows can be
        /// found.
        /// </summary>
        static IEnumerable<Element> Tree(Element e) => new[] { e }.Concat((e is ListView list ? Rows(list).Cast<Element>() : ((IElementController)e).LogicalChildren).SelectMany(Tree));

        static IEnumerable<Cell> Rows(ListView list)
        {
            var items = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            // When grouping is on, TemplatedItems has one entry per group and GetGroup(g) holds
            // that group's cells. Groups of 2 and 3 rows flatten to 5 cells, group 0's first.
            return list.IsGroupingEnabled ? Enumerable.Range(0, items.Count).SelectMany(g => Enumerable.Range(0, items.GetGroup(g).Count).Select(i => items.GetGroup(g)[i])) : Enumerable.Range(0, items.Count).Select(i => items[i]);
        }

        /// <summary>
        /// Returns null when nothing matches, and the whole walk happens on the main thread.
        /// </summary>
        static T Find<T>(Element root, Func<T, bool> pick) where T : Element => Ui(() => Tree(root).OfType<T>().FirstOrDefault(pick));

        /// The alerts on screen, as the window manager holds them.
        static List<Element> Alerts => Ui(() => ((Android.Views.WindowManager)Android.App.Application.Context.GetSystemService(Android.Content.Context.WindowService))
            .Views.OfType<Xamarin.Forms.Platform.Android.IVisualElementRenderer>().Select(r => (Element)r.Element).ToList());

        /// Taps the shown, enabled button bound to the command.
        static async Task Tap(Element root, ICommand command)
        {
            // The null check keeps a null command from matching buttons that have no command at
            // all.
            var button = Find<Button>(root, b => b.Command == command && command != null);
            Assert.NotNull(button);
            await Tap(button);
        }

        static async Task Tap(Button button)
        {
            // A user can't tap a disabled or hidden button, so neither can the test. Shows also
            // fails for a visible button inside a hidden layout.
            Assert.True(Ui(() => button.IsEnabled && Shows(button)), button.Text + " is not shown");
            // Phone.Run finishes when the click has been sent, not when an async command it starts
            // is done; Runs waits for that.
            await Phone.Run(async () => ((IButtonController)button).SendClicked());
        }

        /// <summary>
        /// True at the top of the tree (null parent). An element that isn't a VisualElement has no
        /// visibility of its own and defers to its parent.
        /// </summary>
        static bool Shows(Element e) => e == null || (!(e is VisualElement v) || v.IsVisible) && Shows(e.Parent);

        /// <summary>
        /// Raises the view's first tap recognizer with the view as sender, as a touch on it would;
        /// this throws if the view has none.
        /// </summary>
        static Task TapGesture(View view) => Phone.Run(async () =>
            typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(view.GestureRecognizers.OfType<TapGestureRecognizer>().First(), new object[] { view }));

        /// Runs a tap and waits for the command it reaches to complete.
        static async Task Runs(IAsyncCommand command, Func<Task> tap)
        {
            var done = new TaskCompletionSource<bool>();
            EventHandler completed = (s, e) => done.TrySetResult(true);
            // Subscribing before the tap keeps a completion raised during the tap itself from
            // being missed.
            command.Completed += completed;
            await tap();
            // TrySetResult ignores later completions, and the wait throws a TimeoutException after
            // 30 seconds.
            await done.Task.WaitAsync(TimeSpan.FromSeconds(30));
            command.Completed -= completed;
        }

        /// <summary>
        /// Polls every 50 ms until f gives a non-null T; the timeout message names the model of the
        /// page shown.
        /// </summary>
        static async Task<T> Until<T>(Func<T> f, int seconds = 30) where T : class
        {
            for (var end = DateTime.UtcNow.AddSeconds(seconds); DateTime.UtcNow < end; await Task.Delay(50))
                if (f() is T found)
                    return found;
            throw new TimeoutException(typeof(T).Name + " not shown; shown: " + Shown?.BindingContext?.GetType().Name);
        }

        static async Task<UnitListPageModel> SignedIn()
        {
            await Phone.StartAsync();
            // SignInAsync returns at once unless the landing page is on top, so a job that follows
            // an earlier one reuses its signed-in user.
            await Phone.SignInAsync();
            if (!(Phone.Top is UnitListPageModel))
                await Phone.Run(() => Phone.Navigator.SetMainPageModelAsync<DrawerPageModel>());
            return await Phone.Until<UnitListPageModel>();
        }

        [Fact]
        public async Task Outdoor_page_opens_pollutant_details_from_its_cards_and_the_glance_card_prompts_for_location()
        {
            await SignedIn();
            var glance = Find<OutdoorAirQualityGlanceView>(Shown, v => true);
            var oaq = (OutdoorAirQualityGlanceViewModel)glance.BindingContext;
            await Tap(glance, oaq.ShowLocationPermissionsRequest);
            // The prompt's button runs one of the glance model's two location commands, and either
            // one counts.
            var prompt = await Until(() => Alerts.FirstOrDefault(a => a.BindingContext is CommandAlertViewModel shown && (shown.ButtonCommand == oaq.RequestLocationPermissions || shown.ButtonCommand == oaq.NavigateToAppSettings)));
            await Tap(prompt, ((CommandAlertViewModel)prompt.BindingContext).ButtonCommand);
            // The phone gets a fix only after the permission prompt has been answered.
            AndroidDevice.Location = (48.21, 16.37);

            await Tap(glance, oaq.ShowDetails);
            await Phone.Until<OutdoorAirQualityPageModel>();
            // A card whose button still has no text hasn't loaded its pollutant yet.
            var card = await Until(() => Find<TinyPollutantCard>(Shown, c => !string.IsNullOrEmpty(Find<Button>(c, b => true).Text)));
            await Tap(Find<Button>(card, b => true));
            var details = await Phone.Until<PollutantDetailsPageModel>();
            // The card's button shows the pollutant's short name, which is the name the details
            // page reports.
            Assert.Equal(Ui(() => Find<Button>(card, b => true).Text), details.Pollutant.DisplayName);
            Assert.Contains(details.Pollutant.FullName, Ui(() => Tree(Shown).OfType<Label>().Select(l => l.Text).ToList()));
            await Tap(Shown, details.Dismiss);

            // Back to the unit list for the next job.
            await Phone.Run(() => Phone.Navigator.PopAsync());
        }

        [Fact]
        public async Task Without_a_location_fix_the_outdoor_page_shows_the_current_location_unavailable()
        {
            await SignedIn();
            // The fix is restored in finally so later jobs keep a location even when this one
            // fails.
            var fix = AndroidDevice.Location;
            AndroidDevice.Location = null;
            try
            {
                var glance = Find<OutdoorAirQualityGlanceView>(Shown, v => true);
                await Tap(glance, ((OutdoorAirQualityGlanceViewModel)glance.BindingContext).ShowDetails);
                var outdoor = (await Phone.Until<OutdoorAirQualityPageModel>()).OutdoorAirQuality;
                await Phone.Until(() => !outdoor.IsLoading && !outdoor.CurrentLocation.IsLoading, "the outdoor page loaded");
                // With no fix, the current location stays selected and is marked unavailable.
                Assert.Same(outdoor.CurrentLocation, outdoor.SelectedLocation);
                Assert.False(outdoor.CurrentLocation.IsAvailable);
                await Phone.Run(() => Phone.Navigator.PopAsync());
            }
            finally
            {
                AndroidDevice.Location = fix;
            }
        }

        [Fact]
        public async Task A_place_added_to_the_favourites_again_after_its_removal_is_removed_by_the_favourite_button()
        {
            await SignedIn();
            var glance = Find<OutdoorAirQualityGlanceView>(Shown, v => true);
            await Tap(glance, ((OutdoorAirQualityGlanceViewModel)glance.BindingContext).ShowDetails);
            var outdoor = (await Phone.Until<OutdoorAirQualityPageModel>()).OutdoorAirQuality;
            await Phone.Run(async () => outdoor.LocationList.SearchQuery = "Portland");
            await Phone.Until(() => outdoor.LocationList.SearchResults.Count > 0, "search results");
            await Phone.Run(async () => outdoor.LocationList.SelectedSearchResult = outdoor.LocationList.SearchResults.First());
            // The second round adds the same place again after the first round removed it.
            for (var round = 0; round < 2; round++)
            {
                await Runs(outdoor.ToggleFavoriteSelected, () => Tap(Shown, outdoor.ToggleFavoriteSelected));
                var prompt = await Until(() => Alerts.FirstOrDefault(a => a.BindingContext is AddOrEditFavoriteLocationAlertViewModel));
                await Runs(((AddOrEditFavoriteLocationAlertViewModel)prompt.BindingContext).Save, () => Tap(prompt, ((AddOrEditFavoriteLocationAlertViewModel)prompt.BindingContext).Save));
                // Toggling again before the favourite has loaded would race its loading.
                await Phone.Until(() => outdoor.SelectedLocation.Weather != null && !outdoor.SelectedLocation.IsLoading, "the favourite loaded");
                await Runs(outdoor.ToggleFavoriteSelected, () => Tap(Shown, outdoor.ToggleFavoriteSelected));
                // Removing a favourite asks nothing, and it leaves no favourites saved.
                Assert.DoesNotContain(Alerts, a => a.BindingContext is AddOrEditFavoriteLocationAlertViewModel);
                Assert.Empty(Phone.Resolve<ISavedLocationInfoService>().Favorites);
            }
            await Phone.Run(() => Phone.Navigator.PopAsync());
        }

        [Fact]
        public async Task A_location_request_the_user_allows_is_granted_though_an_earlier_request_was_cancelled_meanwhile()
        {
            await SignedIn();
            var permissions = Phone.Resolve<ILocationPermissionsService>();
            var earlier = new CancellationTokenSource();
            // Both requests start in the same main-thread call, so the second begins while the
            // first is still pending, and the first is cancelled before either can finish.
            var later = Phone.OnMainThread(() =>
            {
                _ = permissions.RequestLocationPermissionsAsync(earlier.Token);
                var asked = permissions.RequestLocationPermissionsAsync();
                earlier.Cancel(); // e.g. the page that asked first has gone
                return asked;
            });
            // Cancelling the earlier request must not cancel or deny the later one.
            Assert.True(await later);
        }

        [Fact]
        public async Task Menu_learn_more_and_customer_service_open_per_product_and_settings_rows_open_their_pages()
        {
            await SignedIn();
            // Finds a menu row by its option id; the row reacts to a tap gesture on its grid
            // rather than to a list tap.
            ViewCell MenuRow(string id) => Ui(() => Rows(Find<ListView>(Shown, l => l.BindingContext is NavigationMenuPageModel)).OfType<ViewCell>().First(c => ((ListOption)c.BindingContext).Id == id));

            // The country set in the settings to one with both products, as a user does.
            await TapGesture(Find<Grid>(MenuRow("ListOption_Settings").View, g => true));
            var settings = await Phone.Until<SettingsPageModel>();
            var list = Find<ListView>(Shown, l => true);
            await Phone.Run(async () =>
            {
                var groups = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
                // The settings list is grouped; the group holding the country option is looked up
                // by id, assuming the list's groups follow settings.Options in order.
                var group = Enumerable.Range(0, groups.Count).First(g => settings.Options[g].Any(o => o.Id == "Option_Country"));
                var index = settings.Options[group].ToList().FindIndex(o => o.Id == "Option_Country");
                // The grouped overload reports the tap at its group and row, as the platform's
                // list does.
                list.NotifyRowTapped(group, index, groups.GetGroup(group)[index]);
            });
            var country = await Phone.Until<CountryPageModel>();
            var countries = Find<ListView>(Shown, l => true);
            // Taps the row for the United States, found at the same index in Options and in the
            // list's rows.
            await Phone.Run(async () => { var us = country.Options.ToList().FindIndex(o => o.CountryCode.Equals("us", StringComparison.OrdinalIgnoreCase)); countries.NotifyRowTapped(us, Rows(countries).ElementAt(us)); });
            await Runs(country.Save, () => Tap(Shown, country.Save));

            // The app's main page as it shows it to a signed-in user at start: its menu is new.
            await Phone.Run(() => Phone.Navigator.SetMainPageModelAsync<DrawerPageModel>());
            await Phone.Until<UnitListPageModel>();
            // Each tuple gives the menu row, the product its button passes as its parameter, and
            // the page that product should open.
            foreach (var (id, product, page) in new[] { ("ListOption_LearnMore", "sky", typeof(LearnMorePageModel)), ("ListOption_CustomerService", "sky-mini", typeof(CustomerServicePageModel)) })
            {
                var row = MenuRow(id);
                await TapGesture(Find<Grid>(row.View, g => true));
                var open = Find<Button>(row.View, b => (string)b.CommandParameter == product);
                // The first tap on a row expands it and shows one button per product.
                Assert.True(Ui(() => ((ListOption)row.BindingContext).IsExpanded && open.Command != null), id + " lists its products");
                await Tap(open);
                var opened = await Until(() => Phone.Top?.GetType() == page ? Phone.Top : null);
                // Customer service opened for sky-mini must be the mini variant.
                Assert.True(!(opened is CustomerServicePageModel service) || service.IsMini);
                await Phone.Run(() => Phone.Navigator.PopAsync());
            }
        }

        [Fact]
        public async Task Adding_a_purifier_with_none_in_range_the_alerts_close_takes_the_flow_back_to_the_instructions()
        {
            var list = await SignedIn();
            await Tap(Shown, list.ShowPairThingPage);
            // The pairing flow is a single container page whose CurrentStep changes as it
            // advances.
            var flow = (SetupContainerPageModel)await Until(() => Phone.Navigator.Peek() as SetupContainerPageModel);
            try
            {
                var instructions = (BluetoothInstructionsPageModel)await Until(() => flow.CurrentStep as BluetoothInstructionsPageModel);
                await Tap(Shown, instructions.Continue);
                var connecting = (BluetoothConnectingPageModel)await Until(() => flow.CurrentStep as BluetoothConnectingPageModel);

                // With no purifier in range the connecting step shows an alert whose close button
                // runs Cancel; the search can take a while, hence 60 seconds.
                var alert = await Until(() => Alerts.FirstOrDefault(a => a.BindingContext is CommandAlertViewModel shown && shown.CloseButtonCommand == connecting.Cancel), 60);
                await Runs(connecting.Cancel, () => Tap(alert, connecting.Cancel));
                await Until(() => flow.CurrentStep as BluetoothInstructionsPageModel);
                // The alert must close along with the step change.
                Assert.DoesNotContain(alert, Alerts);
            }
            finally
            {
                // Closing the flow even on failure keeps later jobs from starting inside it.
                await Phone.Run(() => flow.Close());
            }
        }

        [Fact]
        public async Task The_agreement_page_mails_its_terms()
        {
            await Phone.StartAsync();
            // The agreement page is pushed directly, without signing in.
            await Phone.Run(() => Phone.Navigator.PushAsync<AgreementPageModel>());
            var agreement = await Until(() => Shown?.BindingContext as AgreementPageModel);
            // Counting the activities started before the tap lets Opened return only the one the
            // tap starts.
            var opened = AndroidDevice.StartedActivities.Count;
            await Tap(Shown, agreement.OpenEmailClientClick);
            var mail = await Phone.Opened(opened);
            Assert.Equal(Android.Content.Intent.ActionSend, mail.Action);
            await Phone.Run(() => Phone.Navigator.PopAsync());
        }
    }
}
