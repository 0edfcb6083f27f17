/*
 * Holds one value per device size and converts implicitly to the value for the current device,
 * asking the device helper service on every conversion.
 */
using Elmedex.ConEx.Services.Helpers;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    public class OnSize<T>
    {
        private T _default;
        private bool _smallSet;
        /// <summary>
        /// Separate flags mark Small and Large as assigned, so explicitly setting default(T), such
        /// as 0 or null, still overrides Default instead of falling back.
        /// </summary>
        private T _small;
        private bool _largeSet;
        private T _large;

        public T Default
        {
            get
            {
                return _default;
            }

            set
            {
                _default = value;
            }
        }

        public T Small
        {
            get
            {
                if (!_smallSet)
                {
                    return _default;
                }
                return _small;
            }

            set
            {
                _small = value;
                _smallSet = true;
            }
        }

        public T Large
        {
            get
            {
                if (!_largeSet)
                {
                    return _default;
                }
                return _large;
            }

            set
            {
                _large = value;
                _largeSet = true;
            }
        }

        public static implicit operator T(OnSize<T> onSize)
        {
            // Sizes other than Small and Large, as well as an unassigned Small or Large, yield
            // Default.
            switch (DependencyService.Get<IDeviceHelper>().GetDeviceSize())
            {
                case DeviceSize.Small: return onSize.Small;
                case DeviceSize.Large: return onSize.Large;
                default: return onSize.Default;
            }
        }
    }
}
