/*
 * Keeps a locally stored list of available products per country in step with ContentStack.
 * CheckForUpdate reads the locale and compares the newest remote version number with the stored
 * one. Only when an update is needed does it fetch the country lists, update or save one
 * ProductAvailability record per country, and then record the new version. The locale and both
 * versions are held in fields between these steps, so DetermineIfUpdateIsNeeded must run before
 * UpdateVersionNumber. GetAvailableProductsForCountry reads the stored records and splits their
 * newline-separated product text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Models.ContentStack;
using Elmedex.ConEx.Services.ContentStack;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.Atmo.Services.Content
{
    public class ProductAvailabilityService : IProductAvailabilityService
    {
        private readonly IContentStackService _contentStackService;
        private readonly ICultureService _cultureService;
        private readonly ISession _session;

        /// <summary>
        /// Set during CheckForUpdate and read by its later steps; they hold state for one check at
        /// a time.
        /// </summary>
        private string _locale;
        private ProductAvailabilityVersionEntry _remoteVersion;
        private ProductAvailabilityVersion _localVersion;

        public ProductAvailabilityService(IContentStackService contentStackService, ICultureService cultureService, ISession session)
        {
            _session = session;
            _contentStackService = contentStackService;
            _cultureService = cultureService;
        }

        /// <summary>
        /// Returns false only when a stored version exists and is at least the newest remote one.
        /// No remote entries, no stored version, or any exception all return true.
        /// </summary>
        private async Task<bool> DetermineIfUpdateIsNeeded()
        {
            try
            {
                var results = await _contentStackService.GetEntries<ProductAvailabilityVersionEntry>("product_availability_versions", _locale, false);
                if (results != null && results.Any())
                {
                    // The highest VersionNumber wins; e.g. remote versions 3 and 5 against a
                    // stored 4 compare 4 < 5 and return true.
                    _remoteVersion = results.OrderByDescending(x => x.VersionNumber).FirstOrDefault();
                    if (_remoteVersion != null)
                    {
                        // Only the first stored version record is used; if there is none,
                        // _localVersion stays null and UpdateVersionNumber later creates one.
                        _localVersion = _session.Query<ProductAvailabilityVersion>()?.FirstOrDefault();
                        if (_localVersion != null)
                        {
                            if (_localVersion.VersionNumber < _remoteVersion.VersionNumber)
                            {
                                return true;
                            }
                            return false;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return true;
        }

        public async Task CheckForUpdate()
        {
            try
            {
                // The locale is lowercased invariantly because it is passed as-is to both
                // ContentStack queries.
                _locale = _cultureService.GetCulturePreference().Locale.ToString().ToLowerInvariant();
                if (await DetermineIfUpdateIsNeeded())
                {
                    var newProductLists = await _contentStackService.GetEntries<ProductAvailabilityEntry>("country_product_availability", _locale, false);

                    // An empty list leaves the stored version unchanged, so the next check still
                    // sees an update as needed.
                    if (newProductLists != null && newProductLists.Count > 0)
                    {
                        var cachedProductLists = _session.Query<ProductAvailability>();
                        var culturePreference = _cultureService.GetCountryPreference();
                        newProductLists.ForEach(productList =>
                        {
                            // Stored codes are kept lowercase, so the incoming code is lowercased
                            // before this case-sensitive Equals.
                            var product = cachedProductLists.FirstOrDefault(x => x.CountryCode.Equals(productList.CountryCode.ToLower()));
                            if (product != null)
                            {
                                product.AvailableProducts = productList.AvailableProducts;
                                _session.Update(product);
                            }
                            else
                            {
                                var productObj = new ProductAvailability
                                {
                                    CountryCode = productList.CountryCode.ToLower(),
                                    CountryName = productList.CountryName,
                                    AvailableProducts = productList.AvailableProducts
                                };
                                _session.Save(productObj);
                            }
                        });
                        // Runs only after every country list is written; an exception midway skips
                        // it, leaving the old version so the next check repeats the update.
                        UpdateVersionNumber();
                    }
                }
            }
            catch
            {
                //INTENTIONAL, this service is transparent to the progression of the app.
            }
        }

        private void UpdateVersionNumber()
        {
            if (_localVersion == null)
            {
                // With no stored record, a new one takes the remote number, or 1 when no remote
                // version was read.
                _localVersion = new ProductAvailabilityVersion { VersionNumber = _remoteVersion?.VersionNumber ?? 1 };
            }
            else
            {
                _localVersion.VersionNumber = _remoteVersion.VersionNumber;
            }
            _session.Update(_localVersion);
        }

        public IEnumerable<string> GetAvailableProductsForCountry(string countryCode)
        {
            // Codes compare case-insensitively under the current culture; e.g. "US" matches a
            // stored "us".
            var products = _session.Query<ProductAvailability>().Where(x => string.Equals(countryCode, x.CountryCode, StringComparison.CurrentCultureIgnoreCase)).Select(x => x.AvailableProducts);
            // With several matching records, the lists of all non-null ones are merged. Otherwise
            // the single record is split, and a missing record or null text gives an empty list.
            if (products.Count() > 1)
            {
                return products.Where(x => x != null).SelectMany(x => x.Split('\n')).ToList();
            }

            var productList = new List<string>();
            var item = _session.Query<ProductAvailability>().FirstOrDefault(x => string.Equals(countryCode, x.CountryCode, StringComparison.CurrentCultureIgnoreCase));
            if (item?.AvailableProducts != null)
            {
                // Splitting is on '\n' only, so any '\r' from CRLF text stays at the end of each
                // name.
                productList = item.AvailableProducts.Split('\n').ToList();
            }
            return productList;
        }
    }
}
