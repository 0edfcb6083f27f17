/*
 * Walkthrough page whose carousel holds view models. Each time the page appears, it asks a view
 * factory for the matching view of every walkthrough view model and waits for that view's image
 * setup. The factory is resolved once, in the constructor.
 */
using System;
using Elmedex.ConEx.Services.Bootstrapping;
using Elmedex.Atmo.PageModels.Global;
using Elmedex.Atmo.ViewModels.Global;
using Elmedex.Atmo.Views.Global;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Elmedex.Atmo.Views.Behaviors;

namespace Elmedex.Atmo.Pages.Global
{
    public partial class AppWalkthroughPage : ContentPage
    {
        readonly IViewFactory<View> _viewFactory;

        public AppWalkthroughPage()
        {
            InitializeComponent();

            // The cast requires Application.Current to be the App type; the factory comes from its
            // container.
            _viewFactory = ((App)Application.Current).Resolve<IViewFactory<View>>(); 

        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // Images are set up one at a time in carousel order, since each SetupImage is awaited
            // before the next item.
            foreach (var item in this._carousel.ItemsSource)
            {
                if (item is AppWalkthroughViewModel model)
                {
                    // A resolved view that is not an AppWalkthroughView becomes null through the
                    // as-cast and is skipped.
                    var view = _viewFactory.Resolve(model) as AppWalkthroughView;

                    if (view != null)
                    {
                        await view.SetupImage();
                    }
                }
            }
        }
    }

}
