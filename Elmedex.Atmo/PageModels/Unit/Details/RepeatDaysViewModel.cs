/*
 * View model for one weekday toggle on the schedule screen: a display label, a fixed abbreviation
 * and a selection flag. The ToggleSelected command flips the flag through SetProperty.
 * CreateSchedulePageModel listens for those property changes to track whether any day is chosen.
 */
using System.Windows.Input;
using Elmedex.ConEx.Domain.ViewModels;
using Xamarin.Forms;

namespace Elmedex.Atmo.PageModels.Unit.Details
{
    public class RepeatDaysViewModel : BaseViewModel
    {
        private string _text;

        private string _abbreviation;

        private bool _isSelected;

        public string Text
        {
            get => _text;
            set => SetProperty(ref _text, value);
        }

        public string Abbreviation
        {
            get => _abbreviation;
            set => SetProperty(ref _abbreviation, value);
        }

        public bool IsSelected
        {
            get 
            { 
                return _isSelected;
            }
            set => SetProperty(ref _isSelected, value);
        }

        public ICommand ToggleSelected { get; private set; }

        public RepeatDaysViewModel(string text, string abbreviation)
        {
            Text = text;
            Abbreviation = abbreviation;

            ToggleSelected = new Command(PerformToggleSelected);
        }

        /// <summary>
        /// The command parameter is ignored; each call flips the current selection.
        /// </summary>
        public void PerformToggleSelected(object parameter)
        {
            IsSelected = !IsSelected;

        }
    }
}
