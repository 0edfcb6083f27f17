/*
 * Exposes product lookup, registration and unregistration for durables. Each call pairs a Methods
 * class's URL builder and response type with a call on the shared gateway service. Product detail
 * lookup is sent anonymously, while the other calls go through the authenticated handler. Gateway
 * failures surface as exceptions from the returned task.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.Models.Durables;
using Elmedex.ConEx.Services.Durables.Methods;

namespace Elmedex.ConEx.Services.Durables
{
    public class DurablesService : IDurablesService
    {
        private DurablesApiGatewayService _gatewayService;

        public DurablesService(DurablesApiGatewayService gatewayService)
        {
            _gatewayService = gatewayService;
        }

        public async Task<ProductDetail> GetProductDetailsAsync(string serialNumber, CancellationToken cancellationToken = default)
        {
            var url = GetProductDetail.BuildUrl(serialNumber);
            // The true argument is isAnonymous, so detail lookup by serial number goes out without
            // the auth handler; the Response subclass is returned as its ProductDetail base.
            return await _gatewayService.GetAsync<GetProductDetail.Response>(url, cancellationToken, true);
        }

        public async Task<IEnumerable<Product>> GetProductsAsync(CancellationToken cancellationToken = default)
        {
            var url = GetProducts.BuildUrl();
            // GetProducts.Response derives from List<Product>, so it is returned directly as the
            // enumerable.
            return await _gatewayService.GetAsync<GetProducts.Response>(url, cancellationToken);
        }

        /// <summary>
        /// Returns the gateway task without awaiting it; the caller must await it to observe
        /// completion or failures.
        /// </summary>
        public Task RegisterProductSync(string serialNumber, ContactInfo contactInfo, CancellationToken cancellationToken = default, string localeId = null, string parentSerialNumber = null)
        {
            var url = RegisterProduct.BuildUrl(serialNumber);

            // A null parentSerialNumber leaves ParentSerialNumber null in the request body.
            var request = new RegisterProduct.Request(contactInfo, null, localeId);
            if (parentSerialNumber != null)
            {
                request = new RegisterProduct.Request(contactInfo, parentSerialNumber, localeId);
            }

            return _gatewayService.PostAsync<RegisterProduct.Response>(url, request, cancellationToken);
        }

        public async Task RegisterProductAsync(string serialNumber, ContactInfo contactInfo, CancellationToken cancellationToken = default, string localeId = null, string parentSerialNumber = null)
        {
            var url = RegisterProduct.BuildUrl(serialNumber);

            var request = new RegisterProduct.Request(contactInfo, null, localeId);
            if (parentSerialNumber != null)
            {
                request = new RegisterProduct.Request(contactInfo, parentSerialNumber, localeId);
            }

            // The empty Response type only fills the generic parameter; the deserialized result is
            // discarded.
            await _gatewayService.PostAsync<RegisterProduct.Response>(url, request, cancellationToken);
        }

        public async Task UnRegisterProductAsync(string serialNumber, CancellationToken cancellationToken = default)
        {
            var url = UnregisterProduct.BuildUrl(serialNumber);

            // The named argument skips the optional body, so the DELETE is sent without content.
            await _gatewayService.DeleteAsync<UnregisterProduct.Response>(url, clt: cancellationToken);
        }
    }
}
