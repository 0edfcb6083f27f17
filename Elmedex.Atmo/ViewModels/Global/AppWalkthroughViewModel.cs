/*
 * Holds the content of one walkthrough page: an image, a title and a detail text given to the
 * constructor, plus flags the view can bind to for the skip and done buttons and for a welcome
 * layout. Each property setter goes through SetProperty, so bound views see the changes.
 */
using System.Collections.Generic;
using Elmedex.ConEx.Domain.ViewModels;
using Xamarin.Forms;

namespace Elmedex.Atmo.ViewModels.Global
{
    public class AppWalkthroughViewModel : BaseViewModel
    {
        /// <summary>
        /// The skip button is shown by default, while the done button and welcome flags start
        /// false.
        /// </summary>
        private bool _shoudShowSkipButton = true;

        private ImageSource _walkthroughImageSource;
        public ImageSource WalkthroughImageSource
        {
            get => _walkthroughImageSource;
            set => SetProperty(ref _walkthroughImageSource, value);
        }

        private string _walkthroughTitle;
        public string WalkthroughTitle
        {
            get => _walkthroughTitle;
            set => SetProperty(ref _walkthroughTitle, value);
        }

        private string _walkthroughDetail;
        public string WalkthroughDetail
        {
            get => _walkthroughDetail;
            set => SetProperty(ref _walkthroughDetail, value);
        }

        public bool ShouldShowSkipButton
        {
            get => _shoudShowSkipButton;
            set => SetProperty(ref _shoudShowSkipButton, value);
        }

        private bool _shouldShowDoneButton;
        public bool ShouldShowDoneButton
        {
            get => _shouldShowDoneButton;
            set => SetProperty(ref _shouldShowDoneButton, value);
        }

        private bool _isWelcomeView;
        public bool IsWelcomeView
        {
            get => _isWelcomeView;
            set => SetProperty(ref _isWelcomeView, value);
        }

        /// <summary>
        /// Plain auto-property without SetProperty, so replacing the list raises no change
        /// notification to bindings.
        /// </summary>
        public List<AppWalkthroughViewModel> WalkthroughViewModels { get; set; }

        private string _remoteImageUri;
        /// <summary>
        /// Kept separately from WalkthroughImageSource; setting it does not change the image source
        /// in this class.
        /// </summary>
        public string RemoteImageUri
        {
            get => _remoteImageUri;
            set => SetProperty(ref _remoteImageUri, value);
        }

        public AppWalkthroughViewModel(ImageSource imageSource, string title, string detail)
        {
            WalkthroughImageSource = imageSource;
            WalkthroughTitle = title;
            WalkthroughDetail = detail;
        }
    }
}
