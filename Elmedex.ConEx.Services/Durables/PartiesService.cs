/*
 * Fetches the current party's contact details through the authenticated gateway client, using the
 * GetPartyInfo path and returning the response as its ContactInfo base type.
 */
using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.Models.Durables;
using Elmedex.ConEx.Services.Durables.Methods;

namespace Elmedex.ConEx.Services.Durables
{
    public class PartiesService : IPartiesService
    {
        private DurablesApiGatewayService _gatewayService;

        public PartiesService(DurablesApiGatewayService gatewayService)
        {
            _gatewayService = gatewayService;
        }

        public async Task<ContactInfo> GetContactInfoAsync(CancellationToken cancellationToken = default)
        {
            var url = GetPartyInfo.BuildUrl();
            // No isAnonymous argument is passed, so the request uses the auth handler.
            return await _gatewayService.GetAsync<GetPartyInfo.Response>(url, cancellationToken);
        }
    }
}
