/*
 * Presents air-purifier data to the UI through three view models. The mini unit view model extends
 * the shared unit view model. Each time it subscribes to a Bluetooth or cloud connection, it
 * rebuilds its filter view model from that connection's filter through an injected factory. The
 * usage view model mirrors a MiniUsageInfo and re-raises its change notifications, adding a
 * combined mode-duration total. The monthly summary view model computes its display strings,
 * colors and chart bins in its constructor from one MetricItem and the list around it. It picks
 * between two metric layouts by comparing a type string, takes every text from the content
 * service, and later matches those localized texts to pick colors and bar heights.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Domain.Models.Things;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.Domain.Models.Things.Filters;
using Elmedex.Atmo.PageModels;
using Elmedex.Atmo.Services.Things;

namespace Elmedex.Atmo.ViewModels.Unit
{
	/// <summary>
	/// Specializes the shared unit view model for the mini connection types and adds a filter view
	/// model that follows whichever connection subscribes last.
	/// </summary>
	public class MiniUnitViewModel : AtmoUnitViewModel<IConnectedMiniUnit, ICloudConnectedMiniUnit, IBleConnectedMiniUnit>, IMiniUnitViewModel
	{
        /// <summary>
        /// Backing field for Filter; null until a subscribe call arrives with a non-null connected
        /// unit.
        /// </summary>
        FilterViewModel _filter;
        /// <summary>
        /// Factory that turns a connected unit's domain filter into a view model; Filter is set to
        /// whatever it returns on each subscribe.
        /// </summary>
        private readonly Func<Domain.Models.Things.Filters.Filter, FilterViewModel> _createFilterViewModel;
        /// <summary>
        /// Page model passed in at construction and exposed as a public field; nothing in this
        /// class reads it.
        /// </summary>
        public BaseUnitListPageModel UnitListPageModel;

		public FilterViewModel Filter
		{
            get => _filter;
            set => SetProperty(ref _filter, value);
        }

        /// <summary>
        /// Same text as SKY_MINI_THING_TYPE in MonthlySummaryViewModel, where it selects the mini
        /// metric fields.
        /// </summary>
        public override string ThingType { get { return "sky-mini"; } }

        /// <summary>
        /// Hands the stored units service and stored unit to the base class and keeps only the
        /// factory and page model; Filter is not built here but on the first subscribe.
        /// </summary>
        public MiniUnitViewModel(
            IStoredAtmoUnitsService storedUnitsService,
            AtmoUnit storedUnit,
            Func<Domain.Models.Things.Filters.Filter, FilterViewModel> createFilterViewModel,
            BaseUnitListPageModel unitListPageModel) : base(storedUnitsService, storedUnit)
        {
            _createFilterViewModel = createFilterViewModel;
            UnitListPageModel = unitListPageModel;
        }

        /// <summary>
        /// The base subscription runs first, then the filter view model is rebuilt from the
        /// Bluetooth connection's filter.
        /// </summary>
        protected override void Subscribe(IBleConnectedMiniUnit connected)
        {
            base.Subscribe(connected);
            CreateFilterViewModel(connected);
        }

        /// <summary>
        /// Same order as the Bluetooth overload, for a cloud connection.
        /// </summary>
        protected override void Subscribe(ICloudConnectedMiniUnit connected)
        {
            base.Subscribe(connected);
            CreateFilterViewModel(connected);
        }

        public override AtmoUnitType UnitType => AtmoUnitType.Mini;

        /// <summary>
        /// A null connection leaves Filter as it was instead of clearing it, so a previously built
        /// filter view model survives.
        /// </summary>
        void CreateFilterViewModel(IConnectedMiniUnit connected)
        {
            if (connected == null)
                return;

            Filter = _createFilterViewModel(connected.Filter);
        }
	}

    /// <summary>
    /// Read-only projection of a MiniUsageInfo: every value is read live from the wrapped object,
    /// and the constructor's event subscription turns its change notifications into notifications
    /// for these properties.
    /// </summary>
    public class MiniUsageViewModel : BaseViewModel
    {
        private readonly MiniUsageInfo _usageInfo;
        public long Speed1Duration => _usageInfo.Speed1Duration;
        public long Speed2Duration => _usageInfo.Speed2Duration;
        public long Speed3Duration => _usageInfo.Speed3Duration;

        public long AutoDuration => _usageInfo.AutoDuration;
        public long ManualDuration => _usageInfo.ManualDuration;
        public long NightDuration => _usageInfo.NightDuration;

        /// <summary>
        /// Derived value with no field of its own, so the handler below must re-announce it
        /// whenever any of its three parts changes. Example: auto 100, manual 50 and night 30 give
        /// 180.
        /// </summary>
        public long SumModeDurations => AutoDuration + ManualDuration + NightDuration;
        public long FilterCount => _usageInfo.FilterCount;

        public MiniUsageViewModel(MiniUsageInfo usageInfo)
        {
            _usageInfo = usageInfo;
            _usageInfo.PropertyChanged += UsageInfo_PropertyChanged;
        }

        /// <summary>
        /// Matches by property name and re-raises under this class's name, which is the same string
        /// for each pair. A null or empty PropertyName matches none of the branches, so nothing is
        /// re-raised for it.
        /// </summary>
        private void UsageInfo_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(_usageInfo.Speed1Duration))
            {
                OnPropertyChanged(nameof(Speed1Duration));
            }
            if (e.PropertyName == nameof(_usageInfo.Speed2Duration))
            {
                OnPropertyChanged(nameof(Speed2Duration));
            }
            if (e.PropertyName == nameof(_usageInfo.Speed3Duration))
            {
                OnPropertyChanged(nameof(Speed3Duration));
            }
            // Mode durations also feed SumModeDurations, so they raise a second notification;
            // speed durations and the filter count do not.
            if (e.PropertyName == nameof(_usageInfo.AutoDuration))
            {
                OnPropertyChanged(nameof(AutoDuration));
                OnPropertyChanged(nameof(SumModeDurations));
            }
            if (e.PropertyName == nameof(_usageInfo.ManualDuration))
            {
                OnPropertyChanged(nameof(ManualDuration));
                OnPropertyChanged(nameof(SumModeDurations));
            }
            if (e.PropertyName == nameof(_usageInfo.NightDuration))
            {
                OnPropertyChanged(nameof(NightDuration));
                OnPropertyChanged(nameof(SumModeDurations));
            }
            if (e.PropertyName == nameof(_usageInfo.FilterCount))
            {
                OnPropertyChanged(nameof(FilterCount));
            }
        }
    }

	/// <summary>
	/// Summary of one month of metrics for a card; the constructor fills every property and nothing
	/// in this class recomputes them afterwards.
	/// </summary>
	public class MonthlySummaryViewModel : BaseViewModel
	{
        /// <summary>
        /// Type strings the constructor's type argument is compared against; any other value leaves
        /// the type-specific properties at their defaults.
        /// </summary>
        private const string SKY_THING_TYPE = "sky";
        private const string SKY_MINI_THING_TYPE = "sky-mini";
        private bool _noData;
        private bool _hasPreviousMonth;
        private bool _hasNextMonth;
        private string _type;
        private string _icon;
        private string _detail;
        private IList<string> _filterWarnings;
        private string _tip;
        private string _cubicValueText;
        private string _cLitersCleanedTranslated;
        private bool _replacedFilterTextAvailable;
        private string _nightTotal;
        private string _autoTotal;
        private string _turboTotal;
        private string _manualTotal;
        private IList<FanSpeedMetric> _fanSpeedMetrics;
        private IList<IndoorAirMetric> _indoorAirMetrics;
        private string _indoorAirQuality;
        private Xamarin.Forms.Color _iAQColor;
        /// <summary>
        /// The month being summarized, read by the details, volume, mode and fan-speed steps; the
        /// current month's air quality is instead read from _metrics at _metricItemIndex.
        /// </summary>
        private MetricItem _metricItem;
        private readonly Elmedex.ConEx.Services.Persistence.IReplicatedContentService _contentService;
        private readonly Elmedex.ConEx.Services.Culture.ICultureService _cultureService;

        public bool NoData
        {
            get { return _noData; }
            set
            {
                SetProperty(ref _noData, value);
            }
        }

        public bool HasPreviousMonth
        {
            get { return _hasPreviousMonth; }
            set
            {
                SetProperty(ref _hasPreviousMonth, value);
            }
        }

        public bool HasNextMonth
        {
            get { return _hasNextMonth;}
            set
            {
                SetProperty(ref _hasNextMonth, value);
            }
        }

        public string Type
        {
            get { return _type; }
            set
            {
                SetProperty(ref _type, value);
            }
        }

        public string Icon
		{
			get { return _icon; }
			set
			{
				SetProperty(ref _icon, value);
			}
		}

        public string Detail
        {
            get { return _detail; }
            set
            {
                SetProperty(ref _detail, value);
            }
        }

        /// <summary>
        /// Replaced with a new list by DetermineFiltersNotReplaced; empty when no filter reaches
        /// the 11-day threshold.
        /// </summary>
        public IList<string> FilterWarnings
        {
            get { return _filterWarnings; }
            set
            {
                SetProperty(ref _filterWarnings, value);
            }
        }

        public string Tip
        {
            get { return _tip; }
            set
            {
                SetProperty(ref _tip, value);
            }
        }

        public string CubicValueText
        {
            get { return _cubicValueText; }
            set
            {
                SetProperty(ref _cubicValueText, value);
            }
        }

        /// <summary>
        /// Formatted cleaned-air volume in the unit named by CubicValueText; TranslateCfValue sets
        /// both together.
        /// </summary>
        public string CValueCleanedTranslated
        {
            get { return _cLitersCleanedTranslated; }
            set
            {
                SetProperty(ref _cLitersCleanedTranslated, value);
            }
        }

        /// <summary>
        /// True only when GetDetails lands in its best tier.
        /// </summary>
        public bool ReplacedFilterTextAvailable
        {
            get { return _replacedFilterTextAvailable; }
            set
            {
                SetProperty(ref _replacedFilterTextAvailable, value);
            }
        }

        public string NightTotal
        {
            get { return _nightTotal; }
            set
            {
                SetProperty(ref _nightTotal, value);
            }
        }

        public string AutoTotal
        {
            get { return _autoTotal; }
            set
            {
                SetProperty(ref _autoTotal, value);
            }
        }

        /// <summary>
        /// Set only for the sky type; stays null for the mini.
        /// </summary>
        public string TurboTotal
        {
            get { return _turboTotal; }
            set
            {
                SetProperty(ref _turboTotal, value);
            }
        }

        public string ManualTotal
        {
            get { return _manualTotal; }
            set
            {
                SetProperty(ref _manualTotal, value);
            }
        }

        /// <summary>
        /// One entry per fan speed: five for sky, three for mini, none for any other type.
        /// </summary>
        public IList<FanSpeedMetric> FanSpeedMetrics
        {
            get { return _fanSpeedMetrics; }
            set
            {
                SetProperty(ref _fanSpeedMetrics, value);
            }
        }

        /// <summary>
        /// Five bars, oldest month first, built by SetUpIAQMetrics.
        /// </summary>
        public IList<IndoorAirMetric> IndoorAirMetrics
        {
            get { return _indoorAirMetrics; }
            set
            {
                SetProperty(ref _indoorAirMetrics, value);
            }
        }

        /// <summary>
        /// Localized label from GetIndoorAirQuality; the color and bar heights are derived by
        /// matching this text.
        /// </summary>
        public string IndoorAirQuality
        {
            get { return _indoorAirQuality; }
            set
            {
                SetProperty(ref _indoorAirQuality, value);
            }
        }

        public Xamarin.Forms.Color IAQColor
        {
            get { return _iAQColor; }
            set
            {
                SetProperty(ref _iAQColor, value);
            }
        }

        /// <summary>
        /// Read-through values with no change notification; they follow _metricItem, which is only
        /// set in the constructor.
        /// </summary>
        public int? DaysConnected => _metricItem.DaysConnected;
        public int? DaysInMonth => _metricItem.DaysInMonth;
        public double? KwhUsed => _metricItem.KwhUsed;
		/// <summary>
		/// Formats with the invariant culture so the digits do not depend on the device locale;
		/// empty when the period has no value.
		/// </summary>
		public string Period => _metricItem.Period.HasValue ? _metricItem.Period.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : string.Empty;
		/// <summary>
		/// Position of this month inside _metrics; SetUpIAQMetrics reads the four entries after it.
		/// </summary>
		public int _metricItemIndex {get;set;}
		IList<MetricItem> _metrics { get;set; }

        /// <summary>
        /// Stores the inputs, then either computes the full summary or, when noData is true, sets
        /// only the no-data text and icon. The order matters: IndoorAirQuality must be set before
        /// GetIAQColor reads it, and both before SetUpIAQMetrics, which reuses them for the current
        /// month's bar.
        /// </summary>
        public MonthlySummaryViewModel(MetricItem metricItem,
                                       int metricItemIndex,
                                       IList<MetricItem> metrics,
                                       string type,
                                       Elmedex.ConEx.Services.Persistence.IReplicatedContentService contentService,
                                       Elmedex.ConEx.Services.Culture.ICultureService cultureService,
                                       bool hasPreviousMonth,
                                       bool hasNextMonth,
                                       bool noData = false)
        {
            _metricItem = metricItem;
            _metricItemIndex = metricItemIndex;
			_metrics = metrics;
            _contentService = contentService;
            _cultureService = cultureService;
            Type = type;
            HasPreviousMonth = hasPreviousMonth;
            HasNextMonth = hasNextMonth;
            NoData = noData;

            if (!NoData)
            {
                TranslateCfValue();
                GetDetails();
                GetModeRunTimes();
                GetFanSpeedRunTimes();
                IndoorAirQuality = GetIndoorAirQuality(_metricItemIndex);
                IAQColor = GetIAQColor(IndoorAirQuality);
                SetUpIAQMetrics();
            }
            else if (NoData)
            {
                // In this branch every metric property keeps its default: null strings and lists,
                // and the default color.
                Detail = _contentService.GetString("Label_MonthlySummary_Page_NoData");
                Icon = "Carousel_NoData";
            }
        }

        /// <summary>
        /// Rates the month at index from the five dust-level totals of the matching type. An index
        /// past the end, a null entry (every total becomes null through ?.) or an unknown type all
        /// end in the unavailable label. Example: with 3 metrics, index 3 fails the index &lt;= 2
        /// check.
        /// </summary>
        private string GetIndoorAirQuality(int index)
        {
            if (index <= _metrics.Count - 1)
            {
                if (Type == SKY_THING_TYPE)
                {
                    return CalculateAirQuality(_metrics[index]?.SkyDustLevel1Total,
                                               _metrics[index]?.SkyDustLevel2Total,
                                               _metrics[index]?.SkyDustLevel3Total,
                                               _metrics[index]?.SkyDustLevel4Total,
                                               _metrics[index]?.SkyDustLevel5Total);
                }
                if (Type == SKY_MINI_THING_TYPE)
                {
                    return CalculateAirQuality(_metrics[index]?.MiniDustLevel1Total,
                                               _metrics[index]?.MiniDustLevel2Total,
                                               _metrics[index]?.MiniDustLevel3Total,
                                               _metrics[index]?.MiniDustLevel4Total,
                                               _metrics[index]?.MiniDustLevel5Total);
                }
            }

            return _contentService.GetString("Label_DustLevel_Unavailable");
        }

        /// <summary>
        /// Rates a month by whichever dust level has the largest total. Sorting puts nulls first
        /// and the largest value last, so element 4 is the maximum; a maximum of 0 or null means no
        /// readings. Checks run from level 5 down, so a tie goes to the worse level: totals 10, 40,
        /// 40, 5, 0 for levels 1 to 5 give a maximum of 40, levels 5 and 4 fail, level 3 matches,
        /// and the result is Ok although level 2 also has 40.
        /// </summary>
        private string CalculateAirQuality(int? DustLevel1Total, int? DustLevel2Total, int? DustLevel3Total, int? DustLevel4Total, int? DustLevel5Total)
        {
            List<int?> metricTotals = new List<int?>{DustLevel1Total, DustLevel2Total, DustLevel3Total, DustLevel4Total, DustLevel5Total};
            metricTotals.Sort();

            var largestMetric = metricTotals[4];

            if (largestMetric.GetValueOrDefault() == 0)
            {
                return _contentService.GetString("Label_DustLevel_Unavailable");
            }

            if (largestMetric == DustLevel5Total)
            {
                return _contentService.GetString("Label_DustLevel_Bad");
            }
            if (largestMetric == DustLevel4Total)
            {
                return _contentService.GetString("Label_DustLevel_Poor");
            }
            if (largestMetric == DustLevel3Total)
            {
                return _contentService.GetString("Label_DustLevel_Ok");
            }
            if (largestMetric == DustLevel2Total)
            {
                return _contentService.GetString("Label_DustLevel_Good");
            }
            if (largestMetric == DustLevel1Total)
            {
                return _contentService.GetString("Label_DustLevel_Great");
            }

            return _contentService.GetString("Label_DustLevel_Unavailable");
        }

        /// <summary>
        /// Picks icon, detail and tip from how many distinct days a filter reading was zero, in
        /// three tiers: 21 or more, 11 or more, then 0 or more. &amp;&amp; binds tighter than ||,
        /// so each test reads as (sky and any of its three counts at the limit) or (mini and its
        /// combo count at the limit). For sky the worst count decides: carbon 5, HEPA 12, prefilter
        /// 0 lands in the middle tier.
        /// </summary>
        private void GetDetails()
        {
            // Reset first so only the best tier turns it on.
            ReplacedFilterTextAvailable = false;

            if (Type == SKY_THING_TYPE && (_metricItem.DistinctDaysCarbonZero >= 21 || _metricItem.DistinctDaysHepaZero >= 21 ||  _metricItem.DistinctDaysPrefilterZero >= 21) || Type == SKY_MINI_THING_TYPE && _metricItem.DistinctDaysComboZero >= 21)
            {
                Icon = "icon_doingbad_blue";
                Detail = _contentService.GetString("Label_MonthlySummary_Description_Bad_Sky");
                Tip = _contentService.GetString("Label_MonthlySummary_Boost_Air_Quality");
            }
            else if (Type == SKY_THING_TYPE && (_metricItem.DistinctDaysCarbonZero >= 11 || _metricItem.DistinctDaysHepaZero >= 11 ||  _metricItem.DistinctDaysPrefilterZero >= 11) || Type == SKY_MINI_THING_TYPE && _metricItem.DistinctDaysComboZero >= 11)
            {
                Icon = "icon_doingokay_blue";
                Detail = _contentService.GetString("Label_MonthlySummary_Description_Ok");
                Tip = _contentService.GetString("Label_MonthlySummary_Tip_Auto_Sky");
            }
            else if (Type == SKY_THING_TYPE && (_metricItem.DistinctDaysCarbonZero >= 0 || _metricItem.DistinctDaysHepaZero >= 0 ||  _metricItem.DistinctDaysPrefilterZero >= 0) || Type == SKY_MINI_THING_TYPE && _metricItem.DistinctDaysComboZero >= 0)
            {
                // The best tier sets no Tip, so Tip stays null in a fresh instance. If Type
                // matches neither constant, no branch runs and Icon, Detail and Tip all stay
                // unset.
                Icon = "icon_cleanair_blue";
                Detail = _contentService.GetString("Label_MonthlySummary_Description_Great");
                ReplacedFilterTextAvailable = true;
            }

            // Runs for every tier; in the best tier the list ends up empty, because reaching that
            // tier means every relevant count is below 11.
            DetermineFiltersNotReplaced();
        }

        /// <summary>
        /// Assigns the new list before adding to it through the getter, so the additions raise no
        /// further notification; this runs only from the constructor. Sky can collect up to three
        /// warnings, one per filter with 11 or more zero days, while the mini has one combined
        /// filter.
        /// </summary>
        private void DetermineFiltersNotReplaced()
        {
            FilterWarnings = new List<string>();

            if (Type == SKY_THING_TYPE)
            {
                if (_metricItem.DistinctDaysCarbonZero >= 11)
                {
                    FilterWarnings.Add(_contentService.GetString("Label_MonthlySummary_CarbonNeedsReplaced"));
                }

                if (_metricItem.DistinctDaysHepaZero >= 11)
                {
                    FilterWarnings.Add(_contentService.GetString("Label_MonthlySummary_HEPANeedsReplaced"));
                }

                if (_metricItem.DistinctDaysPrefilterZero >= 11)
                {
                    FilterWarnings.Add(_contentService.GetString("Label_MonthlySummary_PreFilterNeedsCleaned"));
                }
            }
            else if (Type == SKY_MINI_THING_TYPE)
            {
                if (_metricItem.DistinctDaysComboZero >= 11)
                {
                    FilterWarnings.Add(_contentService.GetString("Label_MonthlySummary_3in1FilterNeedsReplaced"));
                }
            }
        }

        /// <summary>
        /// Shows cubic feet when the country preference is exactly "US"; otherwise converts with
        /// the cubic-feet-to-cubic-meters factor. {0:N0} rounds to a whole number with the current
        /// culture's group separators: 100,000 cubic feet gives "2,832". A null CfCleaned stays
        /// null through the multiplication and formats as an empty string.
        /// </summary>
        private void TranslateCfValue()
        {
            if (_cultureService.GetCountryPreference() == "US")
            {
                CubicValueText = _contentService.GetString("Label_MonthlySummary_CubicFeet");
                CValueCleanedTranslated = string.Format("{0:N0}", _metricItem.CfCleaned);
            }
            else
            {
                CubicValueText = _contentService.GetString("Label_MonthlySummary_CubicMeters");
                double? cmCleaned = _metricItem.CfCleaned * 0.028317;
                CValueCleanedTranslated = string.Format("{0:N0}", cmCleaned);
            }
        }

        /// <summary>
        /// Maps a label back to a color by comparing it with freshly fetched localized strings, so
        /// it only works with labels from the same content service. Unavailable or unmatched text
        /// gives gray, Bad and Poor give red, Ok gives yellow, and Good and Great give green.
        /// </summary>
        private Xamarin.Forms.Color GetIAQColor(string indoorAirQuality)
        {
            if (indoorAirQuality.Equals(_contentService.GetString("Label_DustLevel_Unavailable")))
            {
                return AtmoColor.Gray3;
            }
            if (indoorAirQuality.Equals(_contentService.GetString("Label_DustLevel_Bad")) || indoorAirQuality.Equals(_contentService.GetString("Label_DustLevel_Poor")))
            {
                return AtmoColor.Red;
            }
            if (indoorAirQuality.Equals(_contentService.GetString("Label_DustLevel_Ok")))
            {
                return AtmoColor.Yellow;
            }
            if (indoorAirQuality.Equals(_contentService.GetString("Label_DustLevel_Good")) || indoorAirQuality.Equals(_contentService.GetString("Label_DustLevel_Great")))
            {
                return AtmoColor.Green;
            }

            return AtmoColor.Gray3;
        }

        /// <summary>
        /// Builds the five-month air-quality chart from the current month and the four entries
        /// after _metricItemIndex in _metrics, which the month labels treat as the four preceding
        /// months. Entries past the end of the list rate as unavailable, so they show as gray bars
        /// of height 0.50 but still get month labels.
        /// </summary>
        private void SetUpIAQMetrics()
        {
            List<IndoorAirMetric> bins = new List<IndoorAirMetric>();

            var secondMonthIndex = _metricItemIndex + 1;
            var thirdMonthIndex = _metricItemIndex + 2;
            var fourthMonthIndex = _metricItemIndex + 3;
            var fifthMonthIndex = _metricItemIndex + 4;

            var indoorAirQualitySecond = GetIndoorAirQuality(secondMonthIndex);
            var indoorAirQualityThird = GetIndoorAirQuality(thirdMonthIndex);
            var indoorAirQualityFourth = GetIndoorAirQuality(fourthMonthIndex);
            var indoorAirQualityfifth = GetIndoorAirQuality(fifthMonthIndex);

            // The current month reuses IndoorAirQuality here, and IAQColor when its bar is added,
            // instead of recomputing them.
            var ValueCurrent = CalculateBarValue(IndoorAirQuality);
            var ValueSecond = CalculateBarValue(indoorAirQualitySecond);
            var ValueThird = CalculateBarValue(indoorAirQualityThird);
            var ValueFourth = CalculateBarValue(indoorAirQualityFourth);
            var ValueFifth = CalculateBarValue(indoorAirQualityfifth);

            Xamarin.Forms.Color iaqSecond = GetIAQColor(indoorAirQualitySecond);
            Xamarin.Forms.Color iaqThird = GetIAQColor(indoorAirQualityThird);
            Xamarin.Forms.Color iaqYForth = GetIAQColor(indoorAirQualityFourth);
            Xamarin.Forms.Color iaqFifth = GetIAQColor(indoorAirQualityfifth);

            var longMonthCurrent = "";
            var longMonthSecond = "";
            var longMonthThird = "";
            var longMonthFourth = "";
            var longMonthFifth = "";
            // Unlike the Period property, this formats with the current culture; a null period
            // gives an empty string.
            var currentMonth = _metricItem.Period.ToString();

            // Characters 4 and 5 are taken as the month, so a period whose text is 202403 gives
            // "03". Shorter text throws ArgumentOutOfRangeException, which is swallowed; the full
            // text then matches no month below and every label stays empty.
            try
            {
                currentMonth = currentMonth.Substring(4,2);
            }
            catch (Exception)
            {
                //ignored
            }

            // Each month sets the labels for itself and the four months before it, wrapping across
            // the year end: 01 gives Jan, Dec, Nov, Oct, Sep. May always uses its short label key.
            if (currentMonth == "01")
            {
                longMonthCurrent = _contentService.GetString("Label_Jan");
                longMonthSecond = _contentService.GetString("Label_Dec");
                longMonthThird = _contentService.GetString("Label_Nov");
                longMonthFourth = _contentService.GetString("Label_Oct");
                longMonthFifth = _contentService.GetString("Label_Sep");
            }
            if (currentMonth == "02")
            {
                longMonthCurrent = _contentService.GetString("Label_Feb");
                longMonthSecond = _contentService.GetString("Label_Jan");
                longMonthThird = _contentService.GetString("Label_Dec");
                longMonthFourth = _contentService.GetString("Label_Nov");
                longMonthFifth = _contentService.GetString("Label_Oct");
            }
            if (currentMonth == "03")
            {
                longMonthCurrent = _contentService.GetString("Label_Mar");
                longMonthSecond = _contentService.GetString("Label_Feb");
                longMonthThird = _contentService.GetString("Label_Jan");
                longMonthFourth = _contentService.GetString("Label_Dec");
                longMonthFifth = _contentService.GetString("Label_Nov");
            }
            if (currentMonth == "04")
            {
                longMonthCurrent = _contentService.GetString("Label_Apr");
                longMonthSecond = _contentService.GetString("Label_Mar");
                longMonthThird = _contentService.GetString("Label_Feb");
                longMonthFourth = _contentService.GetString("Label_Jan");
                longMonthFifth = _contentService.GetString("Label_Dec");
            }
            if (currentMonth == "05")
            {
                longMonthCurrent = _contentService.GetString("Label_May_Short");
                longMonthSecond = _contentService.GetString("Label_Apr");
                longMonthThird = _contentService.GetString("Label_Mar");
                longMonthFourth = _contentService.GetString("Label_Feb");
                longMonthFifth = _contentService.GetString("Label_Jan");
            }
            if (currentMonth == "06")
            {
                longMonthCurrent = _contentService.GetString("Label_Jun");
                longMonthSecond = _contentService.GetString("Label_May_Short");
                longMonthThird = _contentService.GetString("Label_Apr");
                longMonthFourth = _contentService.GetString("Label_Mar");
                longMonthFifth = _contentService.GetString("Label_Feb");
            }
            if (currentMonth == "07")
            {
                longMonthCurrent = _contentService.GetString("Label_Jul");
                longMonthSecond = _contentService.GetString("Label_Jun");
                longMonthThird = _contentService.GetString("Label_May_Short");
                longMonthFourth = _contentService.GetString("Label_Apr");
                longMonthFifth = _contentService.GetString("Label_Mar");
            }
            if (currentMonth == "08")
            {
                longMonthCurrent = _contentService.GetString("Label_Aug");
                longMonthSecond = _contentService.GetString("Label_Jul");
                longMonthThird = _contentService.GetString("Label_Jun");
                longMonthFourth = _contentService.GetString("Label_May_Short");
                longMonthFifth = _contentService.GetString("Label_Apr");
            }
            if (currentMonth == "09")
            {
                longMonthCurrent = _contentService.GetString("Label_Sep");
                longMonthSecond = _contentService.GetString("Label_Aug");
                longMonthThird = _contentService.GetString("Label_Jul");
                longMonthFourth = _contentService.GetString("Label_Jun");
                longMonthFifth = _contentService.GetString("Label_May_Short");
            }
            if (currentMonth == "10")
            {
                longMonthCurrent = _contentService.GetString("Label_Oct");
                longMonthSecond = _contentService.GetString("Label_Sep");
                longMonthThird = _contentService.GetString("Label_Aug");
                longMonthFourth = _contentService.GetString("Label_Jul");
                longMonthFifth = _contentService.GetString("Label_Jun");
            }
            if (currentMonth == "11")
            {
                longMonthCurrent = _contentService.GetString("Label_Nov");
                longMonthSecond = _contentService.GetString("Label_Oct");
                longMonthThird = _contentService.GetString("Label_Sep");
                longMonthFourth = _contentService.GetString("Label_Aug");
                longMonthFifth = _contentService.GetString("Label_Jul");
            }
            if (currentMonth == "12")
            {
                longMonthCurrent = _contentService.GetString("Label_Dec");
                longMonthSecond = _contentService.GetString("Label_Nov");
                longMonthThird = _contentService.GetString("Label_Oct");
                longMonthFourth = _contentService.GetString("Label_Sep");
                longMonthFifth = _contentService.GetString("Label_Aug");
            }

            // Bars are added oldest first, so the current month is the last entry.
            bins.Add(new IndoorAirMetric(iaqFifth, longMonthFifth, ValueFifth));
            bins.Add(new IndoorAirMetric(iaqYForth, longMonthFourth, ValueFourth));
            bins.Add(new IndoorAirMetric(iaqThird, longMonthThird, ValueThird));
            bins.Add(new IndoorAirMetric(iaqSecond, longMonthSecond, ValueSecond));
            bins.Add(new IndoorAirMetric(IAQColor, longMonthCurrent, ValueCurrent));

            IndoorAirMetrics = bins;
        }

        /// <summary>
        /// Turns a rating label into a bar height that is higher for better air: Bad 0.05, Poor
        /// 0.25, Ok 0.50, Good 0.75, Great 1.00. Unavailable and any other text fall through to
        /// 0.50, the same height as Ok; only GetIAQColor tells them apart.
        /// </summary>
        private double CalculateBarValue(string indoorAirQuality)
        {
            if (indoorAirQuality.Equals(_contentService.GetString("Label_DustLevel_Bad")))
            {
                return 0.05;
            }
            if (indoorAirQuality.Equals(_contentService.GetString("Label_DustLevel_Poor")))
            {
                return 0.25;
            }
            if (indoorAirQuality.Equals(_contentService.GetString("Label_DustLevel_Ok")))
            {
                return 0.50;
            }
            if (indoorAirQuality.Equals(_contentService.GetString("Label_DustLevel_Good")))
            {
                return 0.75;
            }
            if (indoorAirQuality.Equals(_contentService.GetString("Label_DustLevel_Great")))
            {
                return 1.00;
            }

            return 0.50;
        }

        /// <summary>
        /// Turns the month's per-mode totals, read as seconds by GetHoursString, into hour strings.
        /// The mini has no turbo total, so TurboTotal stays null for it; an unknown type sets none
        /// of the four.
        /// </summary>
        private void GetModeRunTimes()
        {
            if (Type == SKY_THING_TYPE)
            {
                NightTotal = GetHoursString(_metricItem.SkyModeNightTotal);
                TurboTotal = GetHoursString(_metricItem.SkyModeTurboTotal);
                AutoTotal = GetHoursString(_metricItem.SkyModeAutoTotal);
                ManualTotal = GetHoursString(_metricItem.SkyModeManualTotal);
            }
            else if (Type == SKY_MINI_THING_TYPE)
            {
                NightTotal = GetHoursString(_metricItem.MiniModeNightTotal);
                AutoTotal = GetHoursString(_metricItem.MiniModeAutoTotal);
                ManualTotal = GetHoursString(_metricItem.MiniModeManualTotal);
            }
        }

        /// <summary>
        /// Builds one FanSpeedMetric per fan speed, each given the sum over all speeds so it can
        /// compute its share. Example for mini: 3600, 7200 and 3600 seconds give a total of 14400
        /// and shares 0.25, 0.5 and 0.25. An unknown type produces an empty list rather than null.
        /// </summary>
        private void GetFanSpeedRunTimes()
        {
            List<FanSpeedMetric> bins = new List<FanSpeedMetric>();

            if (Type == SKY_THING_TYPE)
            {
                var speedOneMotorTotal = (double)_metricItem.SkyMotorLevel1Total;
                var speedTwoMotorTotal = (double)_metricItem.SkyMotorLevel2Total;
                var speedThreeMotorTotal = (double)_metricItem.SkyMotorLevel3Total;
                var speedFourMotorTotal = (double)_metricItem.SkyMotorLevel4Total;
                var speedFiveMotorTotal = (double)_metricItem.SkyMotorLevel5Total;
                var total = speedOneMotorTotal + speedTwoMotorTotal + speedThreeMotorTotal + speedFourMotorTotal + speedFiveMotorTotal;
                bins.Add(new FanSpeedMetric( 1, total, speedOneMotorTotal));
                bins.Add(new FanSpeedMetric( 2, total, speedTwoMotorTotal));
                bins.Add(new FanSpeedMetric( 3, total, speedThreeMotorTotal));
                bins.Add(new FanSpeedMetric( 4, total, speedFourMotorTotal));
                bins.Add(new FanSpeedMetric( 5, total, speedFiveMotorTotal));
            }
            else if (Type == SKY_MINI_THING_TYPE)
            {
                var speedOneMotorTotal = (double)_metricItem.MiniMotorLevel1Total;
                var speedTwoMotorTotal = (double)_metricItem.MiniMotorLevel2Total;
                var speedThreeMotorTotal = (double)_metricItem.MiniMotorLevel3Total;
                var total = speedOneMotorTotal + speedTwoMotorTotal + speedThreeMotorTotal;
                bins.Add(new FanSpeedMetric( 1, total, speedOneMotorTotal));
                bins.Add(new FanSpeedMetric( 2, total, speedTwoMotorTotal));
                bins.Add(new FanSpeedMetric( 3, total, speedThreeMotorTotal));
            }

			FanSpeedMetrics = bins;
        }

        /// <summary>
        /// Null counts as zero seconds. Math.Round rounds halves to even by default, so 5400
        /// seconds (1.5 h) gives 2 and 9000 seconds (2.5 h) also gives 2. The number is followed by
        /// a space and the localized hours label.
        /// </summary>
        private string GetHoursString(int? seconds)
        {
            if (seconds == null)
                seconds = 0;

            return Math.Round(TimeSpan.FromSeconds(seconds.Value).TotalHours) + " " + _contentService.GetString("Label_Hours");
        }

        /// <summary>
        /// One bar of the fan-speed chart. Total holds the hours run at this speed alone, while the
        /// constructor's total argument is the sum over all speeds.
        /// </summary>
        public class FanSpeedMetric
        {
            public int Speed { get; set; }
            public double Total { get; set; }
            public double Value { get;set;}
            public string Percentage { get; set; }

            public FanSpeedMetric(int speed, double total, double motorTotal)
            {
                Speed = speed;
                // A month with no motor time yields zeros for every speed instead of the NaN that
                // 0 / 0 gives for doubles.
                if (total == 0)
                {
                    Value = 0;
                    Percentage = "0%";
                    Total = 0;
                    return;
                }

                // Value is the share rounded to two places, and Percentage scales that rounded
                // share and rounds again, so 1 of 3 gives 0.33 and "33%". Total converts this
                // speed's seconds to whole hours, so 5400 seconds gives 2.
                Value = Math.Round(motorTotal / total, 2);
                Percentage = Math.Round(Math.Round(motorTotal / total, 2) * 100) + "%";
                Total = Math.Round(TimeSpan.FromSeconds(motorTotal).TotalHours);
            }
        }

        /// <summary>
        /// One bar of the air-quality chart: its color, its month label and its height from
        /// CalculateBarValue.
        /// </summary>
        public class IndoorAirMetric
        {
            public Xamarin.Forms.Color Color { get; set; }
            public string Month { get;set;}
            public double Value { get;set;}

            public IndoorAirMetric(Xamarin.Forms.Color color, string month, double value)
            {
                Color = color;
                Month = month;
                Value = value;
            }
        }
	}

}
