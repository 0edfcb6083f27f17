/*
 * Read-only view over a SkyUsageInfo record. Speed durations, mode durations and filter counts are
 * passed straight through, and SumModeDurations adds up the four mode durations. The constructor
 * subscribes to the record's PropertyChanged, and the handler re-raises the matching notification
 * for each property, so bindings update when the record changes. Because the sum depends on four
 * values, a change to any of them raises both its own notification and the one for
 * SumModeDurations.
 */
using System.ComponentModel;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.ConEx.Domain.ViewModels;

namespace Elmedex.Atmo.ViewModels.Unit
{
    public class SkyUsageViewModel : BaseViewModel
    {
        private readonly SkyUsageInfo _usageInfo;

        #region Public properties

        public long Speed1Duration => _usageInfo.Speed1Duration;

        public long Speed2Duration => _usageInfo.Speed2Duration;

        public long Speed3Duration => _usageInfo.Speed3Duration;

        public long Speed4Duration => _usageInfo.Speed4Duration;

        public long Speed5Duration => _usageInfo.Speed5Duration;

        public long AutoDuration => _usageInfo.AutoDuration;

        public long ManualDuration => _usageInfo.ManualDuration;

        public long NightDuration => _usageInfo.NightDuration;

        public long TurboDuration => _usageInfo.TurboDuration;

        /// <summary>
        /// Speed durations are not included; for example, auto 100, manual 20, night 0 and turbo 5
        /// give 125.
        /// </summary>
        public long SumModeDurations => AutoDuration + ManualDuration + NightDuration + TurboDuration;

        public long PrefilterCount => _usageInfo.PrefilterCount;

        public long HepaFilterCount => _usageInfo.HepaFilterCount;

        public long CarbonFilterCount => _usageInfo.CarbonFilterCount;

        #endregion

        public SkyUsageViewModel(SkyUsageInfo usageInfo)
        {
            _usageInfo = usageInfo;
            _usageInfo.PropertyChanged += UsageInfo_PropertyChanged;
        }

        /// <summary>
        /// Property names are matched one by one. A name not listed here raises nothing, and so
        /// does a null or empty name, which by convention means that all properties changed.
        /// </summary>
        private void UsageInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(SkyUsageInfo.Speed1Duration))
                OnPropertyChanged(nameof(Speed1Duration));

            if (e.PropertyName == nameof(SkyUsageInfo.Speed2Duration))
                OnPropertyChanged(nameof(Speed2Duration));

            if (e.PropertyName == nameof(SkyUsageInfo.Speed3Duration))
                OnPropertyChanged(nameof(Speed3Duration));

            if (e.PropertyName == nameof(SkyUsageInfo.Speed4Duration))
                OnPropertyChanged(nameof(Speed4Duration));

            if (e.PropertyName == nameof(SkyUsageInfo.Speed5Duration))
                OnPropertyChanged(nameof(Speed5Duration));

            // Each mode duration also notifies SumModeDurations, because the sum is computed from
            // it.
            if (e.PropertyName == nameof(SkyUsageInfo.AutoDuration))
            {
                OnPropertyChanged(nameof(AutoDuration));
                OnPropertyChanged(nameof(SumModeDurations));
            }

            if (e.PropertyName == nameof(SkyUsageInfo.ManualDuration))
            {
                OnPropertyChanged(nameof(ManualDuration));
                OnPropertyChanged(nameof(SumModeDurations));
            }

            if (e.PropertyName == nameof(SkyUsageInfo.NightDuration))
            {
                OnPropertyChanged(nameof(NightDuration));
                OnPropertyChanged(nameof(SumModeDurations));
            }

            if (e.PropertyName == nameof(SkyUsageInfo.TurboDuration))
            {
                OnPropertyChanged(nameof(TurboDuration));
                OnPropertyChanged(nameof(SumModeDurations));
            }

            // Filter counts, like the speed durations, affect only their own property.
            if (e.PropertyName == nameof(SkyUsageInfo.PrefilterCount))
                OnPropertyChanged(nameof(PrefilterCount));

            if (e.PropertyName == nameof(SkyUsageInfo.HepaFilterCount))
                OnPropertyChanged(nameof(HepaFilterCount));

            if (e.PropertyName == nameof(SkyUsageInfo.CarbonFilterCount))
                OnPropertyChanged(nameof(CarbonFilterCount));
        }
    }
}
