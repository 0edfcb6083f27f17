/*
 * Route and JSON shapes for cancelling notification registration. It shares its path with
 * SubscribeToNotifications but sends only the thing, its type, the device and the notification
 * types.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Elmedex.ConEx.Services.ApiGateway
{
    public static class UnsubscribeFromNotifications
    {
        public static string BuildUrl(string thingId)
        {
            // BuildUrl("abc") gives "things/abc/notifications/registration".
            return "things/" + thingId + "/notifications/registration";
        }

        public class Request
        {
            [JsonProperty("thingId")]
            public string ThingId { get; set; }

            [JsonProperty("thingType")]
            public string ThingType { get; set; }

            [JsonProperty("deviceId")]
            public string DeviceId { get; set; }

            [JsonProperty("notificationTypes")]
            public IEnumerable<string> NotificationTypes { get; set; }
        }

        public class Response
        {
            [JsonProperty("success")]
            public bool Success { get; set; }
        }
    }
}
