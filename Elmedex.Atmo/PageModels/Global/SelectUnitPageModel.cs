/*
 * Shows the unit list so the user can pick a unit, then opens the picked unit's details page.
 * Units refers to the unit list service's own collection, so changes made there show here. The
 * SelectUnit command turns its parameter into a details page model through the injected factory
 * and pushes that page.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.Atmo.PageModels.Unit.Details;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;
using Xamarin.Forms;

namespace Elmedex.Atmo.PageModels.Global
{
    public class SelectUnitPageModel : AtmoPageModel
    {
        private string _header;
        private IPageModel _detail;
        private Func<IAtmoUnitViewModel, UnitDetailsPageModel> _detailsViewModelFactory;

        public ObservableCollection<IAtmoUnitViewModel> Units { get; set; }

        public string PageHeader
        {
            get
            {
                return this._header;
            }

            set
            {
                this.SetProperty(ref this._header, value);
            }
        }

        public IPageModel Detail
        {
            get
            {
                return this._detail;
            }

            set
            {
                var oldValue = this._detail;

                // Lifecycle calls happen only when a non-null detail is replaced. The new detail
                // receives OnAppearing before the old one receives OnDisappearing, the reverse of
                // the order GlobalTabletPageModel uses.
                if (this.SetProperty(ref this._detail, value))
                {
                    if (oldValue != null)
                    {
                        this._detail?.OnAppearing(this, EventArgs.Empty);
                        oldValue.OnDisappearing(this, EventArgs.Empty);
                    }
                }
            }
        }

        public IAsyncCommand SelectUnit { get; private set; }

        public SelectUnitPageModel(
            INavigator navigator,
            IAlertService alertService,
            IAnalyticsService analyticsService,
            IReplicatedContentService replicatedContentService,
            IAsyncCommandFactory createCommand,
            IAtmoUnitListService atmoUnitListService,
            Func<IAtmoUnitViewModel, UnitDetailsPageModel> detailsViewModelFactory)
            : base(navigator, alertService, analyticsService, replicatedContentService)
        {
            this.Units = atmoUnitListService.Units;
            this.PageHeader = replicatedContentService.GetString("Label_MyUnits");
            this._detailsViewModelFactory = detailsViewModelFactory;
            this.SelectUnit = createCommand.Invoke(this.PerformSelectUnit, null);
        }

        private async Task PerformSelectUnit(object obj, CancellationToken arg2)
        {
            // A null parameter, or any parameter that is not a unit view model, is ignored, and
            // the command completes without navigating.
            if (obj is IAtmoUnitViewModel unit)
            {
                var detailsViewModel = this._detailsViewModelFactory(unit);
                // Pushed with animation onto the navigator stack above this page, not shown
                // through Detail.
                await this._navigator.PushAsync(detailsViewModel, true);
            }
        }

        public override string AnalyticsSection => "unit selection";

        public override string AnalyticsDetail => string.Empty;
    }
}
