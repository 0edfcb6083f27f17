/*
 * Keeps a carousel of monthly summaries in step with the bound MonthlySummaryPageModel: when the
 * model raises its next- or previous-month event, the carousel scrolls to the model's
 * CurrentMonthlySummaryIndex. The page subscribes to these events on appearing and unsubscribes on
 * disappearing. Scroll animation is switched on only after the first position change that follows
 * an appearance, tracked by _isInitialized.
 */
using System;
using Elmedex.Atmo.Pages.Startup;
using Elmedex.Atmo.Pages.Unit.Details;
using Elmedex.Atmo.PageModels.Unit.Details;
using Xamarin.Forms;
using Elmedex.Atmo.Views;

namespace Elmedex.Atmo.Pages.Unit.Details
{
    public partial class MonthlySummaryPage : ContentPage
    {
        /// <summary>
        /// False until the carousel reports its first position change after the page appears; reset
        /// to false on disappearing.
        /// </summary>
        private bool _isInitialized;

        public MonthlySummaryPage()
        {
            InitializeComponent();
            _monthlySummaryCarousel.PositionChanged += _monthlySummaryCarousel_PositionChanged;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            var viewModel = (MonthlySummaryPageModel)BindingContext;
            viewModel.ScrollToNextMonth += ViewModel_ScrollToNextMonth;
            viewModel.ScrollToPreviousMonth += ViewModel_ScrollToPreviousMonth;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            var viewModel = (MonthlySummaryPageModel)BindingContext;
            viewModel.ScrollToNextMonth -= ViewModel_ScrollToNextMonth;
            viewModel.ScrollToPreviousMonth -= ViewModel_ScrollToPreviousMonth;
            _isInitialized = false;
        }

        private void _monthlySummaryCarousel_PositionChanged(object sender, PositionChangedEventArgs e)
        {
            // The first change after appearing only sets _isInitialized; the second sets
            // IsScrollAnimated to true, and nothing here sets it back to false.
            if (_isInitialized && !_monthlySummaryCarousel.IsScrollAnimated)
            {
                _monthlySummaryCarousel.IsScrollAnimated = true;
            }
            else if (!_isInitialized)
            {
                _isInitialized = true;
            }
        }

        private void ViewModel_ScrollToNextMonth(object sender, EventArgs e)
        {
            var viewModel = (MonthlySummaryPageModel)BindingContext;
            // Both scroll handlers read the index from the model, so the model must update
            // CurrentMonthlySummaryIndex before raising either event.
            _monthlySummaryCarousel.ScrollTo(viewModel.CurrentMonthlySummaryIndex);
        }

        private void ViewModel_ScrollToPreviousMonth(object sender, EventArgs e)
        {
            var viewModel = (MonthlySummaryPageModel)BindingContext;
            _monthlySummaryCarousel.ScrollTo(viewModel.CurrentMonthlySummaryIndex);
        }
    }
}
