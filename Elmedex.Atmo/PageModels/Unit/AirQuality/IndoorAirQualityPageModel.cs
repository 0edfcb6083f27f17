/*
 * Drives a seven-day indoor air-quality chart for one connected unit, bucketed in 10-minute steps.
 * The constructor fixes StartDate and EndDate. It also seeds Data with a live point built from the
 * unit's current dust level, operating mode and fan speed. On each appearance, LoadData clears
 * Data, fetches history for that range and appends one point per timestamp, then appends the live
 * point again at the end. If the load throws, Handle_LoadData puts the live point back and clears
 * IsLoading. Appearing also counts a survey event and may show a feedback prompt whose buttons
 * record the user's choice.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.Extensions;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.Atmo.Services.AirQuality;
using Elmedex.ConEx.Services.Persistence;
using Elmedex.Atmo.Domain.Models.AirQuality;
using Elmedex.ConEx.Services.Culture;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.ConEx.Domain.Models;

namespace Elmedex.Atmo.PageModels.Unit.AirQuality
{
    public class IndoorAirQualityPageModel : ConnectedUnitPageModel<IAtmoUnitViewModel>
    {
        public override string AnalyticsSection => "air quality";

        public override string AnalyticsDetail => "";

        public ObservableCollection<IndoorAirQualityDataPoint> Data { get; private set; }

        /// <summary>
        /// Bucket size for the chart. Both range ends are rounded down to it, and each history
        /// point is built with it.
        /// </summary>
        public TimeSpan Interval { get; private set; } = TimeSpan.FromMinutes(10);

        IndoorAirQualityDataPoint _selectedDataPoint;
        IndoorAirQualityDataPoint _currentDataPoint;
        /// <summary>
        /// Starts true, so the page shows a loading state before the first LoadData run completes.
        /// </summary>
        bool _isLoading = true;

        DateTime _startDate, _endDate;
        DateTime _minimumVisibleDateTime, _maximumVisibleDateTime;

        readonly ISurveyLogicService _surveyLogicService;
        readonly IAirQualityService _airQualityService;
        readonly IFeedbackService _feedbackService;
        /// <summary>
        /// The country preference and the device country are both read once in the constructor.
        /// Both are passed into every history data point.
        /// </summary>
        readonly string _countryPreference;
        readonly string _deviceCountryCode;

        public IndoorAirQualityDataPoint SelectedDataPoint
        {
            set => SetProperty(ref _selectedDataPoint, value);
            get => _selectedDataPoint;
        }

        public IndoorAirQualityDataPoint CurrentDataPoint
        {
            set => SetProperty(ref _currentDataPoint, value);
            get => _currentDataPoint;
        }

        public IAsyncCommand LoadData { get; private set; }

        public DateTime StartDate
        {
            set => SetProperty(ref _startDate, value);

            get => _startDate;
        }

        public DateTime EndDate
        {
            set => SetProperty(ref _endDate, value);

            get => _endDate;
        }

        public bool IsLoading
        {
            set => SetProperty(ref _isLoading, value);

            get => _isLoading;
        }

        public DateTime MinimumVisibleDateTime
        {
            set => SetProperty(ref _minimumVisibleDateTime, value);

            get => _minimumVisibleDateTime;
        }

        public DateTime MaximumVisibleDateTime
        {
            set => SetProperty(ref _maximumVisibleDateTime, value);

            get => _maximumVisibleDateTime;
        }

        public AtmoUnitType UnitType => _atmoUnit.UnitType;

        /// <summary>
        /// True only when the stored preference is exactly "IN"; the string comparison is ordinal
        /// and case-sensitive.
        /// </summary>
        public bool IsIndiaSelectedCulture => _countryPreference == "IN";

        public IndoorAirQualityPageModel(INavigator navigator, IAlertService alertService, IAnalyticsService analyticsService, IAtmoUnitViewModel atmoUnit, IDeviceHelper deviceHelper, ISurveyLogicService surveyLogicService, IAsyncCommandFactory createCommand, IReplicatedContentService replicatedContentService, IAirQualityService airQualityService, IFeedbackService feedbackService, Func<IAtmoUnitViewModel, ConnectToBluetoothAlertViewModel> createConnectToBluetoothAlertModel, Func<IAtmoUnitViewModel, CloudUnitOfflineAlertViewModel> createCloudUnitOfflineAlertModel, ICultureService cultureService)
            : base(navigator, alertService, analyticsService, atmoUnit, deviceHelper, replicatedContentService, createConnectToBluetoothAlertModel, createCloudUnitOfflineAlertModel)
        {
            _surveyLogicService = surveyLogicService;
            _airQualityService = airQualityService;
            _feedbackService = feedbackService;
            _deviceCountryCode = cultureService.GetDeviceCountry();
            _countryPreference = cultureService.GetCountryPreference();

            Data = new ObservableCollection<IndoorAirQualityDataPoint>();
            LoadData = createCommand(Perform_LoadData);
            // Any Exception from Perform_LoadData is routed to Handle_LoadData, which restores the
            // live point and the loading flag.
            LoadData.Allow<Exception>(Handle_LoadData);

            // This live point is built once here. Every later load re-appends this same instance
            // rather than creating a new one.
            CurrentDataPoint = new IndoorAirQualityDataPoint(_atmoUnit.DustLevel, _atmoUnit.OperatingMode, _atmoUnit.FanSpeed);

            // Round so graph aligns with 10-min intervals
            EndDate = DateTime.UtcNow.RoundDown(Interval);

            // Seven days of data to display
            StartDate = EndDate.AddDays(-7).RoundDown(Interval);

            // Set up current data point
            Data.Add(CurrentDataPoint);
            // Selecting the live point makes the newest reading the chart's initial selection.
            SelectedDataPoint = CurrentDataPoint;
        }

        public override void OnAppearing(object sender, EventArgs e)
        {
            base.OnAppearing(sender, e);

            // Runs on every appearance. It refetches the same seven-day window fixed in the
            // constructor; the window does not slide forward while the page model lives.
            LoadData.Execute(null);

            // The view is counted before the display check, so the current visit counts toward
            // whatever threshold the survey logic applies.
            _surveyLogicService.IncrementEventCount("pvIndoorAir");
            if (_surveyLogicService.ShouldDisplaySurvey("pvIndoorAir"))
            {
                // Declared as null first so the button lambdas can capture the variable and read
                // prompt.IsChecked once the initializer has finished.
                MultiOptionAlertViewModel prompt = null;
                prompt = new MultiOptionAlertViewModel(AnalyticsSection, "survey prompt")
                {
                    DefaultButtonCommand = new Xamarin.Forms.Command(async () =>
                    {
                        _surveyLogicService.UpdateSurveyEventInfo("pvIndoorAir", false, !prompt.IsChecked);
                        _surveyLogicService.SurveyAnalytics("pvIndoorAir", false);
                        HideAlert();
                    }),
                    DefaultButtonText = ReplicatedContentService.GetString("Alert_Button_FeedbackNotNow"),
                    PrimaryButtonCommand = new Xamarin.Forms.Command(async () =>
                    {
                        // Accepting hides the prompt, opens the survey, and only then records
                        // acceptance and logs analytics.
                        HideAlert();
                        _feedbackService.DisplaySurvey();
                        _surveyLogicService.UpdateSurveyEventInfo("pvIndoorAir", true, !prompt.IsChecked);
                        _surveyLogicService.SurveyAnalytics("pvIndoorAir", true);
                    }),
                    PrimaryButtonText = ReplicatedContentService.GetString("Alert_Button_AppFeedback"),
                    CanClose = true,
                    CloseButtonCommand = new Xamarin.Forms.Command(async () =>
                    {
                        // Closing with the close button is recorded exactly like the "not now"
                        // button: a decline, with the same checkbox handling.
                        _surveyLogicService.UpdateSurveyEventInfo("pvIndoorAir", false, !prompt.IsChecked);
                        _surveyLogicService.SurveyAnalytics("pvIndoorAir", false);
                        HideAlert();
                    }),
                    Checkbox = true,
                    CheckboxText = ReplicatedContentService.GetString("Alert_Button_FeedbackCheckbox"),
                    Heading = ReplicatedContentService.GetString("Alert_Title_AppFeedback"),
                    Message = ReplicatedContentService.GetString("Alert_Body_AppFeedback")
                };
                ShowAlert(prompt);
            }
        }

        /// <summary>
        /// Clearing Data removes the live point too; it is re-added after the loop so it always
        /// ends up last. EndDate is already aligned, so the second RoundDown changes nothing. For
        /// example, a page built at 14:37 UTC has EndDate 14:30 and StartDate 14:30 seven days
        /// earlier, and this call requests exactly that span.
        /// </summary>
        async Task Perform_LoadData(object parameter, CancellationToken cancellationToken)
        {
            Data.Clear();
            IsLoading = true;

            var result = await _airQualityService.RetrieveIndoorAirQualityAsync(
                _atmoUnit.ThingType,
                _atmoUnit.StoredUnit.CloudId,
                StartDate,
                EndDate.RoundDown(Interval));

            foreach (var item in result)
            {
                var dataPoint = new IndoorAirQualityDataPoint(item, Interval, _deviceCountryCode, _countryPreference);
                // Keeps only the first point for each timestamp. If two results map to the same
                // 10-minute bucket, the later one is dropped.
                if (!Data.Any(x => x.DateTime == dataPoint.DateTime))
                {
                    // Standby periods are plotted as zero air quality and zero fan speed, whatever
                    // values the service returned.
                    if (dataPoint.OperatingMode == OperatingMode.Standby)
                    {
                        dataPoint.AirQuality = 0;
                        dataPoint.FanSpeed = 0;
                    }
                    Data.Add(dataPoint);
                }
            }
            // Appended after the history so the live reading sits at the end of the series.
            Data.Add(CurrentDataPoint);

            IsLoading = false;
        }

        /// <summary>
        /// Perform_LoadData clears Data before fetching, so a failure during the fetch or the loop
        /// would leave the chart empty. This handler re-adds the live point at most once, ends the
        /// loading state and returns true to the command.
        /// </summary>
        bool Handle_LoadData(Exception ex)
        {
            if (!Data.Contains(CurrentDataPoint))
                Data.Add(CurrentDataPoint);
            IsLoading = false;
            return true;
        }
    }
}
