/*
 * Renders a StartDate/EndDate pair into the single _label and briefly flashes the view. A change
 * to either bindable property runs OnDateRangeChanged. That method converts both values to local
 * time and picks a one-day layout (date plus start and end times) or a two-day layout (two dates).
 * It then calls ShowAndFade, which sets full opacity and fades the view out after a delay. Culture
 * handling matches DateLabelView: a static culture is seeded in the constructor and replaced on
 * CurrentCultureChanged, and th-TH text is built by getDateRange from replicated content strings.
 * The culture, listener and content service fields are static and shared across instances.
 */
using System;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Messaging;
using Elmedex.ConEx.Services.Persistence;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using System.Threading;
using System.Globalization;

namespace Elmedex.Atmo.Views.AirQuality {
	public partial class DateRangeView : ContentView{
        /// <summary>
        /// StartDate and EndDate share OnDateRangeChanged, and each change re-renders from both
        /// current values. Setting StartDate then EndDate runs it twice: the first pass pairs the
        /// new start with the previous end, and the second pass overwrites the label.
        /// </summary>
        public static readonly BindableProperty StartDateProperty = BindableProperty.Create("StartDate", typeof(DateTime), typeof(DateRangeView), default(DateTime), BindingMode.OneWay, null, OnDateRangeChanged);

        public static readonly BindableProperty EndDateProperty = BindableProperty.Create("EndDate", typeof(DateTime), typeof(DateRangeView), default(DateTime), BindingMode.OneWay, null, OnDateRangeChanged);

        /// <summary>
        /// Per-instance token for the pending fade. ShowAndFade replaces it on every call, so only
        /// the latest delay can start a fade.
        /// </summary>
        CancellationTokenSource _fadeCts;
        /// <summary>
        /// Static and shared by all instances. The constructor seeds it, and CurrentCultureChanged
        /// replaces it.
        /// </summary>
        private static CultureInfo _currentCulture;
        private static object _cultureChangeListener;
        private static IReplicatedContentService _contentService;

        public DateRangeView() {
            InitializeComponent();

            // Resolved through the running App. getDateRange reads it with null-conditional calls,
            // so a null service gives empty names rather than an exception.
            _contentService = ((App)App.Current).Resolve<IReplicatedContentService>();

            // Setup culture info union as it won't be initialized until a 
            // page is loaded
            _cultureChangeListener = new object();
            _currentCulture = CultureInfo.DefaultThreadCurrentUICulture;

            // The handler is static, so one message updates every instance's culture. Text already
            // shown stays until a date property changes.
            SafeMessagingCenter.Subscribe<ICultureService, CultureInfo>(_cultureChangeListener, "CurrentCultureChanged", CurrentCultureChanged, null);
        }

        /// <summary>
        /// Both message arguments are ignored; the culture stored is the thread's
        /// CultureInfo.CurrentCulture when the message is handled.
        /// </summary>
        private static void CurrentCultureChanged(ICultureService cultureService, CultureInfo cultureInfo) {
            _currentCulture = CultureInfo.CurrentCulture;
        }

        public DateTime StartDate {
            get { return (DateTime)GetValue(StartDateProperty); }
            set { SetValue(StartDateProperty, value); }
        }

        public DateTime EndDate {
            get { return (DateTime)GetValue(EndDateProperty); }
            set { SetValue(EndDateProperty, value); }
        }

        /// <summary>
        /// Rebuilds the label from both properties, not just the one that changed, so oldValue and
        /// newValue are not used.
        /// </summary>
        private static void OnDateRangeChanged(BindableObject bindable, object oldValue, object newValue) {
            DateRangeView o = bindable as DateRangeView;

            if(bindable == null) {
                return;
            }

            // Both ends are made local before the same-day test, so the test uses local calendar
            // dates. For example, a UTC range of 21:00 to 23:00 viewed at UTC+2 becomes 23:00 to
            // 01:00 and takes the two-day layout. Unset values are default(DateTime) with
            // Unspecified kind, and they are converted as UTC.
            DateTime startDate = o.StartDate.ToLocalTime();
            DateTime endDate = o.EndDate.ToLocalTime();

            // Computed on every call, but shown only when the culture is th-TH.
            var dateString = getDateRange(startDate, endDate);

            if (startDate.Date == endDate.Date) {
                // For th-TH, the content-service text replaces the culture's own date pattern in
                // both layouts.
                if (_currentCulture.ToString() == "th-TH")
                {
                    o._label.Text = dateString;
                }
                else
                {
                    try
                    {
                        // One-day layout, e.g. for en-US "Monday, March 3" and then a second line
                        // "2:00 PM - 4:00 PM"; {0:t} reuses startDate for the start time. On
                        // ArgumentOutOfRangeException, the invariant culture is used instead.
                        o._label.Text = string.Format(_currentCulture, "{0:dddd, MMMM d}\n{0:t} - {1:t}", startDate, endDate);
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                        o._label.Text = string.Format(CultureInfo.InvariantCulture, "{0:dddd, MMMM d}\n{0:t} - {1:t}", startDate, endDate);
                    }
                }
                
            } else {
                if (_currentCulture.ToString() == "th-TH")
                {
                    o._label.Text = dateString;
                }
                else
                {
                    try
                    {
                        // Two-day layout showing both dates and no times, with the dash ending the
                        // first line; the same invariant-culture fallback applies.
                        o._label.Text = string.Format(_currentCulture, "{0:dddd, MMMM d} -\n{1:dddd, MMMM d}", startDate, endDate);
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                        o._label.Text = string.Format(CultureInfo.InvariantCulture, "{0:dddd, MMMM d} -\n{1:dddd, MMMM d}", startDate, endDate);
                    }
                }

                    
            }

            // Runs after every render, so any date change makes the view visible again.
            o.ShowAndFade();
        }

        /// <summary>
        /// Shows the view at full opacity, then after 500 ms fades it to 0 over 1000 ms. A new call
        /// within those 500 ms cancels the pending delay, and NotOnCanceled skips its continuation.
        /// A fade already running is stopped by CancelAnimations. For example, changes at 0 ms and
        /// 300 ms produce one fade, starting at 800 ms and ending at 1800 ms.
        /// </summary>
        void ShowAndFade() {
            // Null only before the first call.
            if(_fadeCts != null) {
                _fadeCts.Cancel();
                this.CancelAnimations();
            }
            _fadeCts = new CancellationTokenSource();

            // Reset before the delay so a partly faded or hidden view reappears at once.
            Opacity = 1.0;
            System.Threading.Tasks.Task.Delay(500, _fadeCts.Token)
                .ContinueWith(t => {
                    this.FadeTo(0.0, 1000, Easing.CubicInOut);
                }, System.Threading.Tasks.TaskContinuationOptions.NotOnCanceled);
        }

        /// <summary>
        /// Builds the th-TH text from content-service strings, using the same two layouts and the
        /// same local-date test as OnDateRangeChanged. Month and weekday names are looked up
        /// separately for each end.
        /// </summary>
        static string getDateRange(DateTime startDate, DateTime endDate)
        {
            // day2 is used only in the two-day layout.
            int day = startDate.Day;
            int day2 = endDate.Day;
            // Month names come from independent ifs on Month 1 to 12, so exactly one check assigns
            // each variable. A null _contentService leaves the variable null, which string.Format
            // prints as empty.
            var monthS = "";
            var monthE = "";
            // Weekday names are matched on the lower-cased English DayOfWeek enum name, so the
            // match does not depend on the current culture.
            var dayOfWeekS = "";
            var dayOfWeekE = "";

            //month for start date
            if (startDate.Month.Equals(1))
            {
                monthS = _contentService?.GetString("Label_January");
            }
            if (startDate.Month.Equals(2))
            {
                monthS = _contentService?.GetString("Label_February");
            }
            if (startDate.Month.Equals(3))
            {
                monthS = _contentService?.GetString("Label_March");
            }
            if (startDate.Month.Equals(4))
            {
                monthS = _contentService?.GetString("Label_April");
            }
            if (startDate.Month.Equals(5))
            {
                monthS = _contentService?.GetString("Label_May");
            }
            if (startDate.Month.Equals(6))
            {
                monthS = _contentService?.GetString("Label_June");
            }
            if (startDate.Month.Equals(7))
            {
                monthS = _contentService?.GetString("Label_July");
            }
            if (startDate.Month.Equals(8))
            {
                monthS = _contentService?.GetString("Label_August");
            }
            if (startDate.Month.Equals(9))
            {
                monthS = _contentService?.GetString("Label_September");
            }
            if (startDate.Month.Equals(10))
            {
                monthS = _contentService?.GetString("Label_October");
            }
            if (startDate.Month.Equals(11))
            {
                monthS = _contentService?.GetString("Label_November");
            }
            if (startDate.Month.Equals(12))
            {
                monthS = _contentService?.GetString("Label_December");
            }

            //month for end date
            if (endDate.Month.Equals(1))
            {
                monthE = _contentService?.GetString("Label_January");
            }
            if (endDate.Month.Equals(2))
            {
                monthE = _contentService?.GetString("Label_February");
            }
            if (endDate.Month.Equals(3))
            {
                monthE = _contentService?.GetString("Label_March");
            }
            if (endDate.Month.Equals(4))
            {
                monthE = _contentService?.GetString("Label_April");
            }
            if (endDate.Month.Equals(5))
            {
                monthE = _contentService?.GetString("Label_May");
            }
            if (endDate.Month.Equals(6))
            {
                monthE = _contentService?.GetString("Label_June");
            }
            if (endDate.Month.Equals(7))
            {
                monthE = _contentService?.GetString("Label_July");
            }
            if (endDate.Month.Equals(8))
            {
                monthE = _contentService?.GetString("Label_August");
            }
            if (endDate.Month.Equals(9))
            {
                monthE = _contentService?.GetString("Label_September");
            }
            if (endDate.Month.Equals(10))
            {
                monthE = _contentService?.GetString("Label_October");
            }
            if (endDate.Month.Equals(11))
            {
                monthE = _contentService?.GetString("Label_November");
            }
            if (endDate.Month.Equals(12))
            {
                monthE = _contentService?.GetString("Label_December");
            }

            //day of week for date start
            if (startDate.DayOfWeek.ToString().ToLowerInvariant() == "monday")
            {
                dayOfWeekS = _contentService?.GetString("Label_Monday");
            }
            if (startDate.DayOfWeek.ToString().ToLowerInvariant() == "tuesday")
            {
                dayOfWeekS = _contentService?.GetString("Label_Tuesday");
            }
            if (startDate.DayOfWeek.ToString().ToLowerInvariant() == "wednesday")
            {
                dayOfWeekS = _contentService?.GetString("Label_Wednesday");
            }
            if (startDate.DayOfWeek.ToString().ToLowerInvariant() == "thursday")
            {
                dayOfWeekS = _contentService?.GetString("Label_Thursday");
            }
            if (startDate.DayOfWeek.ToString().ToLowerInvariant() == "friday")
            {
                dayOfWeekS = _contentService?.GetString("Label_Friday");
            }
            if (startDate.DayOfWeek.ToString().ToLowerInvariant() == "saturday")
            {
                dayOfWeekS = _contentService?.GetString("Label_Saturday");
            }
            if (startDate.DayOfWeek.ToString().ToLowerInvariant() == "sunday")
            {
                dayOfWeekS = _contentService?.GetString("Label_Sunday");
            }

            //day of week for date end
            if (endDate.DayOfWeek.ToString().ToLowerInvariant() == "monday")
            {
                dayOfWeekE = _contentService?.GetString("Label_Monday");
            }
            if (endDate.DayOfWeek.ToString().ToLowerInvariant() == "tuesday")
            {
                dayOfWeekE = _contentService?.GetString("Label_Tuesday");
            }
            if (endDate.DayOfWeek.ToString().ToLowerInvariant() == "wednesday")
            {
                dayOfWeekE = _contentService?.GetString("Label_Wednesday");
            }
            if (endDate.DayOfWeek.ToString().ToLowerInvariant() == "thursday")
            {
                dayOfWeekE = _contentService?.GetString("Label_Thursday");
            }
            if (endDate.DayOfWeek.ToString().ToLowerInvariant() == "friday")
            {
                dayOfWeekE = _contentService?.GetString("Label_Friday");
            }
            if (endDate.DayOfWeek.ToString().ToLowerInvariant() == "saturday")
            {
                dayOfWeekE = _contentService?.GetString("Label_Saturday");
            }
            if (endDate.DayOfWeek.ToString().ToLowerInvariant() == "sunday")
            {
                dayOfWeekE = _contentService?.GetString("Label_Sunday");
            }

            // Same-day result, e.g. the Label_Monday text, the Label_March text and 3, then a line
            // with the start and end times. {3:t} and {4:t} have no format provider, so the times
            // use the thread's current culture.
            if (startDate.Date == endDate.Date) {
                return string.Format("{0}, {1} {2}\n{3:t} - {4:t}", dayOfWeekS, monthS, day, startDate, endDate);
            } else {
                // Different-day result, using the end date's own weekday, month and day on the
                // second line.
                return string.Format("{0}, {1} {2} -\n{3}, {4} {5}", dayOfWeekS, monthS, day, dayOfWeekE, monthE, day2);
                    
            }
        }
    }
}
