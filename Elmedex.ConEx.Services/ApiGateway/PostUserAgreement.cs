/*
 * Names the endpoint that records a user's acceptance of an agreement. The request body describes
 * the agreement, the device, the locale and the moment of consent; the reply only reports success.
 */
using Newtonsoft.Json;

namespace Elmedex.ConEx.Services.ApiGateway
{
    public static class PostUserAgreement
    {
        public static string BuildUrl()
        {
            return "users/acceptance";
        }

        public class Request
        {
            [JsonProperty("thingType")]
            public string ThingType { get; set; }
            [JsonProperty("agreementTitle")]
            public string AgreementTitle { get; set; }
            [JsonProperty("country")]
            public string Country { get; set; }
            [JsonProperty("deviceId")]
            public string DeviceId { get; set; }
            [JsonProperty("locale")]
            public string Locale { get; set; }
            [JsonProperty("mobileAppName")]
            public string MobileAppName { get; set; }
            [JsonProperty("timezone")]
            public string Timezone { get; set; }
            [JsonProperty("typeOfConsent")]
            public string TypeOfConsent { get; set; }
            [JsonProperty("versionOfAgreement")]
            public string VersionOfAgreemment { get; set; }
            /// <summary>
            /// The consent time is sent as a long under consentChangeDatetimeUtc with no conversion
            /// here, so callers supply the number already in the expected form.
            /// </summary>
            [JsonProperty("consentChangeDatetimeUtc")]
            public long ConsentChangeTime { get; set; }
        }

        public class Response
        {
            /// <summary>
            /// success is required: a reply without it fails deserialization instead of reading as
            /// false.
            /// </summary>
            [JsonRequired]
            [JsonProperty("success")]
            public bool Success { get; set; }
        }
    }
}
