/*
 * Holds four independent boolean flags for a remote-control carousel view; each is kept in a
 * private field and changed only through the base class's SetProperty.
 */
using Elmedex.ConEx.Domain.ViewModels;

namespace Elmedex.Atmo.ViewModels.Unit
{
    public class RemoteCarouselViewModel : BaseViewModel
    {
        /// <summary>
        /// All four fields start false, and nothing here keeps the three mode flags exclusive, so
        /// several can be true together.
        /// </summary>
        private bool _isNightModeBackground;
        private bool _isOnModeBackground;
        private bool _isStandbyModeBackground;
        private bool _isIndoorAirQualityEnabled;

        /// <summary>
        /// Only this flag is virtual, so a derived view model can override it.
        /// </summary>
        public virtual bool IsNightModeBackground
        {
            get { return _isNightModeBackground; }
            set
            {
                SetProperty(ref _isNightModeBackground, value);
            }
        }

        public bool IsOnModeBackground
        {
            get { return _isOnModeBackground; }
            set
            {
                SetProperty(ref _isOnModeBackground, value);
            }
        }

        public bool IsStandbyModeBackground
        {
            get { return _isStandbyModeBackground; }
            set
            {
                SetProperty(ref _isStandbyModeBackground, value);
            }
        }

        public bool IsIndoorAirQualityEnabled
        {
            get { return _isIndoorAirQualityEnabled; }
            set
            {
                SetProperty(ref _isIndoorAirQualityEnabled, value);
            }
        }
    }
}
