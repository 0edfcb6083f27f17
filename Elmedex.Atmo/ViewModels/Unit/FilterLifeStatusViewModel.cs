/*
 * Turns the prefilter, HEPA and carbon filter readings of a unit into display values: a remaining
 * percentage, a status, a warning image and that image's visibility. The constructor reads once
 * whether order links exist in replicated content and then fills all three filters. Each
 * per-filter update reads its filter from the unit, converts LifeLeft to a percentage and picks a
 * warning image. The update methods are public so callers can refresh a single filter after a
 * reading changes.
 */
using System;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.Atmo.ViewModels.Unit
{
    /// <summary>
    /// Order flags are set once at construction. Filter values change only when an update method is
    /// called.
    /// </summary>
    public class FilterLifeStatusViewModel : RemoteCarouselViewModel
    {
        #region Fields

        private double _prefilterRemainingPercentage;
        private PrefilterStatus _prefilterStatus;
        private string _prefilterWarningImage;
        private bool _isPrefilterWarningImageVisible;

        private double _hepaRemainingPercentage;
        private FilterStatus _hepaStatus;
        private string _hepaWarningImage;
        private bool _isHepaWarningImageVisible;

        private double _carbonRemainingPercentage;
        private FilterStatus _carbonStatus;
        private string _carbonWarningImage;
        private bool _isCarbonWarningImageVisible;

        private bool _isHepaOrderEnabled;
        private bool _isCarbonOrderEnabled;

        private readonly ISkyUnitViewModel _skyUnit;
        private readonly IReplicatedContentService _contentService;

        #endregion

        #region Properties

        public double PrefilterRemainingPercentage
        {
            get => _prefilterRemainingPercentage;
            private set => SetProperty(ref _prefilterRemainingPercentage, value);
        }

        public PrefilterStatus PrefilterStatus
        {
            get => _prefilterStatus;
            private set => SetProperty(ref _prefilterStatus, value);
        }

        public string PrefilterWarningImage
        {
            get => _prefilterWarningImage;
            private set => SetProperty(ref _prefilterWarningImage, value);
        }

        public bool IsPrefilterWarningImageVisible
        {
            get => _isPrefilterWarningImageVisible;
            private set => SetProperty(ref _isPrefilterWarningImageVisible, value);
        }

        public double HepaRemainingPercentage
        {
            get => _hepaRemainingPercentage;
            private set => SetProperty(ref _hepaRemainingPercentage, value);
        }

        public FilterStatus HepaStatus
        {
            get => _hepaStatus;
            private set => SetProperty(ref _hepaStatus, value);
        }

        public string HepaWarningImage
        {
            get => _hepaWarningImage;
            private set => SetProperty(ref _hepaWarningImage, value);
        }

        public bool IsHepaWarningImageVisible
        {
            get => _isHepaWarningImageVisible;
            private set => SetProperty(ref _isHepaWarningImageVisible, value);
        }

        public double CarbonRemainingPercentage
        {
            get => _carbonRemainingPercentage;
            private set => SetProperty(ref _carbonRemainingPercentage, value);
        }

        public FilterStatus CarbonStatus
        {
            get => _carbonStatus;
            private set => SetProperty(ref _carbonStatus, value);
        }

        public string CarbonWarningImage
        {
            get => _carbonWarningImage;
            private set => SetProperty(ref _carbonWarningImage, value);
        }

        public bool IsCarbonWarningImageVisible
        {
            get => _isCarbonWarningImageVisible;
            private set => SetProperty(ref _isCarbonWarningImageVisible, value);
        }

        public bool IsHepaOrderEnabled
        {
            get => _isHepaOrderEnabled;
            private set => SetProperty(ref _isHepaOrderEnabled, value);
        }

        public bool IsCarbonOrderEnabled
        {
            get => _isCarbonOrderEnabled;
            private set => SetProperty(ref _isCarbonOrderEnabled, value);
        }

        #endregion

        public FilterLifeStatusViewModel(IAtmoUnitViewModel atmoUnit, IReplicatedContentService contentService)
        {
            // This direct cast throws InvalidCastException if the unit is not an
            // ISkyUnitViewModel.
            _skyUnit = (ISkyUnitViewModel)atmoUnit;
            _contentService = contentService;

            // Ordering counts as enabled only when the content string exists and is non-empty.
            IsHepaOrderEnabled = !string.IsNullOrEmpty(_contentService.GetString("Uri_Filter_Order_Hepa"));
            IsCarbonOrderEnabled = !string.IsNullOrEmpty(_contentService.GetString("Uri_Filter_Order_Carbon"));

            UpdateFilterInfo();
        }

        public void UpdateFilterInfo()
        {
            UpdatePrefilterInfo();
            UpdateHepaFilterInfo();
            UpdateCarbonFilterInfo();
        }

        public void UpdatePrefilterInfo()
        {
            var prefilter = _skyUnit.Prefilter;
            // A missing filter leaves the previously shown values in place rather than clearing
            // them.
            if (prefilter == null)
                return;

            PrefilterRemainingPercentage = ToRemainingPercentage(prefilter.LifeLeft);
            PrefilterStatus = prefilter.Status;

            // The prefilter has a simpler rule than the other filters: there is no orange image,
            // and red appears only when it needs cleaning or its percentage is effectively zero.
            var needsCleaning = prefilter.Status == PrefilterStatus.NeedsClean || Math.Abs(PrefilterRemainingPercentage) < 0.01;
            PrefilterWarningImage = needsCleaning ? "Error_Red.png" : string.Empty;
            IsPrefilterWarningImageVisible = needsCleaning;
        }

        public void UpdateHepaFilterInfo()
        {
            var filter = _skyUnit.HepaFilter;
            if (filter == null)
                return;

            HepaRemainingPercentage = ToRemainingPercentage(filter.LifeLeft);
            HepaStatus = filter.Status;
            HepaWarningImage = GetWarningImage(filter.Status, HepaRemainingPercentage);
            // Visibility is derived from the image, so a Good filter with life left shows nothing.
            IsHepaWarningImageVisible = !string.IsNullOrEmpty(HepaWarningImage);
        }

        public void UpdateCarbonFilterInfo()
        {
            var filter = _skyUnit.CarbonFilter;
            if (filter == null)
                return;

            CarbonRemainingPercentage = ToRemainingPercentage(filter.LifeLeft);
            CarbonStatus = filter.Status;
            CarbonWarningImage = GetWarningImage(filter.Status, CarbonRemainingPercentage);
            IsCarbonWarningImageVisible = !string.IsNullOrEmpty(CarbonWarningImage);
        }

        /// <summary>
        /// LifeLeft is read in hundredths of a percent. For example, 7550 becomes 75.5 and 0
        /// becomes 0.
        /// </summary>
        private static double ToRemainingPercentage(long lifeLeft)
        {
            var remainingPercentage = Convert.ToDouble(lifeLeft) / 100;

            // A filter with some life left also shows some percentage.
            if (Math.Abs(remainingPercentage) < 0.01 && lifeLeft > 0)
                remainingPercentage = 0.01;

            return remainingPercentage;
        }

        /// <summary>
        /// A percentage below 0.01 forces the red image whatever the status, so a Good filter at 0
        /// still shows red. Otherwise Good shows none, Warning shows orange, and any other status
        /// shows red.
        /// </summary>
        private static string GetWarningImage(FilterStatus status, double remainingPercentage)
        {
            if (Math.Abs(remainingPercentage) < 0.01)
                return "Error_Red.png";

            switch (status)
            {
                case FilterStatus.Good:
                    return string.Empty;
                case FilterStatus.Warning:
                    return "Error_Orange.png";
                default:
                    return "Error_Red.png";
            }
        }
    }
}
