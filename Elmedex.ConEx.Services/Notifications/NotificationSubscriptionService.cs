/*
 * Subscribes or unsubscribes this device from notifications about one thing, through the API
 * gateway. Each call first waits for notification registration and returns false without a request
 * if that wait fails. Otherwise it builds a request from the device id and the given types, and
 * reports the response's Success flag. A subscribe request also carries the locale, application
 * name, device token and party id. Single-type overloads delegate to the collection versions.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain;
using Elmedex.ConEx.Services.ApiGateway;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Notifications.Configuration;

namespace Elmedex.ConEx.Services.Notifications
{
    public class NotificationSubscriptionService : INotificationSubscriptionService
    {
        /// <summary>
        /// Sent as the Protocol of every subscribe request.
        /// </summary>
        public const string ApplicationProtocol = "application";

        private readonly BaseContext _context;
        private readonly IApiGatewayService _apiGatewayService;
        private readonly ICultureService _cultureService;
        private readonly INotificationService _notificationService;
        private readonly IDeviceInfoService _deviceInfoService;
        /// <summary>
        /// Only its ApplicationName is read, to tag each subscription.
        /// </summary>
        private readonly NotificationConfig _notificationConfig;

        public NotificationSubscriptionService(
            BaseContext context, 
            IApiGatewayService apiGatewayService, 
            ICultureService cultureService, 
            INotificationService notificationService,
            IDeviceInfoService deviceInfoService,
            NotificationConfig notificationConfig)
        {
            _context = context;
            _apiGatewayService = apiGatewayService;
            _cultureService = cultureService;
            _notificationService = notificationService;
            _deviceInfoService = deviceInfoService;
            _notificationConfig = notificationConfig;
        }

        public async Task<bool> SubscribeToThingNotificationsAsync(string thingId, string thingType, IEnumerable<string> notificationTypes, CancellationToken cancellationToken)
        {
            // When the wait reports failure, both operations return false here without contacting
            // the gateway.
            if (! await _notificationService.WaitForNotificationRegistration())
            {
                return false;
            }

            // Only the culture's Name is used, sent as the request's Locale.
            var culturePreference = _cultureService.GetCulturePreference();
            
            // thingId goes into both the URL and the request body.
            var url = SubscribeToNotifications.BuildUrl(thingId);
            // The endpoint pairs the device token with the context's PartyId, which is sent as
            // custom user data.
            var request = new SubscribeToNotifications.Request
            {
                ThingId = thingId,
                ThingType = thingType,
                Protocol = ApplicationProtocol,
                ApplicationName = _notificationConfig.ApplicationName,
                DeviceId = _deviceInfoService.GetDeviceId(),
                Locale = culturePreference.Name,
                NotificationTypes = notificationTypes,
                Endpoint = new SubscribeToNotifications.Endpoint
                {
                    Token = _notificationService.GetDeviceToken(),
                    CustomUserData = _context.PartyId
                }
            };
            
            // The cancellation token reaches only the gateway call, not the registration wait; the
            // result is just the response's Success flag.
            var response = await _apiGatewayService.PostAsync<SubscribeToNotifications.Response>(url, request, cancellationToken);

            return response.Success;
        }

        /// <summary>
        /// Wraps the single type in a one-element array, so a null type becomes an array holding
        /// null.
        /// </summary>
        public async Task<bool> SubscribeToThingNotificationsAsync(string thingId, string thingType, string notificationType, CancellationToken cancellationToken)
            => await SubscribeToThingNotificationsAsync(thingId, thingType, new[] {notificationType}, cancellationToken);

        public async Task<bool> UnsubscribeFromThingNotificationsAsync(string thingId, string thingType, IEnumerable<string> notificationTypes, CancellationToken cancellationToken)
        {
            if (! await _notificationService.WaitForNotificationRegistration())
            {
                return false;
            }

            // Unsubscribing sends only the thing, device id and types; no token, locale or
            // application name.
            var url = UnsubscribeFromNotifications.BuildUrl(thingId);
            var request = new UnsubscribeFromNotifications.Request
            {
                ThingId = thingId,
                ThingType = thingType,
                DeviceId = _deviceInfoService.GetDeviceId(),
                NotificationTypes = notificationTypes,
            };
            
            // Unlike subscribe, this goes through the gateway's DeleteAsync, still passing the
            // request object.
            var response = await _apiGatewayService.DeleteAsync<UnsubscribeFromNotifications.Response>(url, request, cancellationToken);

            return response.Success;
        }

        /// <summary>
        /// Same single-type wrapping as the subscribe overload.
        /// </summary>
        public async Task<bool> UnsubscribeFromThingNotificationsAsync(string thingId, string thingType, string notificationType, CancellationToken cancellationToken) 
            => await UnsubscribeFromThingNotificationsAsync(thingId, thingType, new[] {notificationType}, cancellationToken);
    }
}
