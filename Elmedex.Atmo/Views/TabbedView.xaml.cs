/*
 * Hosts several views as tabs: a row of header labels, a sliding highlight, and one content area
 * where only the selected view sits on screen. Each view added to Tabs, the class's content
 * property, gets a tappable header label recorded in a label-to-view map. The view is placed in
 * row 2 of the content grid, and every view after the first is pushed one width to the right.
 * Tapping a header runs an async command that animates the highlight and both contents together.
 * It then updates the selected label, view and index, and runs the view's attached
 * OnAppearingCommand.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Helpers;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    [ContentProperty(nameof(Tabs))]
    public partial class TabbedView : ContentView
    {
        #region Private Properties
        /// <summary>
        /// Length of each slide in milliseconds. The highlight and both content moves use the same
        /// value so they finish together.
        /// </summary>
        private const uint ANIMATION_DURATION = 250;
        /// <summary>
        /// Links each generated header label to its view. The tap handler finds the target view
        /// here and counts entries to get its index.
        /// </summary>
        private readonly Dictionary<Label, View> _tabMap;
        private readonly ObservableCollection<View> _tabs;
        private Label _selectedTabName;
        private View _selectedTabContent;
        /// <summary>
        /// Starts at 0, matching the first tab, which the collection handler selects.
        /// </summary>
        private int _selectedTabIndex;
        private ICommand _selectTabCommand;
        #endregion

        #region Public Properties
        /// <summary>
        /// Attached to each child view to give its header text; a null value shows "Tab".
        /// </summary>
        public static readonly BindableProperty TabNameProperty = BindableProperty.CreateAttached(
                                                                                                "TabName", 
                                                                                                typeof(string), 
                                                                                                typeof(TabbedView), 
                                                                                                null,
                                                                                                BindingMode.TwoWay);

        public static string GetTabName(BindableObject bindable)
        {
            return (string)bindable.GetValue(TabNameProperty);
        }

        public static void SetTabName(BindableObject bindable, string view)
        {
            bindable.SetValue(TabNameProperty, view);
        }

        /// <summary>
        /// Attached to a child view and run with a null parameter after that tab is selected by a
        /// tap. It is not run for the first tab's initial selection.
        /// </summary>
        public static readonly BindableProperty OnAppearingCommandProperty = BindableProperty.CreateAttached(
                                                                                                             "OnAppearingCommand",
                                                                                                             typeof(ICommand),
                                                                                                             typeof(TabbedView),
                                                                                                             null,
                                                                                                             BindingMode.TwoWay);

        public static ICommand GetOnAppearingCommand(BindableObject bindable)
        {
            return (ICommand)bindable.GetValue(OnAppearingCommandProperty);
        }

        public static void SetOnAppearingCommand(BindableObject bindable, ICommand command)
        {
            bindable.SetValue(OnAppearingCommandProperty, command);
        }

        /// <summary>
        /// Exposed as IList, so additions still go through the observable collection and reach
        /// Tabs_CollectionChanged.
        /// </summary>
        public IList<View> Tabs => _tabs;
        #endregion Public Properties

        #region Constructor
        public TabbedView()
        {
            _tabMap = new Dictionary<Label, View>();
            _tabs = new ObservableCollection<View>();
            // Subscribed in the constructor so that every view added to Tabs gets a header, for
            // example views placed as XAML content through the ContentProperty attribute.
            _tabs.CollectionChanged += Tabs_CollectionChanged;
            var app = (App)App.Current;
            var asyncCommandFactory = app.Resolve<IAsyncCommandFactory>();
            _selectTabCommand = asyncCommandFactory.Invoke(Perform_SelectTab);

            var deviceHelper = app.Resolve<IDeviceHelper>();
            // Set before any tab arrives, because the collection handler uses WidthRequest for
            // off-screen offsets and header widths.
            WidthRequest = deviceHelper.GetDeviceWidth(); 
            InitializeComponent();
        }
        #endregion Constructor

        #region Event Handlers
        private void Tabs_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only additions are handled; removing or replacing a view leaves headers, map and
            // layouts as they were.
            if(e.Action != NotifyCollectionChangedAction.Add)
            {
                return;
            }

            foreach (var child in e.NewItems)
            {
                if(!(child is View view))
                {
                    continue;
                }

                var tabName = GetTabName(view);
                var tabHeaderLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Text = tabName ?? "Tab"
                };
               
                tabHeaderLabel.GestureRecognizers.Add(new TapGestureRecognizer
                {
                    Command = _selectTabCommand,
                    CommandParameter = tabHeaderLabel,
                });

                Grid.SetRow(view, 2);
                Grid.SetColumn(view, 0);
              
                // Count already includes the new item, so only the first added tab sees 1 and
                // becomes selected at offset 0. Later tabs wait one width to the right.
                if (_tabs.Count > 1)
                {
                    tabHeaderLabel.Style = _unselectedTabStyle;
                    view.TranslationX = WidthRequest;
                }
                else
                {
                    tabHeaderLabel.Style = _selectedTabStyle;
                    _selectedTabName = tabHeaderLabel;
                    view.TranslationX = 0;
                    _selectedTabContent = view;
                }

                _tabMap[tabHeaderLabel] = view;
                _tabNameLayout.Children.Add(tabHeaderLabel);
                _tabContentLayout.Children.Add(view);
            }

            // Headers and highlight share the width evenly: with WidthRequest 360 and three tabs,
            // each gets 120. The width is recomputed after every addition, so earlier headers are
            // resized too.
            var segmentWidth = WidthRequest / _tabs.Count;
            _highlight.WidthRequest = segmentWidth;

            foreach(var item in _tabMap)
            {
                item.Key.WidthRequest = segmentWidth;
            }
        }
        #endregion Event Handlers

        #region Private Methods      
        private async Task Perform_SelectTab(object parameter, CancellationToken cancellationToken)
        {
            // The command parameter is the tapped header label. A non-label, or the label already
            // selected, does nothing.
            var tabName = parameter as Label;

            if(tabName == null || tabName == _selectedTabName)
            {
                return;
            }

            var tabIndex = 0;
            foreach (var item in _tabMap)
            {
                if (item.Key == tabName)
                {
                    var tabContent = item.Value;

                    var previousSelectedTabIndex = _selectedTabIndex;

                    if (_selectedTabName != null)
                    {
                        _selectedTabName.Style = _unselectedTabStyle;
                    }

                    tabName.Style = _selectedTabStyle;

                    // Moving to a tab later in the enumeration slides the old content left by one
                    // width; otherwise it slides right. Example: going from index 0 to 2 sends the
                    // old view to -WidthRequest while the new one slides from its stored offset to
                    // 0.
                    var tabContentOffset = tabIndex > previousSelectedTabIndex ? -WidthRequest : WidthRequest;

                    // The highlight moves to the tapped label's X. All three animations start
                    // before any is awaited, so they run at the same time.
                    var moveHighlight = _highlight.TranslateTo(tabName.X, 0, ANIMATION_DURATION, Easing.CubicInOut);
                    var moveOldTabContent = _selectedTabContent.TranslateTo(tabContentOffset, 0, ANIMATION_DURATION, Easing.CubicInOut);
                    var moveNewTabContent = tabContent.TranslateTo(0, 0, ANIMATION_DURATION, Easing.CubicInOut);

                    await Task.WhenAll(new[] { moveHighlight, moveOldTabContent, moveNewTabContent });

                    // Selection state changes only after the animations finish.
                    _selectedTabName = tabName;
                    _selectedTabContent = tabContent;
                    _selectedTabIndex = tabIndex;

                    // Both exits end the loop: return when no command is attached, break after
                    // running it.
                    var command = GetOnAppearingCommand(tabContent);

                    if (command == null)
                    {
                        return;
                    }

                    command.Execute(null);

                    break;
                }

                tabIndex++;
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if(Tabs?.Count > 0)
            {
                foreach (var tab in Tabs)
                {
                    // Each tab view gets this control's binding context whenever it changes, so
                    // tab content binds against the same source.
                    tab.BindingContext = BindingContext;
                }
            }
        }
        #endregion Private Methods
    }
}
