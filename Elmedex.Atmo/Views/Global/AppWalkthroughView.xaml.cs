/*
 * Walkthrough layout that, whenever its binding context changes, preloads the view model's
 * RemoteImageUri into the FFImageLoading cache so the image can be shown from the cache.
 */
using Elmedex.Atmo.ViewModels.Global;
using FFImageLoading;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views.Global
{
    public partial class AppWalkthroughView : StackLayout
    {
        public AppWalkthroughView()
        {
			InitializeComponent();
        }

        /// <summary>
        /// The base call runs first so bindings update; the preload is then awaited without
        /// blocking the caller.
        /// </summary>
        protected async override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            await SetupImage();
        }

        public async Task SetupImage()
        {
            var viewModel = this.BindingContext as AppWalkthroughViewModel;

            // Does nothing when the context is not an AppWalkthroughViewModel or has no image URI.
            if (viewModel != null && !string.IsNullOrEmpty(viewModel.RemoteImageUri))
            {
                try
                {
                    await ImageService.Instance.LoadUrl(viewModel.RemoteImageUri).PreloadAsync();
                }
                catch (Exception cannotPreloadCarousel)
                {
                    // If we don't have internet access, we won't be able to preload the image
                }
            }
        }
    }
}
