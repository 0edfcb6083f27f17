/*
 * Android navigation renderer base that adds slide animations to page transitions and lets the
 * page on top tint the navigation bar icons. It keeps a PropertyChanged subscription on the
 * current page. The subscription moves each time the element is set or its CurrentPage changes,
 * and it is dropped on dispose. When that page's IconColor attached value changes to anything but
 * Color.Default, the color is copied to the ConexNavigationPage's BarIconColor. Push and pop first
 * notify a ConexNavigationPage through OnWillPush or OnWillPop, then hand over to the base
 * renderer.
 */
using System.ComponentModel;
using Android.Content;
using Elmedex.ConEx.Services.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.Platform.Android.AppCompat;
using Resource = Elmedex.ConEx.Services.Droid.Resource;

namespace Elmedex.ConEx.Services.Droid.Renderers
{
    public abstract class ConexNavigationPageRenderer : NavigationPageRenderer
    {
        /// <summary>
        /// Page whose PropertyChanged is subscribed right now, held so the handler can be removed
        /// from exactly this page when it is replaced or the renderer is disposed.
        /// </summary>
        private Page _currentPage;

        protected ConexNavigationPageRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<NavigationPage> e)
        {
            base.OnElementChanged(e);

            OnCurrentPageChanged();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == NavigationPage.CurrentPageProperty.PropertyName)
            {
                OnCurrentPageChanged();
            }
        }

        /// <summary>
        /// Unsubscribes before switching, so a page left lower in the stack keeps no handler
        /// pointing at this renderer, and re-selecting the same page never subscribes it twice.
        /// </summary>
        private void OnCurrentPageChanged()
        {
            if (_currentPage != null)
            {
                _currentPage.PropertyChanged -= CurrentPage_PropertyChanged;
            }

            _currentPage = Element.CurrentPage;

            if (_currentPage != null)
            {
                _currentPage.PropertyChanged += CurrentPage_PropertyChanged;
            }
        }

        protected virtual void CurrentPage_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == NavigationPage.IconColorProperty.PropertyName)
            {
                if (Element is ConexNavigationPage navigationPage && navigationPage.CurrentPage != null)
                {
                    // Color.Default means the page set no icon color, so the bar keeps whatever
                    // icon color it already has.
                    Color color = NavigationPage.GetIconColor(navigationPage.CurrentPage);
                    if (color != Color.Default)
                    {
                        navigationPage.BarIconColor = color;
                    }
                }
            }
        }

        protected override void SetupPageTransition(AndroidX.Fragment.App.FragmentTransaction transaction,
            bool isPush)
        {
            base.SetupPageTransition(transaction, isPush);

            // Set after the base setup so these enter and exit animations take the place of any
            // the base transaction configured.
            if (isPush)
            {
                transaction.SetCustomAnimations(Resource.Animation.slide_left_in, Resource.Animation.slide_left_out);
            }
            else
            {
                transaction.SetCustomAnimations(Resource.Animation.slide_right_in, Resource.Animation.slide_right_out);
            }
        }

        protected override System.Threading.Tasks.Task<bool> OnPushAsync(Page view, bool animated)
        {
            if (Element is ConexNavigationPage navigationPage)
            {
                // Called before the base push starts, so the navigation page can react ahead of
                // the transition.
                navigationPage.OnWillPush();
            }

            return base.OnPushAsync(view, animated);
        }

        protected override System.Threading.Tasks.Task<bool> OnPopViewAsync(Page page, bool animated)
        {
            if (Element is ConexNavigationPage navigationPage)
            {
                navigationPage.OnWillPop();
            }

            return base.OnPopViewAsync(page, animated);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing && _currentPage != null)
            {
                _currentPage.PropertyChanged -= CurrentPage_PropertyChanged;
            }
        }
    }
}
