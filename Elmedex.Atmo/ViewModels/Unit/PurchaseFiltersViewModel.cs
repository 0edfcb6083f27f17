/*
 * Opens the web page for ordering replacement filters. The command parameter picks a content key
 * by filter type, the URL comes from the replicated content service, and the external navigator
 * opens it. When the URL is blank, nothing happens.
 */
using System.Threading;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.Atmo.ViewModels.Unit
{
    public class PurchaseFiltersViewModel : BaseViewModel
    {
        #region Commands

        public IAsyncCommand ShowFilterECommercePage { get; private set; }

        #endregion

        #region Fields

        private readonly IExternalNavigator _externalNavigator;
        private readonly IReplicatedContentService _contentService;

        #endregion

        #region Constructor

        public PurchaseFiltersViewModel(IAsyncCommandFactory createCommand, IExternalNavigator externalNavigator, IReplicatedContentService contentService)
        {
            _externalNavigator = externalNavigator;
            _contentService = contentService;

            ShowFilterECommercePage = createCommand(Perform_ShowFilterECommercePage);
        }

        #endregion

        #region Command Implementations

        private async Task Perform_ShowFilterECommercePage(object parameter, CancellationToken cancellationToken)
        {
            string orderUrl;
            // Only a boxed FilterType can match a case. Null or any other type, such as the string
            // "Hepa", gives null here and falls through to the three-in-one URL.
            switch (parameter as FilterType?)
            {
                case FilterType.Hepa:
                    orderUrl = _contentService.GetString("Uri_Filter_Order_Hepa");
                    break;
                case FilterType.Carbon:
                    orderUrl = _contentService.GetString("Uri_Filter_Order_Carbon");
                    break;
                default:
                    orderUrl = _contentService.GetString("Uri_Filter_Order_ThreeInOne");
                    break;
            }

            // Empty or whitespace content is ignored without error. Nothing in the method awaits,
            // so the task is already complete when it returns.
            if (!string.IsNullOrWhiteSpace(orderUrl))
                _externalNavigator.NavigateToUrl(orderUrl);
        }

        #endregion
    }
}
