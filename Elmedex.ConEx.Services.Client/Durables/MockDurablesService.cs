/*
 * Simulates product lookup and registration with fixed data, steered by static flags that all
 * instances share. GetProductDetailsAsync waits two seconds and throws when IsError is set.
 * Otherwise it builds a product whose registered state, registration date and warranty end follow
 * IsRegistered and IsExpired. Both registration methods wait RegistrationDelaySeconds, throw on
 * IsError, and then set IsRegistered, so a later detail lookup reports the product as registered.
 * Listing and unregistering throw NotImplementedException, and MockPartiesService returns a fixed
 * contact.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.Models.Durables;
using Elmedex.ConEx.Services.Durables;

namespace Elmedex.ConEx.Services.Client.Durables
{
    public class MockDurablesService : IDurablesService
    {
        public static bool IsRegistered { get; set; } = true;
        public static bool IsExpired { get; set; } = false;
        public static bool IsError { get; set; } = false;
        /// <summary>
        /// Seconds each registration call waits before its outcome; zero completes at once, and any
        /// negative value makes Task.Delay throw ArgumentOutOfRangeException.
        /// </summary>
        public static int RegistrationDelaySeconds { get; set; } = 10;
        
        /// <summary>
        /// Nullable, so setting it to null yields details with no shipment date; parsing with the
        /// invariant culture reads the month-first text the same under any device locale.
        /// </summary>
        public static DateTime? ShipmentDate { get; set; } = DateTime.Parse("10/16/2017", CultureInfo.InvariantCulture);
        
        public async Task<ProductDetail> GetProductDetailsAsync(string serialNumber, CancellationToken cancellationToken = default(CancellationToken))
        {
            await Task.Delay(TimeSpan.FromSeconds(2));

            // Checked only after the delay, so a caller sees the failure after waiting two
            // seconds; the plain Exception carries no specific message.
            if (IsError)
            {
                throw new Exception();
            }
            
            // The flags are read at call time, so toggling them between calls changes the next
            // result. WarrantyEnd lands one day in the past when IsExpired is set, else thirty
            // days ahead, both in UTC. RegistrationDate uses local time thirty days back.
            return new ProductDetail {
                SerialNumber = "1234567MYSKY",
                Registered = IsRegistered,
                ConnectIdEnabled = true,
                ProductSku = "abcdefg",
                CountryCode = "US",
                ProductName = "Atmosphere SKY",
                DateOfSale = DateTime.Parse("10/16/2017", CultureInfo.InvariantCulture),
                DateOfShipment = ShipmentDate,
                RegistrationDate = IsRegistered ? DateTime.Now.AddDays(-30) : (DateTime?)null,
                WarrantyStart = DateTime.Parse("10/16/2017", CultureInfo.InvariantCulture),
                WarrantyEnd = IsExpired ? DateTime.UtcNow.AddDays(-1) : DateTime.UtcNow.AddDays(30),
                MarketAffiliate = "North America",
                ImageUrl = "ImageUrl.png",
                OrderNumber = "123456789",
                InvoiceNumber = "987654321",
                AppleStoreUrl = "apple.com",
                googlePlayStoreUrl = "play.google.com",
                IsReplacementPart = false,
                IsConsumable = false
            };
        }

        public Task<IEnumerable<Product>> GetProductsAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            throw new NotImplementedException();
        }

        public async Task RegisterProductAsync(string serialNumber, ContactInfo contactInfo, CancellationToken cancellationToken = default(CancellationToken), string localeId = null, string parentSerialNumber = null)
        {
            await Task.Delay(TimeSpan.FromSeconds(RegistrationDelaySeconds));
            
            if (IsError)
            {
                throw new Exception();
            }

            // Reached only when no exception was thrown; the next GetProductDetailsAsync call
            // reads this flag, and nothing in this class sets it back to false.
            IsRegistered = true;
        }

        /// <summary>
        /// Behaves exactly like RegisterProductAsync: it returns a task that completes after the
        /// same delay and IsError check.
        /// </summary>
        public async Task RegisterProductSync(string serialNumber, ContactInfo contactInfo, CancellationToken cancellationToken = default(CancellationToken), string localeId = null, string parentSerialNumber = null)
        {
            await Task.Delay(TimeSpan.FromSeconds(RegistrationDelaySeconds));

            if (IsError)
            {
                throw new Exception();
            }

            IsRegistered = true;
        }

        public Task UnRegisterProductAsync(string serialNumber, CancellationToken cancellationToken = default(CancellationToken))
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Returns an already completed task holding a fixed test name, with no delay.
    /// </summary>
    public class MockPartiesService : IPartiesService
    {
        public Task<ContactInfo> GetContactInfoAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            return Task.FromResult(new ContactInfo() { FirstName = "Test", LastName = "User" });
        }
    }
}
