/*
 * Confirmation step tagged with the Bluetooth-only pairing analytics detail. It adds only its
 * analytics labels and passes every constructor argument unchanged to BaseConfirmationPageModel,
 * which supplies all of the behaviour.
 */
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;
using Elmedex.Atmo.Domain.Analytics.Pages;

namespace Elmedex.Atmo.PageModels.Provisioning
{
	public class BluetoothOnlyPageModel : BaseConfirmationPageModel
	{
		/// <summary>
		/// Section and detail are fixed values from the page analytics constants and replace the
		/// base values for this page.
		/// </summary>
		public override string AnalyticsSection => PageSections.Pairing;
		public override string AnalyticsDetail => PageDetails.BluetoothOnly;

		public BluetoothOnlyPageModel(
			INavigator navigator,
			IAlertService alertService,
			IAnalyticsService analyticsService,
			IReplicatedContentService replicatedContentService,
			IProvisioningFlowService provisioningService,
			ISetupFlowService setupFlowService,
			IAtmoUnitViewModel atmoUnit, 
			IAsyncCommandFactory commandFactory)
			: base(
				  navigator,
				  alertService, 
				  analyticsService, 
				  replicatedContentService, 
				  provisioningService, 
				  setupFlowService,
				  atmoUnit,
				  commandFactory)
		{ }
	}
}
