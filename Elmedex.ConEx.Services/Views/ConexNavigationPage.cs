/*
 * Navigation page that copies the shared default bar colours into each new instance and lets every
 * page carry its own bar background colour, bar text colour and back-button lock as attached
 * properties. A colour change on a page, the navigation page appearing, and the push and pop hooks
 * all call the page extension SetNavigationBarProperties for the page that is, or is about to be,
 * on top. Back presses check the current page's lock before any base handling runs. The static
 * defaults must be assigned before a page is constructed, because they are read only in the
 * constructor.
 */
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Elmedex.ConEx.Services.Navigation;
using Page = Xamarin.Forms.Page;

namespace Elmedex.ConEx.Services.Views
{
    public class ConexNavigationPage : Xamarin.Forms.NavigationPage
    {
        /// <summary>
        /// Icon tint for the bar, seeded from DefaultNavigationBarIconColor in the constructor and
        /// otherwise Color.Default.
        /// </summary>
        public static readonly BindableProperty BarIconColorProperty =
            BindableProperty.Create(propertyName: nameof(BarIconColor),
                                    returnType: typeof(Color),
                                    declaringType: typeof(ConexNavigationPage),
                                    defaultValue: Color.Default,
                                    defaultBindingMode: BindingMode.OneWay,
                                    null, null, null, null, null);

        /// <summary>
        /// Attached to the pushed page rather than the navigation page, so each page decides for
        /// itself whether a back press is swallowed while it is current.
        /// </summary>
        public static readonly BindableProperty IsBackButtonDisabledProperty =
            BindableProperty.CreateAttached(propertyName: "IsBackButtonDisabled",
                                             returnType: typeof(bool),
                                             declaringType: typeof(Page),
                                             defaultValue: false,
                                             defaultBindingMode: BindingMode.OneWay,
                                             null, null, null, null, null);

        /// <summary>
        /// Any change re-applies the bar styling for the page it was set on, through the change
        /// callback.
        /// </summary>
        public static readonly BindableProperty NavigationBarBackgroundColorProperty =
            BindableProperty.CreateAttached(propertyName: "NavigationBarBackgroundColor",
                                            returnType: typeof(Color),
                                            declaringType: typeof(ConexNavigationPage),
                                            defaultValue: Color.Default,
                                            defaultBindingMode: BindingMode.OneWay,
                                            null, propertyChanged: PropertyChanged_NavigationBarBackgroundColor, null, null, null);

        public static readonly BindableProperty NavigationBarTextColorProperty =
            BindableProperty.CreateAttached(propertyName: "NavigationBarTextColor",
                                            returnType: typeof(Color),
                                            declaringType: typeof(ConexNavigationPage),
                                            defaultValue: Color.Default,
                                            defaultBindingMode: BindingMode.OneWay,
                                            null, propertyChanged: PropertyChanged_NavigationBarTextColor, null, null, null);

        /// <summary>
        /// These are read only when an instance is constructed, so changing them later leaves
        /// existing navigation pages as they are.
        /// </summary>
        public static Color DefaultNavigationBarColor { get; set; }
        public static Color DefaultNavigationBarTextColor { get; set; }
        public static Color DefaultNavigationBarIconColor { get; set; }

        public Color BarIconColor
        {
            get { return (Color)GetValue(BarIconColorProperty); }
            set { SetValue(BarIconColorProperty, value); }
        }

        public static bool GetIsBackButtonDisabled(BindableObject page)
        {
            return (bool)page.GetValue(IsBackButtonDisabledProperty);
        }

        public static void SetIsBackButtonDisabled(BindableObject page, bool value)
        {
            page.SetValue(IsBackButtonDisabledProperty, value);
        }

        public static Color GetNavigationBarBackgroundColor(BindableObject bindable)
        {
            return (Color)bindable.GetValue(NavigationBarBackgroundColorProperty);
        }

        public static void SetNavigationBarBackgroundColor(BindableObject bindable, Color value)
        {
            bindable.SetValue(NavigationBarBackgroundColorProperty, value);
        }

        public static Color GetNavigationBarTextColor(BindableObject bindable)
        {
            return (Color)bindable.GetValue(NavigationBarTextColorProperty);
        }

        public static void SetNavigationBarTextColor(BindableObject bindable, Color value)
        {
            bindable.SetValue(NavigationBarTextColorProperty, value);
        }

        /// <summary>
        /// Protected, so only subclasses can be created; both overloads run the same defaults
        /// setup.
        /// </summary>
        protected ConexNavigationPage()
        {
            InitNavigationBarProperties();
        }

        protected ConexNavigationPage(Page root) : base(root)
        {
            InitNavigationBarProperties();
        }

        void InitNavigationBarProperties()
        {
            this.BarBackgroundColor = DefaultNavigationBarColor;
            this.BarTextColor = DefaultNavigationBarTextColor;
            this.BarIconColor = DefaultNavigationBarIconColor;
            // Makes the iOS status bar text follow the luminosity of the bar text colour.
            this.On<iOS>().SetStatusBarTextColorMode(StatusBarTextColorMode.MatchNavigationBarTextLuminosity);
        }

        /// <summary>
        /// Returning true marks the press as handled, so a locked page blocks it; short-circuit
        /// evaluation means the base handler is never called in that case.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return GetIsBackButtonDisabled(CurrentPage) || base.OnBackButtonPressed();
        }

        static void PropertyChanged_NavigationBarBackgroundColor(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as Page).SetNavigationBarProperties();
        }

        static void PropertyChanged_NavigationBarTextColor(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as Page).SetNavigationBarProperties();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Restyles the bar for the current page whenever this navigation page is shown,
            // including the root page, which no push hook sees.
            CurrentPage.SetNavigationBarProperties();
        }

        public virtual void OnWillPush()
        {
            // A null Navigation or stack gives a null count, which compares false, so nothing is
            // styled; a single-page stack is skipped too.
            if (this.Navigation?.NavigationStack?.Count > 1)
            {
                CurrentPage.SetNavigationBarProperties();
            }
        }

        public virtual void OnWillPop()
        {
            var stack = this.Navigation?.NavigationStack;
            if (stack != null && stack.Count > 1)
            {
                // The page just below the top becomes visible after the pop: with stack [A, B, C]
                // the count is 3, index 1 picks B. With fewer than two pages nothing is styled.
                var ds = stack[stack.Count - 2];
                ds.SetNavigationBarProperties();
            }
        }
    }
}
