/*
 * Outdoor air quality page with a location list and a toolbar item for editing that list. Both the
 * item and the page-level IsListViewVisible flag follow OutdoorAirQuality.LocationList on the
 * binding context. The item's text comes from a localized string and is copied from the
 * EditLocationListButtonText property whenever it changes. Pressing back while the list is visible
 * hides the list through another toolbar item's command instead of leaving the page. Appearing and
 * disappearing report open and closed states to the shared Mapbox visibility service.
 */
using Elmedex.Atmo.Views.Behaviors;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Elmedex.Atmo.Pages.Provisioning;
using Elmedex.Atmo.PageModels.OutdoorAirQuality;
using Elmedex.Atmo.ViewModels.OutdoorAirQuality;
using Elmedex.Atmo.Views.OutdoorAirQuality;
using Elmedex.ConEx.Services;
using Elmedex.ConEx.Services.Bootstrapping;
using Elmedex.ConEx.Services.Internationalization;
using Elmedex.ConEx.Services.Views;


namespace Elmedex.Atmo.Pages.OutdoorAirQuality
{
    public partial class OutdoorAirQualityPage : LeftToolbarItemsContentPage
    {
        public OutdoorAirQualityPage()
        {
            // The item is created before InitializeComponent because OnBindingContextChanged and
            // the text-changed callback dereference it without a null check.
            _editLocationListToolbarItem = new HideableToolbarItem { Parent = this };
            InitializeComponent();
            this.SetBinding(IsListViewVisibleProperty, "OutdoorAirQuality.LocationList.IsVisible");
            // Setting this fires OnEditLocationListButtonTextChanged, which copies the localized
            // text onto the toolbar item.
            this.EditLocationListButtonText = TranslateExtension.ReplicatedContentService.GetString("OAQ_LocationList_Button_Edit");
            // The item's visibility and command track the same LocationList object as the page's
            // IsListViewVisible.
            _editLocationListToolbarItem.SetBinding(HideableToolbarItem.IsVisibleProperty, "OutdoorAirQuality.LocationList.IsVisible");
            _editLocationListToolbarItem.SetBinding(ToolbarItem.CommandProperty, "OutdoorAirQuality.LocationList.ToggleIsEditing");
        }

        private readonly HideableToolbarItem _editLocationListToolbarItem;
        /// <summary>
        /// Defaults to false, so the back button acts normally until the binding reports a visible
        /// list.
        /// </summary>
        public static BindableProperty IsListViewVisibleProperty = BindableProperty.Create("IsListViewVisible", typeof(bool), typeof(OutdoorAirQualityPage), false, BindingMode.OneWay);
        
        public bool IsListViewVisible
        {
            get => (bool)GetValue(IsListViewVisibleProperty);
            set => SetValue(IsListViewVisibleProperty, value);
        }

        public static readonly BindableProperty EditLocationListButtonTextProperty =
            BindableProperty.Create("EditLocationListButtonText", typeof(string), typeof(OutdoorAirQualityPage), default(string), BindingMode.OneWay, propertyChanged: OnEditLocationListButtonTextChanged);

        public string EditLocationListButtonText
        {
            get => (string)GetValue(EditLocationListButtonTextProperty);
            set => SetValue(EditLocationListButtonTextProperty, value);
        }

        /// <summary>
        /// Keeps the toolbar item's text in step with the bindable property, since the item has no
        /// binding for its text.
        /// </summary>
        private static void OnEditLocationListButtonTextChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is OutdoorAirQualityPage page)
            {
                page._editLocationListToolbarItem.Text = page.EditLocationListButtonText;
            }
        }

        /// <summary>
        /// While the list is visible, back runs the hide item's command when it can run and returns
        /// true so the page stays. Otherwise the base handling runs. If the hide item or its
        /// command is null, back is still consumed and nothing runs.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (IsListViewVisible)
            {
                var antiCommand = this._hideLocationListToolbarItem?.Command;
                var antiCommandParameter = this._hideLocationListToolbarItem?.CommandParameter;
                if (antiCommand != null && antiCommand.CanExecute(antiCommandParameter))
                {
                    antiCommand.Execute(antiCommandParameter);
                }
                return true;
            }
            return base.OnBackButtonPressed();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // The toolbar item's constructor bindings resolve only against a binding context, so
            // it must get the same object as the page.
            this._editLocationListToolbarItem.BindingContext = this.BindingContext;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // OnDisappearing sends the matching OutdoorAirClosed command.
            MapboxVisibilityService.GetInstance().ExecuteCommand(MapboxVisibilityService.Commands.OutdoorAirOpened);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            MapboxVisibilityService.GetInstance().ExecuteCommand(MapboxVisibilityService.Commands.OutdoorAirClosed);
        }
    }
}
