/*
 * Describes the product registration call: the relative path with its fixed query parameter, the
 * JSON body sent as the POST content, and an empty reply type. The body copies contact fields from
 * a ContactInfo and adds the optional parent serial and locale. Newtonsoft serializes each
 * property under the camelCase name given in its JsonProperty attribute.
 */
using Elmedex.ConEx.Domain.Models.Durables;
using Newtonsoft.Json;

namespace Elmedex.ConEx.Services.Durables.Methods
{
    public static class RegisterProduct
    {
        /// <summary>
        /// Example: serial "ABC" gives durables/ABC/register?utm_source=mobile-app, which GetUrl
        /// places after /api/; the serial is inserted unescaped.
        /// </summary>
        public static string BuildUrl(string serialNumber)
        {
            return $"durables/{serialNumber}/register?utm_source=mobile-app";
        }

        public class Request
        {
            [JsonProperty("firstName")] public string FirstName { get; set; } = null;

            [JsonProperty("middleName")] public string MiddleName { get; set; } = null;
            
            [JsonProperty("lastName")] public string LastName { get; set; } = null;
            
            [JsonProperty("address1")] public string Address1 { get; set; } = null;
            
            [JsonProperty("address2")] public string Address2 { get; set; } = null;
            
            [JsonProperty("city")] public string City { get; set; } = null;
            
            [JsonProperty("state")] public string State { get; set; } = null;
            
            [JsonProperty("zip")] public string Zip { get; set; } = null;
            
            [JsonProperty("country")] public string Country { get; set; } = null;
            
            [JsonProperty("parentSerialNumber")] public string ParentSerialNumber { get; set; } = null;

            [JsonProperty("aboNumber")] public string AboNumber { get; set; } = null;

            [JsonProperty("localeId")] public string LocaleId { get; set; } = null;

            /// <summary>
            /// contactInfo must be non-null because every contact field is read from it;
            /// ParentSerialNumber and LocaleId come only from the arguments.
            /// </summary>
            public Request(ContactInfo contactInfo, string parentSerialNumber = null, string localeId = null)
            {
                FirstName = contactInfo.FirstName;
                MiddleName = contactInfo.MiddleName;
                LastName = contactInfo.LastName;
                Address1 = contactInfo.Address1;
                Address2 = contactInfo.Address2;
                City = contactInfo.City;
                State = contactInfo.State;
                Zip = contactInfo.Zip;
                Country = contactInfo.Country;
                AboNumber = contactInfo.AboNumber;

                ParentSerialNumber = parentSerialNumber;
                LocaleId = localeId;
            }
        }
        /// <summary>
        /// Has no members; it only serves as the type argument for the POST.
        /// </summary>
        public class Response { }
    }
}
