/*
 * Extends the shared navigation page with per-page settings that pages carry as attached bindable
 * properties: status bar presence, a decoration image, and an accessibility format string for that
 * image. A flag for tablet modal display can be read both from this page and from any other
 * bindable object. A static constructor picks navigation bar colors once, by runtime platform.
 * Back presses first step an active setup flow back, then fall through to normal navigation.
 */
using Elmedex.Atmo.Pages.Provisioning;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.ConEx.Services.Views;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    public class AtmoNavigationPage : ConexNavigationPage
    {
        /// <summary>
        /// Defaults to true, so a page shows the status bar unless it sets this to false.
        /// </summary>
        public static readonly BindableProperty HasStatusBarProperty = BindableProperty.CreateAttached("HasStatusBar", typeof(bool), typeof(Xamarin.Forms.Page), true);

        public static bool GetHasStatusBar(BindableObject page)
        {
            return (bool) page.GetValue(HasStatusBarProperty);
        }

        public static void SetHasStatusBar(BindableObject page, bool value)
        {
            page.SetValue(HasStatusBarProperty, value);
        }

        /// <summary>
        /// Defaults to null, so pages that set nothing carry no decoration.
        /// </summary>
        public static readonly BindableProperty DecorationProperty = BindableProperty.CreateAttached("Decoration", typeof(ImageSource), typeof(Page), null);

        public static ImageSource GetDecoration(BindableObject page)
        {
            return (ImageSource)page.GetValue(DecorationProperty);
        }

        public static void SetDecoration(BindableObject page, ImageSource value)
        {
            page.SetValue(DecorationProperty, value);
        }

        /// <summary>
        /// Stored separately from the image and also null by default.
        /// </summary>
        public static readonly BindableProperty DecorationAccessibilityFormatProperty = BindableProperty.CreateAttached("DecorationAccessibilityFormat", typeof(string), typeof(Page), null);

        public static string GetDecorationAccessibilityFormat(BindableObject page)
        {
            return (string)page.GetValue(DecorationAccessibilityFormatProperty);
        }

        public static void SetDecorationAccessibilityFormat(BindableObject page, string value)
        {
            page.SetValue(DecorationAccessibilityFormatProperty, value);
        }

        /// <summary>
        /// Created as a regular property, not an attached one, yet the static accessors below still
        /// read and write it on any bindable object; it defaults to false.
        /// </summary>
        public static BindableProperty ShowModalTabletSpecificProperty = BindableProperty.Create("ShowModalTabletSpecific", typeof(bool), typeof(AtmoNavigationPage), false);

        public bool ShowModalTabletSpecific
        {
            get { return (bool)GetValue(ShowModalTabletSpecificProperty); }
            set { SetValue(ShowModalTabletSpecificProperty, value); }
        }

        public static bool GetShowModalTabletSpecific(BindableObject page)
        {
            return (bool)page.GetValue(ShowModalTabletSpecificProperty);
        }

        public static void SetShowModalTabletSpecific(BindableObject page, bool value)
        {
            page.SetValue(ShowModalTabletSpecificProperty, value);
        }

        /// <summary>
        /// Runs once per type; on platforms other than iOS and Android, these defaults are left
        /// untouched.
        /// </summary>
        static AtmoNavigationPage()
        {
            if (Device.RuntimePlatform == Device.iOS)
            {                
                DefaultNavigationBarColor = Color.White;
                DefaultNavigationBarTextColor = Color.Black;
                DefaultNavigationBarIconColor = AtmoColor.Gray1;
            }
            else if (Device.RuntimePlatform == Device.Android)
            {
                DefaultNavigationBarColor = AtmoColor.DarkBlue;
                DefaultNavigationBarTextColor = AtmoColor.OffWhite1;
                DefaultNavigationBarIconColor = AtmoColor.OffWhite1;
            }
        }

        public AtmoNavigationPage() : base() { }

        public AtmoNavigationPage(Page root) : base(root) { }

        /// <summary>
        /// The flow is popped only when the current page is a setup container whose binding context
        /// is the flow service. The base handler still runs afterwards, and its result is returned.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (CurrentPage is SetupContainerPage setupContainer)
                if (setupContainer.BindingContext is ISetupFlowService setupFlowService)
                    setupFlowService.Pop();

            return base.OnBackButtonPressed();
        }
    }
}
