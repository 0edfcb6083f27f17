/*
 * Backs the customer support page. At construction it sets China, Japan and neither flags from the
 * country preference, builds the FAQ list from numbered replicated content keys, and sets the
 * support link text. Its commands dial the support phone number and open the air quality source
 * and customer service links, skipping either link when its content string is blank. Initialize
 * can be called again with a product identifier to switch to the mini FAQ set and rebuild the
 * list.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Elmedex.Atmo.ViewModels.Global;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.Atmo.PageModels.Global
{
    public class CustomerServicePageModel : AtmoPageModel
    {
        private readonly ICultureService _cultureService;
        private readonly IExternalNavigator _externalNavigator;

        private string _customerSupportLinkDisplay;
        private bool _isMini;
        private bool _isChina;
        private bool _isNotChinaOrJapan;
        private bool _isJapan;
        private readonly IReplicatedContentService _contentService;

        public override string AnalyticsSection => "customer support";

        public override string AnalyticsDetail => "main";

        public NavigationMenuPageModel NavigationMenuPageModel { get; private set; }

        public List<FAQItemViewModel> Questions { get; private set; }

        public ICommand CallCustomerService { get; private set; }
        public ICommand ShowBreezometerSource { get; private set; }

        public ICommand HandleCustomerSupportTapped { get; private set; }

        public string CustomerSupportLinkDisplay
        {
            get { return _customerSupportLinkDisplay; }
            set { SetProperty(ref _customerSupportLinkDisplay, value); }
        }

        public bool IsMini
        {
            get { return _isMini; }
            set { SetProperty(ref _isMini, value); }
        }

        public bool IsChina
        {
            get { return _isChina; }
            set { SetProperty(ref _isChina, value); }
        }

        public bool IsNotChinaOrJapan
        {
            get { return _isNotChinaOrJapan; }
            set { SetProperty(ref _isNotChinaOrJapan, value); }
        }

        public bool IsJapan
        {
            get { return _isJapan; }
            set { SetProperty(ref _isJapan, value); }
        }

        private readonly Func<FAQItemViewModel> _faqItemFactory;

        public CustomerServicePageModel(INavigator navigator,
            IAlertService alertService,
            IAnalyticsService analyticsService,
            IAsyncCommandFactory createCommand,
            ICultureService cultureService,
            IReplicatedContentService replicatedContentService,
            IExternalNavigator externalNavigator,
            IReplicatedContentService contentService, 
            Func<FAQItemViewModel> faqItemFactory) : 
            base(navigator, alertService, analyticsService, replicatedContentService)
        {
            _cultureService = cultureService;
            _externalNavigator = externalNavigator;
            _contentService = contentService;
            _faqItemFactory = faqItemFactory;
            // The country flags are set only here, so a later change of country preference does
            // not update them.
            IsChina = cultureService.GetCountryPreference() == "CN";
            IsJapan = cultureService.GetCountryPreference() == "JP";
            IsNotChinaOrJapan = !IsJapan && !IsChina;
            Initialize(null);
            CallCustomerService = createCommand(PerformCallCustomerService);
            ShowBreezometerSource = createCommand(Perform_ShowBreezometerSource);
            HandleCustomerSupportTapped = createCommand(PerformCustomerSupportCommand);
        }

        public void Initialize(string productIdentifier = null)
        {
            // IsMini is only ever set to true here and never reset. The "sky-mini" product selects
            // the mini FAQ, as does any other non-null product while the country is IN. A null
            // identifier leaves the flag as it was.
            if (productIdentifier != null)
            {
                if (productIdentifier.Equals("sky-mini"))
                {
                    IsMini = true;
                }
                else if (_cultureService.GetCountryPreference() == "IN")
                    IsMini = true;
            }
            
            PopulateFAQContent();
        }

        private async Task PerformCallCustomerService(object parameter, System.Threading.CancellationToken cancellationToken)
        {
            // The number is read from replicated content each time the command runs, so content
            // updates apply without rebuilding the page.
            var phoneNumber = ReplicatedContentService.GetString("Phone_Support");
            _externalNavigator.Call(phoneNumber);
        }

        private async Task Perform_ShowBreezometerSource(object parameter, System.Threading.CancellationToken cancellationToken)
        {
            var breezometerLink = _contentService.GetString("Url_Breezometer");
            if (!string.IsNullOrWhiteSpace(breezometerLink) )
            {
                _externalNavigator.NavigateToUrl(breezometerLink);
            }
        }

        private async Task PerformCustomerSupportCommand(object parameter, System.Threading.CancellationToken cancellationToken)
        {
            var customerServiceLink = _contentService.GetString("Url_CustomerService");
            if (!string.IsNullOrWhiteSpace(customerServiceLink))
            {
                _externalNavigator.NavigateToUrl(customerServiceLink);
            }
        }

        /// <summary>
        /// Questions is replaced by a new list rather than cleared, and the property raises no
        /// change notification of its own.
        /// </summary>
        private void PopulateFAQContent()
        {
            Questions = new List<FAQItemViewModel>();

            // Keys are numbered from 1 and read until the first missing question. If questions 1
            // to 3 exist and 4 does not, three items are added and the loop ends at i = 4, so a
            // gap in the numbering hides any later entries.
            for (int i = 1; i <= int.MaxValue; i++)
            {
                if (IsMini)
                {
                    var questionKey = string.Format("Label_Mini_FAQ_Question_{0}", i);
                    var question = ReplicatedContentService.GetString(questionKey);
                    if (string.IsNullOrEmpty(question))
                    {
                        break;
                    }

                    var answerKey = string.Format("Label_Mini_FAQ_Answer_{0}", i);
                    var answer = ReplicatedContentService.GetString(answerKey);
                    // The answer is not checked, so a question without an answer still yields an
                    // item holding whatever the content service returned.
                    var item = _faqItemFactory();
                    item.Id = questionKey;
                    item.Question = question;
                    item.Answer = answer;
                    Questions.Add(item);
                }
                else
                {
                    var questionKey = string.Format("Label_FAQ_Question_{0}", i);
                    var question = ReplicatedContentService.GetString(questionKey);
                    if (string.IsNullOrEmpty(question))
                    {
                        break;
                    }

                    var answerKey = string.Format("Label_FAQ_Answer_{0}", i);
                    var answer = ReplicatedContentService.GetString(answerKey);
                    var item = _faqItemFactory();
                    item.Id = questionKey;
                    item.Question = question;
                    item.Answer = answer;
                    Questions.Add(item);
                }

                // This runs after each added item, so the link text is set only when at least one
                // question exists, and it is never set for China.
                if (!IsChina)
                {
                    // The formatted website label is preferred; when it is blank, the raw customer
                    // service URL is shown instead.
                    var linkText = ReplicatedContentService.GetString("Label_Contact_Us_WebsiteText_Format");
                    if (string.IsNullOrWhiteSpace(linkText))
                    {
                        linkText = _contentService.GetString("Url_CustomerService");
                    }
                    CustomerSupportLinkDisplay = linkText;
                }
                
            }
        }
    }
}
