using System.Collections.Generic;
using System.Threading.Tasks;

namespace Elmedex.Atmo.Services.Content
{
    public interface IProductAvailabilityService
    {
        /// <summary>
        /// Downloads and caches the list of countries by product
        /// from the content service.
        /// </summary>
        /// <returns></returns>
        Task CheckForUpdate();

        /// <summary>
        /// Gets a list of product IDs that are available to purchase from the given 
        /// country code.
        /// </summary>
        /// <param name="countryCode"></param>
        /// <returns></returns>
        IEnumerable<string> GetAvailableProductsForCountry(string countryCode);
    }
}
