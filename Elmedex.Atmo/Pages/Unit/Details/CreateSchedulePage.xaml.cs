/*
 * Opens the start and end time pickers when the bound CreateSchedulePageModel raises its show
 * events, subscribing while the page is visible and unsubscribing when it disappears. Before a
 * picker is focused, a time still at zero (midnight) is replaced with the current time of day.
 */
using System;
using Elmedex.Atmo.PageModels.Unit.Details;
using Xamarin.Forms;
using Elmedex.Atmo.Views;

namespace Elmedex.Atmo.Pages.Unit.Details
{
    public partial class CreateSchedulePage : ContentPage
    {
        public CreateSchedulePage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The direct cast requires the binding context to be a CreateSchedulePageModel by the
            // time the page appears; each appearance adds one subscription, paired with the
            // removal in OnDisappearing.
            var viewModel = (CreateSchedulePageModel)BindingContext;
            viewModel.ShowStartTimePicker += ViewModel_ShowStartTimePicker;
            viewModel.ShowEndTimePicker += ViewModel_ShowEndTimePicker;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            var viewModel = BindingContext as CreateSchedulePageModel;
            if (viewModel != null)
            {
                viewModel.ShowStartTimePicker -= ViewModel_ShowStartTimePicker;
                viewModel.ShowEndTimePicker -= ViewModel_ShowEndTimePicker;
            }
        }

        private void ViewModel_ShowStartTimePicker(object sender, EventArgs e)
        {
            // A zero TimeSpan counts as unset, so a picker holding 00:00 shows the current time
            // when it opens.
            if (startTimePicker.Time == new System.TimeSpan())
            {
                startTimePicker.Time = DateTime.Now.TimeOfDay;
            }
            startTimePicker.Focus();
        }

        private void ViewModel_ShowEndTimePicker(object sender, EventArgs e)
        {
            if (endTimePicker.Time == new System.TimeSpan())
            {
                endTimePicker.Time = DateTime.Now.TimeOfDay;
            }
            endTimePicker.Focus();
        }
    }
}
