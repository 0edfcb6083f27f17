/*
 * Presents one unit's filter life and status as bindable values for a small card, and opens a
 * filters page for that unit. The constructor stores its dependencies and then fills the
 * properties once via UpdateFilterInfo, which reads the unit's current Filter. Later changes show
 * only when UpdateFilterInfo is called again.
 */
using System;
using System.Windows.Input;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.PageModels.Unit.Filters;
using Elmedex.ConEx.Services.Navigation;
using Xamarin.Forms;

namespace Elmedex.Atmo.ViewModels.Unit
{
    public class MiniFilterLifeStatusViewModel : RemoteCarouselViewModel
    {
        #region Fields

        private double _filterRemainingPercentage;
        private FilterStatus _filterStatus;

        private string _filterWarningImage;

        private bool _isFilterWarningImageVisible;

        private readonly IMiniUnitViewModel _miniUnit;

        private readonly INavigator _navigator;
        private readonly Func<IMiniUnitViewModel, MiniFiltersPageModel> _miniFiltersPageModelFactory;

        #endregion

        #region Properties

        public double FilterRemainingPercentage
        {
            get => _filterRemainingPercentage;
            private set => SetProperty(ref _filterRemainingPercentage, value);
        }

        public FilterStatus FilterStatus
        {
            get => _filterStatus;
            set => SetProperty(ref _filterStatus, value);
        }

        public string FilterWarningImage
        {
            get => _filterWarningImage;
            set => SetProperty(ref _filterWarningImage, value);
        }

        public bool IsFilterWarningImageVisible
        {
            get => _isFilterWarningImageVisible;
            set => SetProperty(ref _isFilterWarningImageVisible, value);
        }

        public ICommand NavigateToFiltersPageCommand { get; set; }

        #endregion

        public MiniFilterLifeStatusViewModel(IMiniUnitViewModel miniUnitViewModel, INavigator navigator, Func<IMiniUnitViewModel, MiniFiltersPageModel> miniFiltersPageModel)
        {
            _miniUnit = miniUnitViewModel;
            _navigator = navigator;
            // The fields must be set before UpdateFilterInfo runs, since it reads _miniUnit.
            _miniFiltersPageModelFactory = miniFiltersPageModel;

            UpdateFilterInfo();
            NavigateToFiltersPageCommand = new Command(PerformNavigateToFiltersPage);
        }

        public void UpdateFilterInfo()
        {
            // Turns LifeLeft into a fraction, e.g. 37 gives 0.37.
            FilterRemainingPercentage = Convert.ToDouble(_miniUnit.Filter.LifeLeft) / 100;

            // A positive LifeLeft whose fraction falls under 0.01 is raised to 0.01, so the card
            // never shows empty while life remains, and the forced red check below is not met.
            if (Math.Abs(FilterRemainingPercentage) < 0.01 && _miniUnit.Filter.LifeLeft > 0)
                FilterRemainingPercentage = 0.01;

            FilterStatus = _miniUnit.Filter.Status;

            // Good hides the icon, Warning shows orange, and Replace or any other status shows
            // red.
            switch (_miniUnit.Filter.Status)
            {
                case FilterStatus.Good:
                    FilterWarningImage = string.Empty;
                    IsFilterWarningImageVisible = false;
                    break;
                case FilterStatus.Warning:
                    FilterWarningImage = "Error_Orange.png";
                    IsFilterWarningImageVisible = true;
                    break;
                case FilterStatus.Replace:
                    FilterWarningImage = "Error_Red.png";
                    IsFilterWarningImageVisible = true;
                    break;
                default:
                    FilterWarningImage = "Error_Red.png";
                    IsFilterWarningImageVisible = true;
                    break;
            }

            // Only LifeLeft values that are not positive get here (e.g. 0), because positive ones
            // were raised to 0.01 above. This overrides even a Good status with the red icon.
            if (Math.Abs(FilterRemainingPercentage) < 0.01)
            {
                FilterWarningImage = "Error_Red.png";
                IsFilterWarningImageVisible = true;
            }
        }

        /// <summary>
        /// Builds a page model for this same unit through the injected factory and pushes it on the
        /// navigator.
        /// </summary>
        public async void PerformNavigateToFiltersPage(object sender)
        {
            var model = _miniFiltersPageModelFactory(_miniUnit);
            await _navigator.PushAsync(model, true);
        }

    }
}
