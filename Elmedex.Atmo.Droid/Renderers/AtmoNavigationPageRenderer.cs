/*
 * Extends the shared navigation page renderer with Android-specific toolbar and window handling
 * for the app's navigation pages. It applies status bar and fullscreen flags, a decoration logo, a
 * custom title and left-side icon buttons, and it labels toolbar items and the back button for
 * screen readers. Each time the element or its current page changes, the same set of SetUp methods
 * runs again. A static stack shared by every instance tracks attached renderers, so only the
 * top-most one is exposed to accessibility traversal. A culture-change subscription keeps the back
 * button description in step with the language, and is removed when the element changes or the
 * renderer is disposed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Views.Accessibility;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using Elmedex.ConEx.Services;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Droid.Effects;
using Elmedex.ConEx.Services.Droid.Renderers;
using Elmedex.ConEx.Services.Messaging;
using Elmedex.ConEx.Services.Persistence;
using Elmedex.ConEx.Services.Views;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Elmedex.Atmo.PlatformConfiguration.AndroidSpecific;
using Elmedex.Atmo.Views;
using Button = Android.Widget.Button;
using View = Android.Views.View;
using AndroidX.Fragment.App;
using Application = Xamarin.Forms.Application;
using Color = Xamarin.Forms.Color;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;
using ImageButton = Android.Widget.ImageButton;
using FragmentTransaction = AndroidX.Fragment.App.FragmentTransaction;

[assembly: ExportRenderer(typeof(AtmoNavigationPage), typeof(Elmedex.Atmo.Droid.Renderers.AtmoNavigationPageRenderer))]

namespace Elmedex.Atmo.Droid.Renderers
{
    public class AtmoNavigationPageRenderer : ConexNavigationPageRenderer
    {
        /// <summary>
        /// Horizontal container inserted once at the start of the toolbar and reused. Its children
        /// are rebuilt from the current page's LeftToolbarItems on each refresh.
        /// </summary>
        private LinearLayout _leftToolbarItems;
        /// <summary>
        /// Holds at most one PropertyChanged handler per toolbar item, so re-running setup swaps
        /// the old handler out instead of stacking handlers.
        /// </summary>
        private readonly Dictionary<ToolbarItem, PropertyChangedEventHandler> _toolbarItemHandlers = new Dictionary<ToolbarItem, PropertyChangedEventHandler>();

        public AtmoNavigationPageRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<NavigationPage> e)
        {
            // If the activity is already destroyed, nothing runs, including the base call, so no
            // views are created against a dead window.
            if ((MainActivity.Instance as Activity)?.IsDestroyed == true)
            {
                return;
            }
            
            base.OnElementChanged(e);

            if (e.OldElement != null)
            {
                UnsubscribeFromCultureChangeEvent();
            }

            if (e.NewElement != null)
            {
                // Any culture change re-reads the localized back button description. The
                // subscription is keyed by this renderer and removed in
                // UnsubscribeFromCultureChangeEvent.
                SafeMessagingCenter.Subscribe<ICultureService, CultureInfo>(this, "CurrentCultureChanged", (cultureService, cultureInfo) =>
                {
                    SetUpBackButtonAccessibility();
                });

                SetUpStatusBar();
                SetUpAccessibility();
                SetUpBackButtonAccessibility();
                SetUpDecoration();
                SetUpCustomTitle();
                SetUpLeftToolbarItems();
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // A new current page has its own attached properties and toolbar items, so every
            // per-page setting is applied again.
            if (e.PropertyName == NavigationPage.CurrentPageProperty.PropertyName)
            {
                SetUpStatusBar();
                SetUpBackgroundColor();
                SetUpAccessibility();

                SetUpDecoration();
                SetUpCustomTitle();
                SetUpLeftToolbarItems();
                // One-shot retry: returning false stops the timer after a single run. The
                // decoration is applied again about 10 ms later, after the toolbar has been laid
                // out for the new page.
                Device.StartTimer(TimeSpan.FromMilliseconds(10), () =>
                {
                    SetUpDecoration();
                    return false;
                });
            }
            else if (e.PropertyName == NavigationPage.BarTextColorProperty.PropertyName)
            {
                if (Element is AtmoNavigationPage navPage)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        MainActivity activity = MainActivity.Instance;
                        activity.Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
                        
                        // Status bar colour follows the bar background: NightModeBlue keeps
                        // NightModeBlue, and any other colour becomes DarkBlue. SetStatusBarColor
                        // exists only from Lollipop on.
                        if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
                        {
                            if (navPage.BarBackgroundColor == AtmoColor.NightModeBlue)
                            {
                                activity.Window.SetStatusBarColor(AtmoColor.NightModeBlue.ToAndroid());
                            }
                            else
                            {
                                activity.Window.SetStatusBarColor(AtmoColor.DarkBlue.ToAndroid());
                            }
                        }
                        
                        SetUpDecoration();
                    });
                }
            }
        }
        /// <summary>
        /// Reacts to property changes on the current page itself, not the navigation page. A title
        /// change refreshes the decoration's content description, and a CustomTitle change
        /// refreshes the custom title view.
        /// </summary>
        protected override void CurrentPage_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.CurrentPage_PropertyChanged(sender, e);
            if (e.PropertyName == Xamarin.Forms.Page.TitleProperty.PropertyName)
            {
                SetUpDecoration();
                Device.StartTimer(TimeSpan.FromMilliseconds(10), () =>
                {
                    //fallback for when page's title is set to null initially
                    SetUpDecoration();
                    return false;
                });
            }
            else if (e.PropertyName == Elmedex.Atmo.PlatformConfiguration.AndroidSpecific.Page.CustomTitleProperty.PropertyName)
            {
                SetUpCustomTitle();
            }
        }

        protected override void SetupPageTransition(FragmentTransaction transaction, bool isPush)
        {
            base.SetupPageTransition(transaction, isPush);
            if (isPush)
            {
                transaction.SetTransition(17760263);
            }
            else
            {
                transaction.SetTransition(17760262);
            }
        }

        /// <summary>
        /// A page whose background is still the default Color gets White. Pages with any explicit
        /// colour keep it.
        /// </summary>
        void SetUpBackgroundColor()
        {
            if (Element.CurrentPage.BackgroundColor == default(Color))
            {
                Element.CurrentPage.BackgroundColor = Color.White;
            }
        }

        /// <summary>
        /// The HasStatusBar attached property of the current page decides the window state: true
        /// clears the Fullscreen flag, false sets it.
        /// </summary>
        void SetUpStatusBar()
        {
            MainActivity activity = MainActivity.Instance;

            if (AtmoNavigationPage.GetHasStatusBar(Element.CurrentPage))
            {
                activity.Window.ClearFlags(WindowManagerFlags.Fullscreen);
            }
            else
            {
                activity.Window.AddFlags(WindowManagerFlags.Fullscreen);
            }
        }

        void SetUpAccessibility()
        {
            try
            {
                SetUpToolbarItems();

                if (Element.CurrentPage?.ToolbarItems is INotifyPropertyChanged notificationCollection)
                {
                    // Removing before adding keeps exactly one subscription, even though this runs
                    // on every page change.
                    notificationCollection.PropertyChanged -= OnToolbarItemsPropertyChanged;
                    notificationCollection.PropertyChanged += OnToolbarItemsPropertyChanged;
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void OnToolbarItemsPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            SetUpToolbarItems();
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();

            // The previously attached renderer, if any, is hidden from accessibility, and this one
            // becomes the only traversable navigation page.
            if(_rendererStack.TryPeek(out AtmoNavigationPageRenderer renderer))
            {
                renderer.DisableAccessibility();
            }
            
            //Ensure that accessibility traversal happens only on the Top Renderer
            EnableAccessibility();
            _rendererStack.Push(this);
        }

        protected override void OnDetachedFromWindow()
        {
            base.OnDetachedFromWindow();

            // Normal case: this renderer is on top, so it is popped and disabled. When it sits
            // lower in the stack, it is removed without disturbing the order of the rest.
            if (_rendererStack.TryPeek(out AtmoNavigationPageRenderer recentRenderer) && this == recentRenderer && _rendererStack.TryPop(out recentRenderer))
            {
                DisableAccessibility();
            }
            else if (_rendererStack.Contains(this))
            {
                // A Stack enumerates from the top down, and the constructor pushes in enumeration
                // order, so Reverse is needed to keep the order. Example: bottom-to-top A, B, C
                // with B detaching; Where gives C, A, Reverse gives A, C, and the new stack again
                // has C on top.
                _rendererStack = new Stack<AtmoNavigationPageRenderer>(_rendererStack.Where(r => r != this).Reverse());
            }

            // Whichever renderer is now on top becomes traversable again.
            if (_rendererStack.TryPeek(out AtmoNavigationPageRenderer previousRenderer))
            {
                previousRenderer.EnableAccessibility();
            }
        }

        void EnableAccessibility()
        {
            try
            {
                // This is needed so that all important elements in the ViewHierarchy are available for accessibility traversal 
                ImportantForAccessibility = ImportantForAccessibility.Yes;
            }
            catch (ObjectDisposedException)
            {
            }
        }

        void DisableAccessibility()
        {
            try 
            { 
                // This is needed so that stacked screens do not perform accessibility traversal
                ImportantForAccessibility = ImportantForAccessibility.NoExcludeDescendants;
            }
            catch (ObjectDisposedException)
            {
            }
        }

        /// <summary>
        /// Toolbar items are matched to native menu items by position, and the menu is only filled
        /// once the page appears. The work is therefore deferred to a handler that runs at the
        /// page's next Appearing.
        /// </summary>
        void SetUpToolbarItems()
        {
            try
            {
                EventHandler appearing = null;
                appearing = (sender, e) =>
                {
                    try
                    {
                        // The handler removes itself first, so each registration runs only once.
                        Element.CurrentPage.Appearing -= appearing;
                        var toolbar = GetToolbar();
                        if (toolbar == null)
                        {
                            return;
                        }

                        int index = 0;
                        // Items beyond the number of native menu entries are skipped. For example,
                        // with 3 Forms items and a menu of size 2, only indexes 0 and 1 are set
                        // up.
                        foreach (ToolbarItem toolbarItem in Element.CurrentPage.ToolbarItems)
                        {
                            if (index < toolbar.Menu.Size())
                            {
                                SetUpToolbarItem(toolbarItem, index);
                            }

                            index++;
                        }
                    }
                    catch
                    {
                    }
                };
                Element.CurrentPage.Appearing += appearing;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Requires the toolbar view to exist. The left container is created and added only on the
        /// first call, then refilled for the current page.
        /// </summary>
        void SetUpLeftToolbarItems()
        {
            var toolbar = GetToolbar();
            if (toolbar == null)
            {
                return;
            }
            
            if (_leftToolbarItems == null)
            {
                _leftToolbarItems = new LinearLayout(Context)
                {
                    Orientation = Android.Widget.Orientation.Horizontal,
                    LayoutParameters = new ViewGroup.LayoutParams(
                        ViewGroup.LayoutParams.WrapContent,
                        ViewGroup.LayoutParams.WrapContent
                    )
                };
                
                _leftToolbarItems.SetPadding(0, 0,
                    Resources.GetDimensionPixelSize(Resource.Dimension.toolbar_item_padding_right), 0);
                
                // Index 0 places the container before the toolbar's other children.
                toolbar.AddView(_leftToolbarItems, 0);
            }

            SetLeftToolbarItems();
            
            if (!(Element.CurrentPage is LeftToolbarItemsContentPage page))
            {
                return;
            }
            
            if (page.LeftToolbarItems == null)
            {
                return;
            }
            
            // The same remove-then-add pattern keeps a single collection subscription per page.
            page.LeftToolbarItems.CollectionChanged -= OnLeftToolbarItemsCollectionChanged;
            page.LeftToolbarItems.CollectionChanged += OnLeftToolbarItemsCollectionChanged;
        }

        private void OnLeftToolbarItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            SetLeftToolbarItems();
        }

        /// <summary>
        /// Rebuilds the left buttons from scratch. The container stays Gone unless at least one
        /// item produced a button.
        /// </summary>
        void SetLeftToolbarItems()
        {
            if (GetToolbar() == null)
            {
                return;
            }

            if (_leftToolbarItems == null)
            {
                return;
            }
            
            _leftToolbarItems.RemoveAllViews();
            _leftToolbarItems.Visibility = ViewStates.Gone;
            
            if (!(Element.CurrentPage is LeftToolbarItemsContentPage page))
            {
                return;
            }
            
            if (page.LeftToolbarItems == null)
            {
                return;
            }
            
            foreach (var item in page.LeftToolbarItems)
            {
                var leftMenuItem = GetLeftMenuItem(item);
                if (leftMenuItem != null)
                {
                    _leftToolbarItems.AddView(leftMenuItem);
                    _leftToolbarItems.Visibility = ViewStates.Visible;
                }
            }
        }

        /// <summary>
        /// Only items whose Icon resolves to a drawable get a button. An item with no icon, or with
        /// an unknown file, returns null and is left out of the toolbar.
        /// </summary>
        View GetLeftMenuItem(ToolbarItem toolbarItem)
        {
            FileImageSource icon = toolbarItem.Icon;
            if (icon != null)
            {
                var drawable = Xamarin.Forms.Platform.Android.ResourceManager.GetDrawable(Context, icon.File);
                if (drawable != null)
                {
                    var padding = Resources.GetDimensionPixelSize(Resource.Dimension.toolbar_item_icon_plus_padding);
                    var imageButton = new ImageButton(Context);
                    imageButton.SetImageDrawable(drawable);
                    imageButton.SetBackground(null);
                    imageButton.SetScaleType(ImageView.ScaleType.FitCenter);
                    imageButton.SetPadding(padding, padding, padding, padding);
                    // Tapping runs the item's Command with its CommandParameter.
                    imageButton.SetOnClickListener(new ToolbarItemClickListener(toolbarItem));
                    return imageButton;
                }
            }

            return null;
        }

        /// <summary>
        /// Only items that carry an AccessibilityEffect are handled. Any later property change on
        /// such an item re-applies the label for the same menu index.
        /// </summary>
        void SetUpToolbarItem(ToolbarItem toolbarItem, int index)
        {
            try
            {
                if (toolbarItem.Effects.Any(x => x is Elmedex.ConEx.Services.AccessibilityEffect))
                {
                    if (_toolbarItemHandlers.TryGetValue(toolbarItem, out PropertyChangedEventHandler oldHandler))
                    {
                        toolbarItem.PropertyChanged -= oldHandler;
                    }

                    PropertyChangedEventHandler handler = (sender, e) =>
                     {
                         SetUpToolbarItemAccessibility(toolbarItem, index);
                     };
                    _toolbarItemHandlers[toolbarItem] = handler;
                    toolbarItem.PropertyChanged += handler;

                    SetUpToolbarItemAccessibility(toolbarItem, index);
                }
            }
            catch
            {
            }
        }

        void SetUpToolbarItemAccessibility(ToolbarItem toolbarItem, int index)
        {
            try
            {
                var menuItem = GetMenuItem(index);
                // The content description is written as the menu title only when the native title
                // is empty, as for icon-only items. Existing text titles are left unchanged.
                if (string.IsNullOrEmpty(menuItem?.TitleFormatted?.ToString()))
                {
                    menuItem.SetTitle(Elmedex.ConEx.Services.Droid.Effects.AccessibilityEffect.GetContentDescription(toolbarItem));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns null when there is no toolbar or the index is past the end of the menu.
        /// </summary>
        IMenuItem GetMenuItem(int index)
        {
            var toolbar = GetToolbar();
            if (toolbar == null)
            {
                return null;
            }

            if (index >= toolbar.Menu.Size())
            {
                return null;
            }

            return toolbar.Menu.GetItem(index);
        }

        /// <summary>
        /// Each missing piece — toolbar, App instance, content service or string — ends the method
        /// quietly and leaves the existing back button description in place.
        /// </summary>
        void SetUpBackButtonAccessibility()
        {
            try
            {
                var toolbar = GetToolbar();
                if (toolbar == null)
                {
                    return;
                }

                if (!(Application.Current is App app))
                {
                    return;
                }
                
                IReplicatedContentService replicatedContentService = app.Resolve<IReplicatedContentService>();
                if (replicatedContentService == null)
                {
                    return;
                }
                
                string backButtonContentDescription;
                if ((backButtonContentDescription = replicatedContentService.GetString("Accessibility_Trait_Back")) == null)
                {
                    return;
                }
                
                toolbar.NavigationContentDescription = backButtonContentDescription;
            }
            catch
            {
            }
        }

        /// <summary>
        /// The logo view comes from the toolbar layout. When the current page has a FileImageSource
        /// decoration, the logo is shown; otherwise it is hidden.
        /// </summary>
        void SetUpDecoration()
        {
            var navigationDecorationAtmLogoImageView = FindViewById<ImageView>(Resource.Id.navigation_decoration_atm_logo_image_view);
            if (navigationDecorationAtmLogoImageView == null)
            {
                return;
            }

            var toolbar = GetToolbar();
            if (toolbar == null)
            {
                return;
            }

            string imagePath = (AtmoNavigationPage.GetDecoration(Element.CurrentPage) as FileImageSource)?.File;
            if (!string.IsNullOrEmpty(imagePath))
            {
                var navigationDecorationAtmLogoImageViewLayoutParams = navigationDecorationAtmLogoImageView.LayoutParameters;
                var drawable = Xamarin.Forms.Platform.Android.ResourceManager.GetDrawable(Context, imagePath);


                navigationDecorationAtmLogoImageView.SetImageDrawable(drawable);
                navigationDecorationAtmLogoImageView.Visibility = ViewStates.Visible;

                var decorationAccessibilityFormat = AtmoNavigationPage.GetDecorationAccessibilityFormat(Element.CurrentPage);
                if (!string.IsNullOrEmpty(decorationAccessibilityFormat))
                {
                    // The page Title is passed as argument {0}. For example, format "{0}, logo"
                    // with title "Home" gives "Home, logo" as the toolbar's content description.
                    toolbar.ContentDescription = string.Format(decorationAccessibilityFormat, Element.CurrentPage.Title);
                }
            }
            else
            {
                navigationDecorationAtmLogoImageView.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// The CustomTitle attached property drives a separate text view. An empty or null value
        /// clears the text and hides the view.
        /// </summary>
        void SetUpCustomTitle()
        {
            var customTitleTextView = FindViewById<TextView>(Resource.Id.custom_title_text_view);
            if (customTitleTextView == null)
            {
                return;
            }

            string title = Elmedex.Atmo.PlatformConfiguration.AndroidSpecific.Page.GetCustomTitle(Element.CurrentPage);
            if (!string.IsNullOrEmpty(title))
            {
                customTitleTextView.Text = title;
                customTitleTextView.Visibility = ViewStates.Visible;
            }
            else
            {
                customTitleTextView.Text = null;
                customTitleTextView.Visibility = ViewStates.Gone;
            }
        }

        private Toolbar GetToolbar()
        {
            return FindViewById<Toolbar>(Resource.Id.toolbar);
        }

        void UnsubscribeFromCultureChangeEvent()
        {
            SafeMessagingCenter.Unsubscribe<ICultureService, CultureInfo>(this, "CurrentCultureChanged");
        }

        /// <summary>
        /// The culture subscription is removed only on managed disposal, after the base renderer
        /// has been disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing)
            {
                UnsubscribeFromCultureChangeEvent();
            }
        }

        /// <summary>
        /// A Java.Lang.Object subclass, so it can be handed to Android as a native click listener
        /// for the left toolbar buttons.
        /// </summary>
        private class ToolbarItemClickListener : Java.Lang.Object, View.IOnClickListener
        {
            private readonly ToolbarItem _toolbarItem;

            public ToolbarItemClickListener(ToolbarItem toolbarItem)
            {
                _toolbarItem = toolbarItem;
            }

            public void OnClick(View v)
            {
                _toolbarItem?.Command?.Execute(_toolbarItem?.CommandParameter);
            }
        }

        /// <summary>
        /// Static, so it is shared by every navigation renderer in the process. The top holds the
        /// most recently attached renderer that is still attached.
        /// </summary>
        private static Stack<AtmoNavigationPageRenderer> _rendererStack = new Stack<AtmoNavigationPageRenderer>();
    }
}
