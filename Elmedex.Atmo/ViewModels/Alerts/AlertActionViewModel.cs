/*
 * Holds the bindable settings for one alert button: its text, accessibility hint, automation id,
 * the command and parameter to run, the analytics click category and detail, and its ActionType.
 * Every setter goes through SetProperty, so views bound to an action see later changes.
 */
using System.Windows.Input;
using Elmedex.Atmo.Domain.Models;
using Elmedex.Atmo.Shared;
using Elmedex.ConEx.Domain.ViewModels;

namespace Elmedex.Atmo.ViewModels.Alerts
{
    public class AlertActionViewModel : BaseViewModel
    {
        private string _clickCategory;
        public string ClickCategory
        {
            get => _clickCategory;
            set => SetProperty(ref _clickCategory, value);
        }

        private string _clickDetail;
        public string ClickDetail
        {
            get => _clickDetail;
            set => SetProperty(ref _clickDetail, value);
        }

        private string _automationId;
        public string AutomationId
        {
            get => _automationId;
            set => SetProperty(ref _automationId, value);
        }

        private string _text;
        public string Text
        {
            get => _text;
            set => SetProperty(ref _text, value);
        }

        private string _hint;
        public string Hint
        {
            get => _hint;
            set => SetProperty(ref _hint, value);
        }

        /// <summary>
        /// Command and CommandParameter are independent settings, and nothing here checks that they
        /// belong together.
        /// </summary>
        private ICommand _command;
        public ICommand Command
        {
            get => _command;
            set => SetProperty(ref _command, value);
        }

        private object _commandParameter;
        public object CommandParameter
        {
            get => _commandParameter;
            set => SetProperty(ref _commandParameter, value);
        }

        /// <summary>
        /// Unless a caller sets another value, every action is Secondary.
        /// </summary>
        private AlertActionType _actionType = AlertActionType.Secondary;
        public AlertActionType ActionType
        {
            get => _actionType;
            set => SetProperty(ref _actionType, value);
        }
    }
}
