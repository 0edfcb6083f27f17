/*
 * Backs a unit's registration info screen. It holds the RegistrationViewModel, reports warranty
 * coverage and the unit type, and offers a command that deletes the unit's registration through
 * that view model. Each time the page appears, it counts a product registration event with the
 * survey service and may show a feedback survey prompt. It then sets IsRegistering and refreshes
 * the registration on a background task, clearing the flag when the update finishes.
 */
using System.Threading.Tasks;
using SkiaSharp;
using Elmedex.ConEx.Domain.Models.Things;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;
using System;
using Xamarin.Essentials;
using System.Threading;
using Elmedex.Atmo.Services.Abstract;
using System.Runtime.CompilerServices;
using Elmedex.Atmo.ViewModels.Alerts;
using Xamarin.Forms;

namespace Elmedex.Atmo.PageModels.Unit.Details
{
    public class RegistrationInfoPageModel : ConnectedUnitPageModel<IAtmoUnitViewModel>
    {
        #region  Fields
        /// <summary>
        /// Backing field for IsRegistering, which is true from OnAppearing until the registration
        /// update completes.
        /// </summary>
        public bool _isRegistering;
        private readonly ISurveyLogicService _surveyLogicService;
        private readonly IFeedbackService _feedbackService;
        #endregion
        public RegistrationInfoPageModel(
            INavigator navigator,
            IAlertService alertService,
            IAnalyticsService analyticsService,
            IAtmoUnitViewModel atmoUnit,
            IDeviceHelper deviceHelper,
            IAsyncCommandFactory createCommand,
            IReplicatedContentService replicatedContentService,
            ISurveyLogicService surveyLogicService,
            RegistrationViewModel registrationViewModel,
            IFeedbackService feedbackService,
            Func< IAtmoUnitViewModel, ConnectToBluetoothAlertViewModel > createConnectToBluetoothAlertModel,
            Func< IAtmoUnitViewModel, CloudUnitOfflineAlertViewModel > createCloudUnitOfflineAlertModel
        )
            : base(
                navigator,
                alertService,
                analyticsService,
                atmoUnit,
                deviceHelper,
                replicatedContentService,
                createConnectToBluetoothAlertModel,
                createCloudUnitOfflineAlertModel)
        {
            RegistrationViewModel = registrationViewModel;
            _surveyLogicService = surveyLogicService;
            _feedbackService = feedbackService;

            // Handle_ImageUnitTapped runs PerformUnregister, which deletes the registration for
            // this unit's serial number.
            Handle_ImageUnitTapped = createCommand.Invoke(PerformUnregister);
        }

        #region  Public properties
        public override string AnalyticsSection => "durables details";
        /// <summary>
        /// For example, RegistrationState.Covered gives "registration info: in warranty"; every
        /// other state reports out of warranty.
        /// </summary>
        public override string AnalyticsDetail => "registration info: " + (this.IsCovered ? "in warranty" : "out of warranty");
        public AtmoUnitType UnitType => _atmoUnit.UnitType;

        public bool IsRegistering
        {
            get => _isRegistering;
            set => SetProperty(ref _isRegistering, value);
        }

        public IAsyncCommand Handle_ImageUnitTapped { get; set; }

        public bool IsCovered => RegistrationViewModel.RegistrationState == RegistrationState.Covered;

        public RegistrationViewModel RegistrationViewModel { get; private set; }
        #endregion

        /// <summary>
        /// Passes the serial number as the parameter of the view model's Delete command.
        /// </summary>
        public async Task PerformUnregister(object param, CancellationToken cancellationToken) =>
            await RegistrationViewModel.Delete.ExecuteAsync(_atmoUnit.SerialNumber);

        public override async void OnAppearing(object sender, EventArgs e)
        {
            base.OnAppearing(sender, e);

            // The count is incremented before ShouldDisplaySurvey is asked, so this visit is
            // already included.
            _surveyLogicService.IncrementEventCount("evProdReg");
            if (_surveyLogicService.ShouldDisplaySurvey("evProdReg"))
            {
                // Declared and set to null first so the button lambdas can capture the variable;
                // C# rejects a lambda that captures a local not yet definitely assigned. The
                // lambdas read prompt.IsChecked when a button is pressed.
                MultiOptionAlertViewModel prompt = null;
                prompt = new MultiOptionAlertViewModel("registration", "survey prompt")
                {
                    DefaultButtonCommand = new Command(() =>
                    {
                        // The third argument passes the inverse of the checkbox state. The not-now
                        // and close buttons record false identically, while the primary button
                        // shows the survey and records true.
                        _surveyLogicService.UpdateSurveyEventInfo("evProdReg", false, !prompt.IsChecked);
                        _surveyLogicService.SurveyAnalytics("evProdReg", false);
                        this.HideAlert();
                    }),
                    DefaultButtonText = ReplicatedContentService.GetString("Alert_Button_FeedbackNotNow"),

                    PrimaryButtonCommand = new Command(() =>
                    {
                        this.HideAlert();
                        _feedbackService.DisplaySurvey();
                        _surveyLogicService.UpdateSurveyEventInfo("evProdReg", true, !prompt.IsChecked);
                        _surveyLogicService.SurveyAnalytics("evProdReg", true);
                    }),
                    PrimaryButtonText = ReplicatedContentService.GetString("Alert_Button_AppFeedback"),

                    CanClose = true,
                    CloseButtonCommand = new Command(() =>
                    {
                        _surveyLogicService.UpdateSurveyEventInfo("evProdReg", false, !prompt.IsChecked);
                        _surveyLogicService.SurveyAnalytics("evProdReg", false);

                        this.HideAlert();
                    }),
                    Checkbox = true,
                    CheckboxText = ReplicatedContentService.GetString("Alert_Button_FeedbackCheckbox"),
                    Heading = ReplicatedContentService.GetString("Alert_Title_AppFeedback"),
                    Message = ReplicatedContentService.GetString("Alert_Body_AppFeedback")
                };
                this.ShowAlert(prompt);
            }

            // Set just before the update starts; CheckRegistration clears it once the update
            // completes.
            IsRegistering = true;
            await CheckRegistration();
        }

        /// <summary>
        /// When _atmoUnit is null, returns false without running the update. Otherwise it runs the
        /// Update command on the thread pool, clears IsRegistering afterward and returns true.
        /// </summary>
        private async Task<bool> CheckRegistration() => _atmoUnit is object && await Task.Run(async () =>
        {
            await RegistrationViewModel.Update.ExecuteAsync(_atmoUnit.SerialNumber);
            IsRegistering = false;
            return true;
        });
    }
}
