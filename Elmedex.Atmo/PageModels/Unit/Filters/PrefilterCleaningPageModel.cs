/*
 * Walks the user through cleaning a sky unit's prefilter as five steps, each with an image and
 * localized text from replicated content. The view moves through the steps by setting
 * CurrentStepIndex. A handler on this page model's own PropertyChanged then restyles every step:
 * steps up to the current one get a check, and only the current one gets the complete indicator
 * color. The reset command logs an analytics event, sends a held filter-reset button press to the
 * connected unit, and then pops the page.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Elmedex.Atmo.Domain.Enums.Sky;
using Elmedex.Atmo.ViewModels;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;
using Xamarin.Forms;

namespace Elmedex.Atmo.PageModels.Unit.Filters
{
    public class PrefilterCleaningPageModel : ConnectedUnitPageModel<ISkyUnitViewModel>
    {
        int _currentStepIndex;
        public override string AnalyticsSection => "filters";
        public override string AnalyticsDetail => "clean filter";
        public int CurrentStepIndex
        {
            get { return _currentStepIndex; }
            set { SetProperty(ref _currentStepIndex, value); }
        }

        public IList<StepViewModel> Steps { get; private set; }

        public IAsyncCommand ResetPrefilter { get; private set; }
        public ICommand ItemSelected { get; private set; }

        public PrefilterCleaningPageModel(INavigator navigator, IAlertService alertService, IAnalyticsService analyticsService, ISkyUnitViewModel skyUnit,
           IDeviceHelper deviceHelper, IAsyncCommandFactory createCommand, IReplicatedContentService replicatedContentService,
           System.Func<IAtmoUnitViewModel, ConnectToBluetoothAlertViewModel> createConnectToBluetoothAlertModel, System.Func<IAtmoUnitViewModel, CloudUnitOfflineAlertViewModel> createCloudUnitOfflineAlertModel) : base(navigator, alertService, analyticsService, skyUnit, deviceHelper, replicatedContentService, createConnectToBluetoothAlertModel, createCloudUnitOfflineAlertModel)
        {
            // Step 0 is preset to match what the handler would produce for index 0, because
            // CurrentStepIndex starts at 0 and the handler runs only when that property changes.
            // The ?. leaves Text null if there is no content service.
            Steps = new List<StepViewModel>()
            {
                new StepViewModel() {Text = ReplicatedContentService?.GetString("Label_PrefilterCleaning_Step0"), CheckImage = "Check_Green.png", MainImage = "PreFilter_1.png", IndicatorColor = StepViewModel.CompleteIndicatorColor},
                new StepViewModel() {Text = ReplicatedContentService?.GetString("Label_PrefilterCleaning_Step1"), MainImage = "PreFilter_2.png"},
                new StepViewModel() {Text = ReplicatedContentService?.GetString("Label_PrefilterCleaning_Step2"), MainImage = "PreFilter_3.png"},
                new StepViewModel() {Text = ReplicatedContentService?.GetString("Label_PrefilterCleaning_Step3"), MainImage = "PreFilter_4.png"},
                new StepViewModel() {Text = ReplicatedContentService?.GetString("Label_PrefilterCleaning_Step4"), MainImage = "PreFilter_5.png"}
            };
            ItemSelected = new Command(PerformItemSelected);

            // The factory wraps the async method; the cancellation token it supplies is passed on
            // to the button press.
            ResetPrefilter = createCommand.Invoke(PerformResetPrefilter);

            // Every change to CurrentStepIndex goes through SetProperty and raises
            // PropertyChanged, so restyling the steps in this handler keeps them in step with the
            // index.
            PropertyChanged += Self_PropertyChanged;
        }

        async Task PerformResetPrefilter(object parameter, CancellationToken cancellationToken)
        {
            _analyticsService.TrackEvent("reset_prefilter", new Dictionary<string, object>
            {
                { "event_category", "clean filter" },
                { "event_name", "prefilter" }
            });
            // Awaited before the pop: if the send throws, the pop is never reached and the page
            // stays open.
            await _atmoUnit.Connected.SendButtonPress(RemoteButton.FilterResetHold, cancellationToken);
            await _navigator.PopAsync(true);
        }

        void PerformItemSelected(object parameter)
        {
        }

        void Self_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(this.CurrentStepIndex))
            {
                // Example with CurrentStepIndex 2: steps 0 to 2 get the check and steps 3 and 4
                // get null. Only step 2 gets CompleteIndicatorColor. An index past 4 checks every
                // step and highlights none; a negative index checks none.
                for (int i = 0; i < Steps.Count; i++)
                {
                    Steps[i].CheckImage = i <= CurrentStepIndex ? "Check_Green.png" : null;
                    Steps[i].IndicatorColor = i == CurrentStepIndex ? StepViewModel.CompleteIndicatorColor : StepViewModel.DefaultIndicatorColor;
                }
            }
        }

        /// <summary>
        /// Bindable state for one step. Each setter goes through SetProperty, so the view updates
        /// when the handler reassigns the check image or color.
        /// </summary>
        public class StepViewModel : BaseViewModel
        {
            public static readonly Color CompleteIndicatorColor = AtmoColor.PrefilterGray;
            public static readonly Color DefaultIndicatorColor = AtmoColor.Gray3;
            private string _mainImage;

            public string MainImage
            {
                get { return _mainImage; }
                set { SetProperty(ref _mainImage, value); }
            }

            private string _checkImage;

            public string CheckImage
            {
                get { return _checkImage; }
                set { SetProperty(ref _checkImage, value); }
            }


            private string _text;

            public string Text
            {
                get { return _text; }
                set { SetProperty(ref _text, value); }
            }

            /// <summary>
            /// Starts at the default color, so steps that are never styled appear unhighlighted.
            /// Only step 0 overrides this at creation.
            /// </summary>
            private Color _indicatorColor = DefaultIndicatorColor;
            public Color IndicatorColor
            {
                get { return _indicatorColor; }
                set { SetProperty(ref _indicatorColor, value); }
            }
        }
    }
}
