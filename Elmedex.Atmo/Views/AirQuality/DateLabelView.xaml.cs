/*
 * Shows the timestamp of a bound indoor air quality data point in two labels: an upper-cased
 * weekday, month and day line in _dayMonth, and a short time in _dateTime. Setting
 * CurrentDataPoint runs OnDateChanged, which converts the timestamp to local time and formats it
 * with the culture held in a static field. That field is seeded in the constructor and replaced
 * whenever a CurrentCultureChanged message arrives. For the th-TH culture, getDate builds the date
 * line from replicated content strings instead of .NET date patterns. The culture, listener and
 * content service fields are static, so all instances share them.
 */
using System;
using Elmedex.Atmo.Domain.Models.AirQuality;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Messaging;
using Elmedex.ConEx.Services.Persistence;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using System.Globalization;

namespace Elmedex.Atmo.Views.AirQuality {
	public partial class DateLabelView : ContentView{
        /// <summary>
        /// One-way bindable property. OnDateChanged runs only when the stored value actually
        /// changes, so assigning the same data point again does not reformat the labels.
        /// </summary>
        public static readonly BindableProperty CurrentDataPointProperty = BindableProperty.Create("CurrentDataPoint", typeof(IndoorAirQualityDataPoint), typeof(DateLabelView), null, BindingMode.OneWay, (BindableProperty.ValidateValueDelegate)(null), OnDateChanged);

        /// <summary>
        /// Static, so every DateLabelView shares it. Each constructor overwrites it with
        /// DefaultThreadCurrentUICulture, and the culture message handler overwrites it again
        /// later.
        /// </summary>
        private static CultureInfo _currentCulture;
        /// <summary>
        /// Subscriber key for the culture message; each constructor replaces it with a new object
        /// before subscribing.
        /// </summary>
        private static object _cultureChangeListener;
        private static IReplicatedContentService _contentService;

        public DateLabelView() {
            InitializeComponent();

            // Resolved through the running App. getDate reads it with null-conditional calls, so a
            // null service yields empty month and weekday names rather than an exception.
            _contentService = ((App)App.Current).Resolve<IReplicatedContentService>();

            // Setup culture info union as it won't be initialized until a 
            // page is loaded
            _cultureChangeListener = new object();
            _currentCulture = CultureInfo.DefaultThreadCurrentUICulture;

            // The handler is static, so one message updates the shared culture for all instances.
            // Labels already on screen keep their text until CurrentDataPoint changes again.
            SafeMessagingCenter.Subscribe<ICultureService, CultureInfo>(_cultureChangeListener, "CurrentCultureChanged", CurrentCultureChanged, null);
        }

        /// <summary>
        /// Both message arguments are ignored; the culture stored is the thread's
        /// CultureInfo.CurrentCulture at the moment the message is handled.
        /// </summary>
        private static void CurrentCultureChanged(ICultureService cultureService, CultureInfo cultureInfo) {
            _currentCulture = CultureInfo.CurrentCulture;
        }

        public IndoorAirQualityDataPoint CurrentDataPoint {
            get { return (IndoorAirQualityDataPoint)GetValue(CurrentDataPointProperty); }
            set { SetValue(CurrentDataPointProperty, value); }
        }

        /// <summary>
        /// Property-changed callback for CurrentDataPoint. It reads the value back through the
        /// instance property rather than from newValue.
        /// </summary>
        private static void OnDateChanged(BindableObject bindable, object oldValue, object newValue) {
            DateLabelView o = bindable as DateLabelView;

            if (bindable == null) {
                return;
            }

            // A cleared data point shows an empty date line and a --:-- time placeholder.
            if(o.CurrentDataPoint == null)
            {
                o._dayMonth.Text = "";
                o._dateTime.Text = "--:--";
                return;
            }

            if (o.CurrentDataPoint != null) {

                // ToLocalTime converts Utc and Unspecified values as if they were UTC and leaves
                // Local values unchanged; for example, 13:00 UTC viewed at UTC+2 becomes 15:00.
                DateTime date = o.CurrentDataPoint.DateTime.ToLocalTime();

                // getDate runs on every update, but its result is shown only for th-TH.
                var dayTest = getDate(date);

                // Compared by culture name. For th-TH, the content-service text from getDate is
                // used instead of the culture's own date pattern.
                if (_currentCulture.ToString() == "th-TH")
                {
                    o._dayMonth.Text = dayTest.ToUpper();
                }
                else
                {
                    // If formatting with the current culture throws ArgumentOutOfRangeException,
                    // the same pattern is retried with the invariant culture, so the line still
                    // gets text.
                    try
                    {
                        var dayMonth = string.Format(_currentCulture, "{0:dddd, MMMM d}", date);
                        o._dayMonth.Text = dayMonth.ToUpper();
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                        var dayMonth = string.Format(CultureInfo.InvariantCulture, "{0:dddd, MMMM d}", date);
                        o._dayMonth.Text = dayMonth.ToUpper();
                    }
                }

                try {
                    // date already has Kind Local, so this second ToLocalTime returns it
                    // unchanged. "t" is the culture's short time pattern, e.g. 3:00 PM for en-US,
                    // and the same invariant-culture fallback applies.
                    var time = date.ToLocalTime().ToString("t", _currentCulture);
                    o._dateTime.Text = string.Format(_currentCulture, "{0}", time);
                } catch (ArgumentOutOfRangeException) {
                    var time = date.ToLocalTime().ToString("t", CultureInfo.InvariantCulture);
                    o._dateTime.Text = string.Format(CultureInfo.InvariantCulture, "{0}", time);
                }
            }
        }

        /// <summary>
        /// Builds "weekday, month day" from localised content strings. For example, a Wednesday the
        /// 5th in March gives the Label_Wednesday text, the Label_March text and 5, which reads
        /// "Wednesday, March 5" with English strings.
        /// </summary>
        static string getDate(DateTime date)
        {
            int day = date.Day;
            // The month and weekday checks are independent ifs. Month is always 1 to 12 and
            // DayOfWeek has one enum name, so exactly one check of each kind assigns its variable.
            var month = "";
            // Weekdays are matched on the lower-cased English DayOfWeek enum name, which does not
            // depend on the current culture.
            var dayOfWeek = "";

            //month
            if (date.Month.Equals(1))
            {
                month = _contentService?.GetString("Label_January");
            }
            if (date.Month.Equals(2))
            {
                month = _contentService?.GetString("Label_February");
            }
            if (date.Month.Equals(3))
            {
                month = _contentService?.GetString("Label_March");
            }
            if (date.Month.Equals(4))
            {
                month = _contentService?.GetString("Label_April");
            }
            if (date.Month.Equals(5))
            {
                month = _contentService?.GetString("Label_May");
            }
            if (date.Month.Equals(6))
            {
                month = _contentService?.GetString("Label_June");
            }
            if (date.Month.Equals(7))
            {
                month = _contentService?.GetString("Label_July");
            }
            if (date.Month.Equals(8))
            {
                month = _contentService?.GetString("Label_August");
            }
            if (date.Month.Equals(9))
            {
                month = _contentService?.GetString("Label_September");
            }
            if (date.Month.Equals(10))
            {
                month = _contentService?.GetString("Label_October");
            }
            if (date.Month.Equals(11))
            {
                month = _contentService?.GetString("Label_November");
            }
            if (date.Month.Equals(12))
            {
                month = _contentService?.GetString("Label_December");
            }

            //day of week
            if(date.DayOfWeek.ToString().ToLowerInvariant() == "monday")
            {
                dayOfWeek = _contentService?.GetString("Label_Monday");
            }
            if (date.DayOfWeek.ToString().ToLowerInvariant() == "tuesday")
            {
                dayOfWeek = _contentService?.GetString("Label_Tuesday");
            }
            if (date.DayOfWeek.ToString().ToLowerInvariant() == "wednesday")
            {
                dayOfWeek = _contentService?.GetString("Label_Wednesday");
            }
            if (date.DayOfWeek.ToString().ToLowerInvariant() == "thursday")
            {
                dayOfWeek = _contentService?.GetString("Label_Thursday");
            }
            if (date.DayOfWeek.ToString().ToLowerInvariant() == "friday")
            {
                dayOfWeek = _contentService?.GetString("Label_Friday");
            }
            if (date.DayOfWeek.ToString().ToLowerInvariant() == "saturday")
            {
                dayOfWeek = _contentService?.GetString("Label_Saturday");
            }
            if (date.DayOfWeek.ToString().ToLowerInvariant() == "sunday")
            {
                dayOfWeek = _contentService?.GetString("Label_Sunday");
            }

            // A name left null because _contentService is null is written as empty text by
            // string.Format.
            return string.Format("{0}, {1} {2}", dayOfWeek, month, day);
        }
    }
}
