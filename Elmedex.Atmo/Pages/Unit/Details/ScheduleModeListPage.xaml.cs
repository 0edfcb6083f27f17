/*
 * Forwards toggles of a schedule's switch to the bound ScheduleModeListPageModel's
 * ToggleScheduleTapCommand, passing that switch's Schedule.
 */
using System.Runtime.CompilerServices;
using Elmedex.Atmo.Domain.Models.Scheduling;
using Elmedex.Atmo.PageModels.Unit.Details;
using Xamarin.Forms;

namespace Elmedex.Atmo.Pages.Unit.Details
{
    public partial class ScheduleModeListPage : ContentPage
    {
        public ScheduleModeListPage()
        {
            InitializeComponent();
        }

        protected override void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
        }

        // A tap on a schedule's switch, not the switch taking its schedule's value.
        private void Schedule_Toggled(object sender, ToggledEventArgs e)
        {
            // A Toggled value already equal to schedule.Enabled is skipped, so binding a switch to
            // an enabled schedule never executes the command; senders whose context is not a
            // Schedule are ignored.
            if (((BindableObject)sender).BindingContext is Schedule schedule && schedule.Enabled != e.Value)
            {
                ((ScheduleModeListPageModel)BindingContext).ToggleScheduleTapCommand.Execute(schedule);
            }
        }
    }
}
