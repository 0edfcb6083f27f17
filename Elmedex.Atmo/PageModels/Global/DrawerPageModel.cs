/*
 * Hosts the main drawer layout, with the navigation menu as master and a unit list as detail. It
 * keeps the right toolbar button in step with the unit list's edit state and closes the drawer
 * when the menu presents an item. Appearance events are forwarded to both children, and each
 * appearance checks connectivity, offering Wi-Fi settings from an alert when offline. The party ID
 * from the shared context is captured once, and GetMetadata waits for it before adding it to
 * analytics data. A content update check runs in the background on first appearance only.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.ConEx.Domain;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.ContentStack;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.PageModels;
using Elmedex.ConEx.Services.Persistence;
using Xamarin.Forms;

namespace Elmedex.Atmo.PageModels.Global
{
    public class DrawerPageModel : AtmoPageModel, IDrawerPageModel
    {
        /// <summary>
        /// This host is excluded from analytics tracking, though its section and detail values are
        /// still defined.
        /// </summary>
        public override bool AnalyticsTracked => false;
        public override string AnalyticsSection => "durables list";
        public override string AnalyticsDetail => "multiple units";

        private bool _hasAppeared;
        /// <summary>
        /// Completed once with the first party ID seen. GetMetadata awaits it, so metadata requests
        /// wait until a party ID is available.
        /// </summary>
        private TaskCompletionSource<string> _partyIdTcs = new TaskCompletionSource<string>();

        #region IDrawerPageModel implementation

        private bool _isDrawerVisible;
        public bool IsDrawerVisible
        {
            get => _isDrawerVisible;
            set => SetProperty(ref _isDrawerVisible, value);
        }

        public IPageModel MasterPageModel { get; private set; }

        public IDrawerDetailPageModel DetailPageModel { get; private set; }

        public ICommand ToggleIsDrawerVisible { get; private set; }

        public double DrawerWidth => 315d;

        public string Title
        {
            // Composed on each read from two content strings joined by a comma and a space: the
            // logo label followed by the image trait.
            get => ReplicatedContentService.GetString("Accessibility_Image_AtmosphereLogo") + ", " + ReplicatedContentService.GetString("Accessibility_Trait_Image");
        }

        public string NavigationPageTitleIcon
        {
            get => "Nav_Atmosphere.png";
        }

        public bool NavigationPageHasNavigationBar
        {
            get => true;
        }

        public bool NavigationPageHasBackButton
        {
            get => false;
        }

        public string NavigationPageBackButtonTitle
        {
            get => "";
        }

        public string DrawerIcon
        {
            get => "Nav_Hamburger.png";
        }

        public string LeftToolbarItemAccessibilityLabel
        {
            get => ReplicatedContentService.GetString("Accessibility_Button_GlobalNavigation");
        }

        public string LeftToolbarItemAccessibilityTraits
        {
            get => ReplicatedContentService.GetString("Accessibility_Trait_Button");
        }

        private string _rightToolbarIcon;
        public string RightToolbarIcon
        {
            get => _rightToolbarIcon;
            private set => SetProperty(ref _rightToolbarIcon, value);
        }

        public ICommand RightToolbarCommand { get; private set; }

        private bool _rightToolbarItemVisible;
        public bool RightToolbarItemVisible
        {
            get => _rightToolbarItemVisible;
            set => SetProperty(ref _rightToolbarItemVisible, value);
        }

        private string _rightToolbarItemAccessibilityLabel;
        public string RightToolbarItemAccessibilityLabel
        {
            get => _rightToolbarItemAccessibilityLabel;
            set => SetProperty(ref _rightToolbarItemAccessibilityLabel, value);
        }

        private string _rightToolbarItemAccessibilityTraits;
        public string RightToolbarItemAccessibilityTraits
        {
            get => _rightToolbarItemAccessibilityTraits;
            set => SetProperty(ref _rightToolbarItemAccessibilityTraits, value);
        }

        #endregion
        private readonly IDeviceHelper _deviceHelper;
        private readonly IExternalNavigator _externalNavigator;
        private readonly BaseContext _baseContext;
        private readonly IContentUpdateService _contentUpdateService;

        public DrawerPageModel(
            INavigator navigator,
            IAlertService alertService,
            IAnalyticsService analyticsService,
            BaseContext baseContext,
            Func<NavigationMenuPageModel> masterPageModelFactory,
            Func<BaseUnitListPageModel> detailPageModelFactory,
            IReplicatedContentService replicatedContentService,
            IDeviceHelper deviceHelper,
            IExternalNavigator externalNavigator,
            IContentUpdateService contentUpdateService) :
            base(navigator, alertService, analyticsService, replicatedContentService)
        {
            _baseContext = baseContext;

            ToggleIsDrawerVisible = new Command(PerformToggleIsDrawerVisible);
            _deviceHelper = deviceHelper;
            _externalNavigator = externalNavigator;
            _contentUpdateService = contentUpdateService;

            MasterPageModel = masterPageModelFactory();
            ((NavigationMenuPageModel)MasterPageModel).OnNavigationItemPresenting += MasterPageModel_OnNavigationItemPresenting;

            // The cast above relies on the factory's return type; its event lets the drawer close
            // as soon as a menu item is being presented.
            DetailPageModel = detailPageModelFactory();
            // Property changes on the detail drive the right toolbar's icon, visibility and
            // accessibility label.
            DetailPageModel.PropertyChanged += DetailPageModel_PropertyChanged;

            // defaults
            RightToolbarIcon = UnitListPageModel.EditIconImage;
            // Defaults are copied from the unit list here, and DetailPageModel_PropertyChanged
            // keeps them current afterwards.
            RightToolbarCommand = UnitListPageModel.ToggleIsEditing;
            RightToolbarItemVisible = UnitListPageModel.IsEditIconVisible;
            RightToolbarItemAccessibilityLabel = ReplicatedContentService.GetString("Accessibility_Button_EditUnitList");
            RightToolbarItemAccessibilityTraits = ReplicatedContentService.GetString("Accessibility_Trait_Button");
        }

        public void CloseDrawer()
        {
            IsDrawerVisible = false;
            // Keeps the detail's drawer state aligned when the drawer is closed from code rather
            // than toggled.
            UnitListPageModel.OnTogglingDrawer(false);
        }

        private void PerformToggleIsDrawerVisible()
        {
            IsDrawerVisible = !IsDrawerVisible;
            // The detail is told the state after the flip, so it receives the value that is now
            // shown.
            DetailPageModel?.OnTogglingDrawer(IsDrawerVisible);
        }

        private void NavigateToSettings()
        {
            // The alert is hidden first so it does not stay on screen after leaving for the
            // settings.
            HideAlert();
            _externalNavigator.NavigateToWiFiSettings();
        }

        public override void OnAppearing(object sender, EventArgs e)
        {
            base.OnAppearing(sender, e);

            // We have to forward these since the parent doesn't call them.
            DetailPageModel?.OnAppearing(sender, e);
            // The master receives appearing only while the drawer is open, whereas OnDisappearing
            // forwards to both children unconditionally.
            if (IsDrawerVisible)
            {
                MasterPageModel?.OnAppearing(sender, e);
            }

            // Checked on every appearance, so the no-internet alert can show again each time the
            // page returns while offline.
            if (!_deviceHelper.IsInternetConnected())
            {
                ShowNoInternetAlert();
            }

            // If the party ID is already set, the task completes now; otherwise a one-shot handler
            // waits for PartyId to change and then removes itself. Repeated appearances do not
            // change the result, because TrySetResult ignores every call after the first.
            if (_baseContext.PartyId != null)
            {
                _partyIdTcs.TrySetResult(_baseContext.PartyId);
            }
            else
            {
                PropertyChangedEventHandler contextPropertyChangedHandler = null;
                contextPropertyChangedHandler = (s, evt) =>
                {
                    if (evt.PropertyName == nameof(_baseContext.PartyId))
                    {
                        _baseContext.PropertyChanged -= contextPropertyChangedHandler;
                        _partyIdTcs.TrySetResult(_baseContext.PartyId);
                    }
                };
                _baseContext.PropertyChanged += contextPropertyChangedHandler;
            }

            // Check for updates on initial app launch
            if (!_hasAppeared)
            {
                _hasAppeared = true;
                Task.Run(async () =>
                {
                    try
                    {
                        await _contentUpdateService.CheckForUpdate();
                    }
                    catch (Exception) { }
                });
            }
        }

        public override void OnDisappearing(object sender, EventArgs e)
        {
            // We have to forward these since the parent doesn't call them.
            MasterPageModel?.OnDisappearing(sender, e);
            DetailPageModel?.OnDisappearing(sender, e);

            // The children are notified before the base handling runs.
            base.OnDisappearing(sender, e);
        }

        public override async Task<IDictionary<string, object>> GetMetadata()
        {
            // Waits until OnAppearing or the context handler has supplied a party ID.
            var partyId = await _partyIdTcs.Task;

            // add 'visitor_partyID' to analytics temporary persisted data
            _analyticsService?.AddPersistentDataSources(new Dictionary<string, object> {
                { "visitor_partyID", partyId }
            });

            // The party ID is registered as persistent analytics data before the base metadata is
            // built.
            return await base.GetMetadata();
        }

        private void DetailPageModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Each relevant unit list property maps to one toolbar value; other property names are
            // ignored.
            if (e.PropertyName == nameof(UnitListPageModel.EditIconImage))
            {
                RightToolbarIcon = UnitListPageModel.EditIconImage;
            }

            if (e.PropertyName == nameof(UnitListPageModel.IsEditIconVisible))
            {
                RightToolbarItemVisible = UnitListPageModel.IsEditIconVisible;
            }

            if (e.PropertyName == nameof(UnitListPageModel.IsEditing))
            {
                // The accessibility label switches to the save wording while editing and back to
                // the edit wording otherwise.
                if (UnitListPageModel.IsEditing)
                {
                    RightToolbarItemAccessibilityLabel = ReplicatedContentService.GetString("Accessibility_Button_SaveUnitList");
                }
                else
                {
                    RightToolbarItemAccessibilityLabel = ReplicatedContentService.GetString("Accessibility_Button_EditUnitList");
                }
            }
        }

        private void MasterPageModel_OnNavigationItemPresenting(object sender, EventArgs e)
        {
            // Closing through CloseDrawer also tells the unit list that the drawer is now closed.
            CloseDrawer();
        }

        private BaseUnitListPageModel UnitListPageModel
        {
            // Null when the detail is not a BaseUnitListPageModel; the constructor's factory is
            // typed to supply one.
            get => DetailPageModel as BaseUnitListPageModel;
        }

        private void ShowNoInternetAlert() => 
            ShowAlert(new CommandAlertViewModel
            {
                CanClose = true,
                ButtonCommand = new Command(NavigateToSettings),
                Heading = ReplicatedContentService.GetString("Alert_Title_LogIn_NoInternet"),
                Message = ReplicatedContentService.GetString("Alert_Message_NoInternetConnection"),
                ButtonText = ReplicatedContentService.GetString("Alert_Button_LogIn_NoInternet")
            });
    }
}
