/*
 * Holds the bindable state of a one-button alert: heading, message, button text, command and
 * parameter, analytics link category and detail, plus CanClose, IsDestructive and a close button
 * command. It has no logic of its own beyond SetProperty change notification.
 */
using System.Windows.Input;
using Elmedex.ConEx.Domain.ViewModels;

namespace Elmedex.Atmo.ViewModels.Alerts
{
    public class CommandAlertViewModel : BaseAlertViewModel
    {
        /// <summary>
        /// Creates the alert without analytics page values. The other constructor passes them.
        /// </summary>
        public CommandAlertViewModel() : base()
        {
        }

        /// <summary>
        /// closeCommand is optional and is passed to the base class unchanged, or as null when
        /// omitted.
        /// </summary>
        public CommandAlertViewModel(string analyticsPageSection, string analyticsPageDetail, ICommand closeCommand = null)
            : base(analyticsPageSection, analyticsPageDetail, closeCommand)
        {
        }

        private string _analyticsLinkCategory;
        public string AnalyticsLinkCategory
        {
            get => _analyticsLinkCategory;
            set => SetProperty(ref _analyticsLinkCategory, value);
        }

        private string _analyticsLinkDetail;
        public string AnalyticsLinkDetail
        {
            get => _analyticsLinkDetail;
            set => SetProperty(ref _analyticsLinkDetail, value);
        }

        private bool _canClose;
        public bool CanClose
        {
            get => _canClose;
            set => SetProperty(ref _canClose, value);
        }

        private string _heading;
        public string Heading
        {
            get => _heading;
            set => SetProperty(ref _heading, value);
        }

        private string _message;
        public string Message
        {
            get => _message;
            set => SetProperty(ref _message, value);
        }

        private string _buttonText;
        public string ButtonText
        {
            get => _buttonText;
            set => SetProperty(ref _buttonText, value);
        }

        private ICommand _buttonCommand;
        public ICommand ButtonCommand
        {
            get => _buttonCommand;
            set => SetProperty(ref _buttonCommand, value);
        }

        private object _buttonCommandParameter;
        public object ButtonCommandParameter
        {
            get => _buttonCommandParameter;
            set => SetProperty(ref _buttonCommandParameter, value);
        }

        /// <summary>
        /// A property of this class, separate from the closeCommand given to the constructor.
        /// </summary>
        private ICommand _closeButtonCommand;
        public ICommand CloseButtonCommand
        {
            get => _closeButtonCommand;
            set => SetProperty(ref _closeButtonCommand, value);
        }

        private bool _isDestructive;
        public bool IsDestructive
        {
            get => _isDestructive;
            set => SetProperty(ref _isDestructive, value);
        }
    }
}
