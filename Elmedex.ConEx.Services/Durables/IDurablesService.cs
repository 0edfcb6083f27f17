/*
 * Declares the product calls: fetch one product's details by serial number, list products, and
 * register or unregister a product by serial number, with registration carrying the user's contact
 * info.
 */
namespace Elmedex.ConEx.Services.Durables
{
    using Domain.Models.Durables;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    public interface IDurablesService
    {
        Task<ProductDetail> GetProductDetailsAsync(string serialNumber, CancellationToken cancellationToken = default);
        Task<IEnumerable<Product>> GetProductsAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// localeId and parentSerialNumber are optional and default to null, so a plain
        /// registration needs only the serial number and contact info.
        /// </summary>
        Task RegisterProductAsync(string serialNumber, ContactInfo contactInfo, CancellationToken cancellationToken = default, string localeId = null, string parentSerialNumber = null);

        /// <summary>
        /// Despite its name this also returns a Task, so callers still await it.
        /// </summary>
        Task RegisterProductSync(string serialNumber, ContactInfo contactInfo, CancellationToken cancellationToken = default, string localeId = null, string parentSerialNumber = null);
        Task UnRegisterProductAsync(string serialNumber, CancellationToken cancellationToken = default);
    }
}
