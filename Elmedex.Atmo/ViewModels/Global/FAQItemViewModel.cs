/*
 * Holds one FAQ entry, a question and its answer, that expands and collapses through the
 * ToggleVisibility command. The command is built from the injected factory and flips IsExpanded.
 * That property has a private setter, so only the command changes it. Each time the entry is
 * opened, the command logs an analytics metric tagged with the entry's Id.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;

namespace Elmedex.Atmo.ViewModels.Global
{
    public class FAQItemViewModel: BaseViewModel
    {
        private string _id;
        public string Id
        {
            get => _id;
            set => SetProperty(ref _id, value);
        }

        private string _question;
        public string Question
        {
            get => _question;
            set => SetProperty(ref _question, value);
        }

        private string _answer;
        public string Answer
        {
            get => _answer;
            set => SetProperty(ref _answer, value);
        }

        private bool _isExpanded;
        public bool IsExpanded
        {
            get => _isExpanded;
            private set => SetProperty(ref _isExpanded, value);
        }

        public ICommand ToggleVisibility { get; private set; }

        private readonly IAnalyticsService _analyticsService;

        public FAQItemViewModel(IAnalyticsService analyticsService, IAsyncCommandFactory createCommmand)
        {
            _analyticsService = analyticsService;
            ToggleVisibility = createCommmand.Invoke(PerformToggleVisibility);
        }

        private async Task PerformToggleVisibility(object parameter, CancellationToken cancellationToken)
        {
            IsExpanded = !IsExpanded;
            
            // Only expanding is logged; collapsing records nothing.
            if (IsExpanded)
            {
                _analyticsService.LogPerformanceMetric("customer support", Id);
            }
        }
    }
}
