/*
 * Backs a customer-support alert: text pieces around a support link and a phone number, close and
 * analytics settings, a command that opens the support URL, and a list of action buttons. The
 * constructor resolves the link's display text from replicated content, wraps the tap command, and
 * copies the given actions into an observable collection.
 */
using System.Collections.Generic;
using System.Windows.Input;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Persistence;
using System.Collections.ObjectModel;

namespace Elmedex.Atmo.ViewModels.Alerts
{
	public class CustomerSupportAlertViewModel : BaseAlertViewModel
	{

		#region Customer Support Alert Properties

		private string _analyticsLinkCategory;

		public string AnalyticsLinkCategory
		{
			get { return _analyticsLinkCategory; }
			set { SetProperty(ref _analyticsLinkCategory, value); }
		}

		private string _analyticsLinkDetail;

		public string AnalyticsLinkDetail
		{
			get { return _analyticsLinkDetail; }
			set { SetProperty(ref _analyticsLinkDetail, value); }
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

		private string _messageBeforeUrl;

		public string MessageBeforeUrl
		{
			get { return _messageBeforeUrl; }
			set { SetProperty(ref _messageBeforeUrl, value); }
		}

		private string _urlCustomerSupport;

		/// <summary>
		/// Holds the link's display text, which may be the URL itself (see CheckHyperlinkValue);
		/// taps navigate through Url_CustomerService, not through this value.
		/// </summary>
		public string UrlCustomerSupport
		{
			get { return _urlCustomerSupport; }
			set { SetProperty(ref _urlCustomerSupport, value); }
		}

		private string _messageBetweenUrlPhone;

		public string MessageBetweenUrlPhone
		{
			get { return _messageBetweenUrlPhone; }
			set { SetProperty(ref _messageBetweenUrlPhone, value); }
		}

		private string _phoneNumber;

		public string PhoneNumber
		{
			get { return _phoneNumber; }
			set { SetProperty(ref _phoneNumber, value); }
		}

		private string _messageAfterPhone;

		public string MessageAfterPhone
		{
			get { return _messageAfterPhone; }
			set { SetProperty(ref _messageAfterPhone, value); }
		}

		private ICommand _closeButtonCommand;

		public ICommand CloseButtonCommand
		{
			get { return _closeButtonCommand; }
			set { SetProperty(ref _closeButtonCommand, value); }
		}

		private bool _isDestructive;

		public bool IsDestructive
		{
			get { return _isDestructive; }
			set { SetProperty(ref _isDestructive, value); }
		}
		#endregion
		#region ICommands

		public ICommand HandleCustomerSupportTapped { get; private set; }

		#endregion

		public ObservableCollection<AlertActionViewModel> Actions { get; private set; }

		#region Private Variables

		private readonly IExternalNavigator _externalNavigator;
		private readonly IReplicatedContentService _contentService;

		#endregion

		/// <summary>
		/// The content service must be assigned before CheckHyperlinkValue runs, because that
		/// method reads it; the base constructor used here takes no analytics arguments.
		/// </summary>
		public CustomerSupportAlertViewModel(IExternalNavigator externalNavigator, IReplicatedContentService contentService, IAsyncCommandFactory createCommand,
			IList<AlertActionViewModel> actions)
		{
			_externalNavigator = externalNavigator;
			_contentService     = contentService;
			CheckHyperlinkValue();
			
			// createCommand is invoked as a delegate and turns PerformCustomerSupportCommand into
			// the ICommand exposed here.
			HandleCustomerSupportTapped = createCommand(PerformCustomerSupportCommand);

			// The actions are copied into a new collection, so later changes to the passed list do
			// not appear here; a null list throws.
			Actions = new ObservableCollection<AlertActionViewModel>(actions);

		}

		#region Commmands

		/// <summary>
		/// Reads the URL when tapped, not at construction, and does nothing when it is missing or
		/// blank. The parameter and the token are not used.
		/// </summary>
		private async Task PerformCustomerSupportCommand(object parameter, CancellationToken cancellationToken)
		{
			var url = _contentService.GetString("Url_CustomerService");

			if (!string.IsNullOrWhiteSpace(url))
			{
				_externalNavigator.NavigateToUrl(url);
			}
		}

		/// <summary>
		/// Chooses the link text: the label value when it is not blank, otherwise the raw
		/// customer-service URL itself.
		/// </summary>
		private void CheckHyperlinkValue ()
		{
			var hyperlinkText = _contentService.GetString("Label_Contact_Us_WebsiteText_Format");

			if (string.IsNullOrWhiteSpace (hyperlinkText)) {
				hyperlinkText = _contentService.GetString ("Url_CustomerService");
			}

			UrlCustomerSupport = hyperlinkText;
		}
		
		#endregion
	}
}
