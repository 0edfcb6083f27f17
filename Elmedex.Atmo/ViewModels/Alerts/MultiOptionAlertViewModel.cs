/*
 * Holds the bindable state for an alert with a heading, a message, a primary button, a default
 * button, a close command and a checkbox. Each button has its own text, hint, command, command
 * parameter and analytics category and detail. Nothing in the class runs a command itself, so
 * callers fill these properties after construction.
 */
using System.Windows.Input;

using Elmedex.ConEx.Domain.ViewModels;

namespace Elmedex.Atmo.ViewModels.Alerts
{
    public class MultiOptionAlertViewModel : BaseAlertViewModel
    {

		#region Multi Option Alert Properties

		/// <summary>
		/// Passes the analytics page section and detail up to the base alert; every other property
		/// stays at its default, null or false, until it is set.
		/// </summary>
		public MultiOptionAlertViewModel(string analyticsPageSection, string analyticsPageDetail)
			: base(analyticsPageSection, analyticsPageDetail) { }


		/// <summary>
		/// Analytics category and detail for the primary button; the default button has its own
		/// pair below.
		/// </summary>
		private string _analyticsPrimaryLinkCategory;

		public string AnalyticsPrimaryLinkCategory
		{
			get { return _analyticsPrimaryLinkCategory; }
			set { SetProperty(ref _analyticsPrimaryLinkCategory, value); ;}
		}

		private string _analyticsPrimaryLinkDetail;

		public string AnalyticsPrimaryLinkDetail
		{
			get { return _analyticsPrimaryLinkDetail; }
			set { SetProperty(ref _analyticsPrimaryLinkDetail, value); }
		}

		private string _analyticsDefaultLinkCategory;

		public string AnalyticsDefaultLinkCategory
		{
			get { return _analyticsDefaultLinkCategory; }
			set { SetProperty(ref _analyticsDefaultLinkCategory, value); }
		}

		private string _analyticsDefaultLinkDetail;

		public string AnalyticsDefaultLinkDetail
		{
			get { return _analyticsDefaultLinkDetail; }
			set { SetProperty(ref _analyticsDefaultLinkDetail, value); }
		}

		private bool _canClose;

		public bool CanClose
		{
			get { return _canClose; }
			set { SetProperty(ref _canClose, value); }
		}

		private string _heading;

		public string Heading
		{
			get { return _heading; }
			set { SetProperty(ref _heading, value); }
		}

		private string _message;

		public string Message
		{
			get { return _message; }
			set { SetProperty(ref _message, value); }
		}

		private string _primaryButtonText;

		public string PrimaryButtonText
		{
			get { return _primaryButtonText; }
			set { SetProperty(ref _primaryButtonText, value); }
		}

		private string _primaryButtonHint;

		public string PrimaryButtonHint
		{
			get { return _primaryButtonHint; }
			set { SetProperty(ref _primaryButtonHint, value); }
		}

		private ICommand _primaryButtonCommand;

		public ICommand PrimaryButtonCommand
		{
			get { return _primaryButtonCommand; }
			set { SetProperty(ref _primaryButtonCommand, value); }
		}

		/// <summary>
		/// Parameter paired with PrimaryButtonCommand; stays null unless a caller sets it.
		/// </summary>
		private object _primaryButtonCommandParameter;

		public object PrimaryButtonCommandParameter
		{
			get { return _primaryButtonCommandParameter; }
			set { SetProperty(ref _primaryButtonCommandParameter, value); }
		}

		/// <summary>
		/// Default button settings, kept apart from the primary ones so each button can be
		/// configured on its own.
		/// </summary>
		private string _defaultButtonText;

		public string DefaultButtonText
		{
			get { return _defaultButtonText; }
			set { SetProperty(ref _defaultButtonText, value); }
		}

		private string _defaultButtonHint;

		public string DefaultButtonHint
		{
			get { return _defaultButtonHint; }
			set { SetProperty(ref _defaultButtonHint, value); }
		}

		private ICommand _defaultButtonCommand;

		public ICommand DefaultButtonCommand
		{
			get { return _defaultButtonCommand; }
			set { SetProperty(ref _defaultButtonCommand, value); }
		}

		/// <summary>
		/// Kept apart from both button commands; CanClose is a separate flag and does not depend on
		/// whether this command is set.
		/// </summary>
		private ICommand _closeButtonCommand;

		public ICommand CloseButtonCommand
		{
			get { return _closeButtonCommand; }
			set { SetProperty(ref _closeButtonCommand, value); }
		}

		private object _defaultButtonCommandParameter;

		public object DefaultButtonCommandParameter
		{
			get { return _defaultButtonCommandParameter; }
			set { SetProperty(ref _defaultButtonCommandParameter, value); }
		}

		/// <summary>
		/// Only stored here; nothing in this class reads it.
		/// </summary>
		private bool _isDestructive;

		public bool IsDestructive
		{
			get { return _isDestructive; }
			set { SetProperty(ref _isDestructive, value); }
		}
		#endregion

		#region Checkbox Alert Properties

		/// <summary>
		/// Checkbox and IsChecked are independent flags, and setting one never changes the other in
		/// this class.
		/// </summary>
		private bool _checkbox;

		public bool Checkbox
		{
			get { return _checkbox; }
			set { SetProperty(ref _checkbox, value); }
		}

		private string _checkboxText;

		public string CheckboxText
		{
			get { return _checkboxText; }
			set { SetProperty(ref _checkboxText, value); }
		}

		private bool _isChecked;

		public bool IsChecked
		{
			get { return _isChecked; }
			set { SetProperty(ref _isChecked, value); }
		}

		#endregion
	}
}
