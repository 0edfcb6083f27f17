/*
 * Drives a carousel walkthrough shown modally. ViewModels holds the pages and
 * CarouselCurrentPosition the visible index. On each position change and each appearance, the Done
 * and Skip flags of the current page are copied into ShowButton and ShowSkip. Dismissing pops the
 * modal and then records through the walkthrough service that the walkthrough was seen. The
 * analytics detail tells a first-ever launch apart from a launch after an update.
 */
using Elmedex.Atmo.Services;
using Elmedex.Atmo.ViewModels.Global;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Navigation;
using Xamarin.Essentials;
using Xamarin.Forms;
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace Elmedex.Atmo.PageModels.Global
{
    public class AppWalkthroughPageModel : BasePageModel
    {

        private List<AppWalkthroughViewModel> _viewModels;
        private bool _showSkip;
        private bool _showButton;
        
        private int _carouselCurrentPosition = 0;

        private readonly IAppWalkthroughService _appWalkthroughService;
        private INavigator _navigator;
        public ICommand DismissCommand { get; set; }
        public List<AppWalkthroughViewModel> ViewModels { get => _viewModels;
            set => SetProperty(ref _viewModels, value); }

        public bool ShowSkip
        {
            get => _showSkip; set => SetProperty(ref _showSkip, value);
        }

        public bool ShowButton
        {
            get => _showButton; set => SetProperty(ref _showButton, value);
        }

        public int CarouselCurrentPosition
        {
            get => _carouselCurrentPosition;
            set => SetProperty(ref _carouselCurrentPosition, value);
        }

        public ICommand CarouselPositionChangedCommand { get; set; }

        public AppWalkthroughPageModel(INavigator navigator, IAppWalkthroughService appWalkthroughService)
        {
            _navigator = navigator;
            CarouselPositionChangedCommand = new Command(CarouselPositionChanged);
            _appWalkthroughService = appWalkthroughService;
            DismissCommand = new Command(PerformDismiss);
            ViewModels = new List<AppWalkthroughViewModel>();
        }

        /// <summary>
        /// Reads the flags of the page at the current index. If the index is outside the list, for
        /// example position 0 while ViewModels is still the empty list from the constructor, the
        /// exception is caught: ShowSkip becomes true and ShowButton keeps its previous value.
        /// </summary>
        private void CarouselPositionChanged()
        {
            try
            {
                ShowButton = ViewModels[CarouselCurrentPosition].ShouldShowDoneButton;
                ShowSkip = ViewModels[CarouselCurrentPosition].ShouldShowSkipButton;
            }
            catch(Exception)
            {
                ShowSkip = true;
            }

        }

        public override void OnAppearing(object sender, EventArgs e)
        {
            base.OnAppearing(sender, e);
            CarouselPositionChanged();
        }

        private async void PerformDismiss()
        {
            await _navigator.PopModalAsync();
            // Runs only after the modal pop has completed, so nothing is recorded as seen if the
            // pop throws.
            _appWalkthroughService.UpdateLastSeen();
        }

        public override string AnalyticsSection => "walkthrough";

        /// <summary>
        /// VersionTracking comes from Xamarin.Essentials; a first-ever launch reports the fresh
        /// install detail, and any later launch reports the update detail.
        /// </summary>
        public override string AnalyticsDetail => VersionTracking.IsFirstLaunchEver ? "app walkthrough fresh install" : "app walkthrough update";
    }
}
