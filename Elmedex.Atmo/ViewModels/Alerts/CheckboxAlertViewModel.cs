/*
 * Holds the bindable state of an alert with a heading, a message, a primary and a default button,
 * a close command and two checkboxes, each with its own label and flags. There is no logic beyond
 * SetProperty change notification. The code creating the alert fills in the texts, hints and
 * commands, plus separate analytics category and detail pairs for the primary and the default
 * link. The only constructor forwards the analytics page section and detail to the base class.
 */
using System.Windows.Input;
using Elmedex.Atmo.Domain.Models;
using Elmedex.ConEx.Domain.ViewModels;

namespace Elmedex.Atmo.ViewModels.Alerts
{
    public class CheckboxAlertViewModel : BaseAlertViewModel
    {
        /// <summary>
        /// Analytics category and detail for the primary button. The default button has its own
        /// pair below.
        /// </summary>
        private string _analyticsPrimaryLinkCategory;
        public string AnalyticsPrimaryLinkCategory
        {
            get => _analyticsPrimaryLinkCategory;
            set => SetProperty(ref _analyticsPrimaryLinkCategory, value);
        }

        private string _analyticsPrimaryLinkDetail;
        public string AnalyticsPrimaryLinkDetail
        {
            get => _analyticsPrimaryLinkDetail;
            set => SetProperty(ref _analyticsPrimaryLinkDetail, value);
        }

        private string _analyticsDefaultLinkCategory;
        public string AnalyticsDefaultLinkCategory
        {
            get => _analyticsDefaultLinkCategory;
            set => SetProperty(ref _analyticsDefaultLinkCategory, value);
        }

        private string _analyticsDefaultLinkDetail;
        public string AnalyticsDefaultLinkDetail
        {
            get => _analyticsDefaultLinkDetail;
            set => SetProperty(ref _analyticsDefaultLinkDetail, value);
        }

        /// <summary>
        /// False unless set, as are IsDestructive and all four checkbox flags.
        /// </summary>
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

        private string _primaryButtonText;
        public string PrimaryButtonText
        {
            get => _primaryButtonText;
            set => SetProperty(ref _primaryButtonText, value);
        }

        private string _primaryButtonHint;
        public string PrimaryButtonHint
        {
            get => _primaryButtonHint;
            set => SetProperty(ref _primaryButtonHint, value);
        }

        /// <summary>
        /// The primary and default buttons each carry their own command and parameter, so one alert
        /// can run two unrelated actions.
        /// </summary>
        private ICommand _primaryButtonCommand;
        public ICommand PrimaryButtonCommand
        {
            get => _primaryButtonCommand;
            set => SetProperty(ref _primaryButtonCommand, value);
        }

        private object _primaryButtonCommandParameter;
        public object PrimaryButtonCommandParameter
        {
            get => _primaryButtonCommandParameter;
            set => SetProperty(ref _primaryButtonCommandParameter, value);
        }

        private string _defaultButtonText;
        public string DefaultButtonText
        {
            get => _defaultButtonText;
            set => SetProperty(ref _defaultButtonText, value);
        }

        private string _defaultButtonHint;
        public string DefaultButtonHint
        {
            get => _defaultButtonHint;
            set => SetProperty(ref _defaultButtonHint, value);
        }

        private ICommand _defaultButtonCommand;
        public ICommand DefaultButtonCommand
        {
            get => _defaultButtonCommand;
            set => SetProperty(ref _defaultButtonCommand, value);
        }

        /// <summary>
        /// A close command held by this class itself, separate from the inherited CloseCommand that
        /// other alerts in this namespace assign.
        /// </summary>
        private ICommand _closeButtonCommand;
        public ICommand CloseButtonCommand
        {
            get => _closeButtonCommand;
            set => SetProperty(ref _closeButtonCommand, value);
        }

        private object _defaultButtonCommandParameter;
        public object DefaultButtonCommandParameter
        {
            get => _defaultButtonCommandParameter;
            set => SetProperty(ref _defaultButtonCommandParameter, value);
        }

        private bool _isDestructive;
        public bool IsDestructive
        {
            get => _isDestructive;
            set => SetProperty(ref _isDestructive, value);
        }

        /// <summary>
        /// Checkbox and IsChecked are separate flags, as are Checkbox2 and IsChecked2. Nothing here
        /// ties one to its partner, so setting one leaves the other unchanged.
        /// </summary>
        private bool _checkbox;
        public bool Checkbox
        {
            get => _checkbox;
            set => SetProperty(ref _checkbox, value);
        }

        private bool _checkbox2;
        public bool Checkbox2
        {
            get => _checkbox2;
            set => SetProperty(ref _checkbox2, value);
        }

        private string _checkboxText;
        public string CheckboxText
        {
            get => _checkboxText;
            set => SetProperty(ref _checkboxText, value);
        }

        private string _checkbox2Text;
        public string Checkbox2Text
        {
            get => _checkbox2Text;
            set => SetProperty(ref _checkbox2Text, value);
        }

        private bool _isChecked;
        public bool IsChecked
        {
            get => _isChecked;
            set => SetProperty(ref _isChecked, value);
        }

        private bool _isChecked2;
        public bool IsChecked2
        {
            get => _isChecked2;
            set => SetProperty(ref _isChecked2, value);
        }

        /// <summary>
        /// With no parameterless constructor, every instance must supply the analytics page section
        /// and detail.
        /// </summary>
        public CheckboxAlertViewModel(string analyticsPageSection, string analyticsPageDetail)
            : base(analyticsPageSection, analyticsPageDetail)
        {
        }
    }
}
