/*
 * Route and JSON shapes for registering a device to receive a thing's notifications. A Request
 * carries the thing, the device, the locale, the wanted notification types and an Endpoint with
 * token and custom data. The Response reports success.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Elmedex.ConEx.Services.ApiGateway
{
    public static class SubscribeToNotifications
    {
        public static string BuildUrl(string thingId)
        {
            // BuildUrl("abc") gives "things/abc/notifications/registration". A null id
            // concatenates as empty, giving "things//notifications/registration".
            // UnsubscribeFromNotifications builds the same path.
            return "things/" + thingId + "/notifications/registration";
        }

        public class Request
        {
            [JsonProperty("thingId")]
            public string ThingId { get; set; }

            [JsonProperty("thingType")]
            public string ThingType { get; set; }

            [JsonProperty("protocol")]
            public string Protocol { get; set; }

            [JsonProperty("applicationName")]
            public string ApplicationName { get; set; }

            [JsonProperty("endpoint")]
            public Endpoint Endpoint { get; set; }

            [JsonProperty("deviceId")]
            public string DeviceId { get; set; }

            [JsonProperty("locale")]
            public string Locale { get; set; }

            [JsonProperty("notificationTypes")]
            public IEnumerable<string> NotificationTypes { get; set; }
        }

        public class Response
        {
            [JsonProperty("success")]
            public bool Success { get; set; }
        }

        public class Endpoint
        {
            /// <summary>
            /// These two keys are PascalCase in JSON, unlike the camelCase keys of Request.
            /// </summary>
            [JsonProperty("Token")]
            public string Token { get; set; }

            [JsonProperty("CustomUserData")]
            public string CustomUserData { get; set; }
        }
    }
}
