/*
 * Base class for setup confirmation pages. It exposes Confirm and Cancel async commands whose
 * default actions only raise the Confirmed or Cancelled event, so subscribers decide what happens
 * next. Subclasses can disable either command by overriding the virtual can-execute properties, or
 * replace the actions by overriding the perform methods. Restarting also pops the current modal
 * and restarts it when it is a setup flow.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.Atmo.PageModels.Provisioning
{
	public abstract class BaseConfirmationPageModel : SetupPageModel
	{
		#region Confirm
		public IAsyncCommand Confirm
        {
            get;
            private set;
        }

		/// <summary>
		/// Read by the Confirm command's can-execute delegate each time that delegate is queried,
		/// so an override can make confirming depend on current state.
		/// </summary>
		protected virtual bool ConfirmCanExecute => true;

		/// <summary>
		/// Starts as an empty delegate, so Perform_Confirm can raise it without a null check even
		/// when no handler is attached.
		/// </summary>
		public event EventHandler Confirmed = delegate { };
		#endregion

		#region Cancel
		public IAsyncCommand Cancel
        {
            get;
            private set;
        }

		protected virtual bool CancelCanExecute => true;

        public event EventHandler Cancelled = delegate { };
		#endregion

		protected BaseConfirmationPageModel(
			INavigator navigator,
            IAlertService alertService,
            IAnalyticsService analyticsService,
            IReplicatedContentService replicatedContentService,
            IProvisioningFlowService provisioningService,
            ISetupFlowService setupFlowService,
			IAtmoUnitViewModel atmoUnit,
			IAsyncCommandFactory commandFactory) : base(
			navigator,
			alertService,
			analyticsService,
            replicatedContentService,
            provisioningService,
			setupFlowService,
			atmoUnit)
		{
			// The lambdas read the virtual properties at call time rather than capturing their
			// values now, so subclass overrides take effect.
			Confirm = commandFactory.Invoke(Perform_Confirm, () => ConfirmCanExecute);
			Cancel = commandFactory.Invoke(Perform_Cancel, () => CancelCanExecute);
		}

		protected virtual async Task Perform_Confirm(object parameter, CancellationToken cancellationToken)
		{
			Confirmed(this, EventArgs.Empty);
		}

		protected virtual async Task Perform_Cancel(object parameter, CancellationToken cancellationToken)
		{
			Cancelled(this, EventArgs.Empty);
		}

		/// <summary>
		/// This is async void because it overrides a void method. After the base restart, the
		/// popped modal is restarted only if it implements ISetupFlowService; otherwise the
		/// null-conditional skips the call.
		/// </summary>
		protected override async void Perform_Restart()
		{
			base.Perform_Restart();

            (await _navigator.PopModalAsync(true) as ISetupFlowService)?.Restart();
		}
	}
}
