/*
 * Backs a carousel card that shows one month of a unit's metrics and opens the full monthly
 * summary page. Initialize stores the metric list and builds Summary from its last entry, or from
 * a blank entry with period 0 when the list is null or empty. The navigation command later passes
 * that same stored list to a page model made by the factory. Initialize should therefore run
 * before the command is used, because until then the page receives null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Elmedex.Atmo.PageModels.Unit.Details;
using Elmedex.ConEx.Domain.Models.Things;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;
using Xamarin.Forms;

namespace Elmedex.Atmo.ViewModels.Unit
{
    public class MonthlySummaryCarouselViewModel : RemoteCarouselViewModel
    {
        #region Fields

        private MonthlySummaryViewModel _summary;
        /// <summary>
        /// Holds a reference to the list passed to Initialize, not a copy, so the summary and the
        /// detail page both see the same list.
        /// </summary>
        private List<MetricItem> _metrics;

        private readonly IAtmoUnitViewModel _atmoUnit;
        private readonly INavigator _navigator;
        private readonly IReplicatedContentService _contentService;
        private readonly ICultureService _cultureService;
        private readonly Func<IAtmoUnitViewModel, MonthlySummaryPageModel> _monthlySummaryPageModelFactory;

        #endregion

        #region Properties

        /// <summary>
        /// The latest month's summary, or a no-data summary until metrics arrive.
        /// </summary>
        public MonthlySummaryViewModel Summary
        {
            get => _summary;
            private set => SetProperty(ref _summary, value);
        }

        public ICommand NavigateToMonthlySummaryPageCommand { get; private set; }

        #endregion

        public MonthlySummaryCarouselViewModel(IAtmoUnitViewModel atmoUnit,
                                               INavigator navigator,
                                               IReplicatedContentService contentService,
                                               ICultureService cultureService,
                                               Func<IAtmoUnitViewModel, MonthlySummaryPageModel> monthlySummaryPageModelFactory)
        {
            _atmoUnit = atmoUnit;
            _navigator = navigator;
            _contentService = contentService;
            _cultureService = cultureService;
            _monthlySummaryPageModelFactory = monthlySummaryPageModelFactory;

            NavigateToMonthlySummaryPageCommand = new Command(PerformNavigateToMonthlySummaryPage);
        }

        public void Initialize(List<MetricItem> metrics)
        {
            _metrics = metrics;

            // Null and empty lists take the same path, with index 0 and a blank item; the last
            // flag is true only on this path.
            if (metrics == null || metrics.Count == 0)
            {
                var blankMetric = new MetricItem() { Period = 0 };
                Summary = new MonthlySummaryViewModel(blankMetric, 0, metrics, _atmoUnit.ThingType, _contentService, _cultureService, false, false, true);
            }
            else
            {
                // The last entry is treated as the latest month. With 12 items, latest is 11 and
                // the flag latest > 0 is true; with one item, latest is 0 and the flag is false.
                var latest = metrics.Count - 1;
                Summary = new MonthlySummaryViewModel(metrics[latest], latest, metrics, _atmoUnit.ThingType, _contentService, _cultureService, latest > 0, false, false);
            }
        }

        /// <summary>
        /// This runs as async void behind a plain Command, so executing the command returns before
        /// the page push completes.
        /// </summary>
        private async void PerformNavigateToMonthlySummaryPage()
        {
            var model = _monthlySummaryPageModelFactory(_atmoUnit);
            model.Initialize(_metrics);
            await _navigator.PushAsync(model, true);
        }
    }
}
