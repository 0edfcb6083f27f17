/*
 * Hosts a multi-step setup flow inside one modal page and serves as the ISetupFlowService that
 * each step receives. Steps holds the ordered steps, and CurrentStep is the one shown. Push
 * inserts a new step right after the current one, Pop steps back only from certain Bluetooth and
 * network pages, Restart keeps just the first step, and Close clears device analytics data and
 * closes the modal. Each change of the current step calls OnDisappearing on the old step and
 * OnAppearing on the new one unless it has already appeared. The container's own page lifecycle is
 * forwarded to the current step.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Elmedex.Atmo.PageModels;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.Atmo.PageModels.Provisioning
{
    /// <summary>
    /// The type parameter chooses the kind of step the flow starts with.
    /// </summary>
    public class SetupContainerPageModel<TInitialPageModel> : AtmoPageModel, ISetupFlowService where TInitialPageModel : SetupPageModel
    {
        #region Fields

        private SetupPageModel _currentStep;

        #endregion

        #region Properties

        public override bool AnalyticsTracked => false;
        public override string AnalyticsSection => "pairing";
        public override string AnalyticsDetail => "durable pairing";
        public SetupPageModel CurrentStep
        {
            get => _currentStep;
            set => SetProperty(ref _currentStep, value, nameof(CurrentStep));
        }

        public ObservableCollection<SetupPageModel> Steps { get; set; }

        #endregion

        public SetupContainerPageModel(INavigator navigator,
            IAlertService alertService,
            IAnalyticsService analyticsService,
            IReplicatedContentService replicatedContentService,
            Func<ISetupFlowService, TInitialPageModel> initialPageModelFactory)
            : base(navigator, alertService, analyticsService, replicatedContentService)
        {
            // The factory receives this container so the first step can drive the flow; that step
            // becomes Steps[0], the step Restart returns to.
            CurrentStep = initialPageModelFactory(this);
            Steps = new ObservableCollection<SetupPageModel> { CurrentStep };
        }

        #region ISetupFlow Implementation

        public T Push<T>(T step) where T : SetupPageModel
        {
            // Insert position is one past the current step. For example, with steps A, B, C and B
            // current, pushing D gives A, B, D, C, so the steps after the current one follow the
            // new step.
            var index = 0;
            if (CurrentStep != null)
            {
                CurrentStep.OnDisappearing(this, new EventArgs());
                index = Steps.IndexOf(CurrentStep);
            }

            Steps.Insert(index + 1, step);
            CurrentStep = step;
            // Skipping OnAppearing for a step that has already appeared stops it from subscribing
            // to the Bluetooth Disconnected event twice.
            if (!CurrentStep.HasAppeared)
            {
                CurrentStep.OnAppearing(this, new EventArgs());
            }

            return step;
        }

        public void Remove(SetupPageModel step)
        {
            if (!Steps.Contains(step))
            {
                return;
            }

            // The current step is saved before the removal and assigned back afterwards, so
            // removing a step leaves the same step current.
            var current = CurrentStep;
            Steps.Remove(step);
            CurrentStep = current;
        }

        public SetupPageModel Pop()
        {
            int index = Steps.IndexOf(CurrentStep);
            if (index > -1)
            {
                if (index > 0)
                {
                    // Only these three step types move back one step; any other step past the
                    // first, apart from network selection, stays where it is.
                    if (CurrentStep is BluetoothConnectingPageModel || CurrentStep is BluetoothDiscoveredPageModel || CurrentStep is NetworkConnectingPageModel)
                    {
                        CurrentStep?.OnDisappearing(this, new EventArgs());
                        CurrentStep = Steps[index - 1];
                        if (!CurrentStep.HasAppeared)
                        {
                            CurrentStep.OnAppearing(this, new EventArgs());
                        }
                    }
                    else if (CurrentStep is NetworkSelectionPageModel networkSelectionPageModel)
                    {
                        // Network selection handles going back through its own Back command
                        // instead of the container.
                        networkSelectionPageModel.Back.Execute(null);
                    }
                }
                else
                {
                    // Popping from the first step ends the whole flow.
                    Close();
                }
            }

            return CurrentStep;
        }

        public SetupPageModel Restart()
        {
            // Steps must not be empty, because First throws on an empty list; the first step is
            // kept while all later steps are dropped.
            var first = Steps.First();
            CurrentStep?.OnDisappearing(this, new EventArgs());
            Steps.Clear();
            Steps.Add(first);
            CurrentStep = first;
            if (!CurrentStep.HasAppeared)
            {
                CurrentStep.OnAppearing(this, new EventArgs());
            }

            return CurrentStep;
        }

        public async Task Close()
        {
            // Removes the four persistent device data sources from analytics before the modal is
            // closed.
            _analyticsService.RemovePersistentDataSources("device_connectionType", "device_serialNumber", "device_hardwareModel", "device_firmwareVersion");
            await _navigator.PopModalAsync(true);
        }

        #endregion

        #region Lifecycle

        public override void OnAppearing(object sender, EventArgs e)
        {
            base.OnAppearing(sender, e);
            // When the page reappears, the current step gets OnAppearing only if it has not
            // already appeared.
            if (CurrentStep != null && !CurrentStep.HasAppeared)
            {
                CurrentStep.OnAppearing(sender, e);
            }
        }

        public override void OnDisappearing(object sender, EventArgs e)
        {
            base.OnDisappearing(sender, e);
            CurrentStep?.OnDisappearing(sender, e);
        }

        #endregion
    }

    /// <summary>
    /// Non-generic form that starts the flow at the Bluetooth instructions step.
    /// </summary>
    public class SetupContainerPageModel : SetupContainerPageModel<BluetoothInstructionsPageModel>
    {
        public SetupContainerPageModel(INavigator navigator,
            IAlertService alertService,
            IAnalyticsService analyticsService,
            IReplicatedContentService replicatedContentService,
            Func<ISetupFlowService, BluetoothInstructionsPageModel> initialPageModelFactory)
            : base(navigator, alertService, analyticsService, replicatedContentService, initialPageModelFactory)
        {
        }
    }
}
