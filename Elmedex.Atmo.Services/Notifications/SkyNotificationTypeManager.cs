/*
 * Manages push subscriptions of type "sky" for a single thing id, pairing the remote subscription
 * service with local records of what this device has already subscribed. Subscribing works in two
 * stages: first find which types have no local record, then subscribe those remotely and record
 * them only if the remote call returns true. Unsubscribing calls the remote service first and
 * deletes local records only after it succeeds. Every public method reports the remote outcome as
 * a bool, except where no remote call was needed, which counts as success.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Notifications;
using Elmedex.ConEx.Services.Logging;
using Elmedex.ConEx.Services.Notifications;
using Newtonsoft.Json;

namespace Elmedex.Atmo.Services.Notifications
{
    public class SkyNotificationTypeManager : IThingNotificationTypeManager<SkyNotificationType>
    {
        /// <summary>
        /// Identifies the thing kind in each remote subscribe and unsubscribe call made by this
        /// class.
        /// </summary>
        const string ThingType = "sky";

        readonly INotificationSubscriptionService _notificationSubscriptionService;
        readonly IThingNotificationTypeSubscriptionStorageService<SkyNotificationType> _skyNotificationTypeSubscriptionStorageService;
        readonly ILogger _logger;

        /// <summary>
        /// The six types set up by SubscribeToDefaultNotificationsAsync. The unsubscribe-all path
        /// ignores this list and uses the whole enum.
        /// </summary>
        readonly SkyNotificationType[] DefaultNotificationTypes = new SkyNotificationType[]
        {
            SkyNotificationType.Connectivity,
            SkyNotificationType.SkyDetected,
            SkyNotificationType.SkyOnFilterLifeTimeExpired,
            SkyNotificationType.OffFilterLifeTimeExpired,
            SkyNotificationType.Setup,
            SkyNotificationType.Warning
        };

        public SkyNotificationTypeManager
        (
            INotificationSubscriptionService notificationSubscriptionService,
            IThingNotificationTypeSubscriptionStorageService<SkyNotificationType> skyNotificationTypeSubscriptionStorageService,
            ILogger logger
        )
        {
            _notificationSubscriptionService = notificationSubscriptionService;
            _skyNotificationTypeSubscriptionStorageService = skyNotificationTypeSubscriptionStorageService;
            _logger = logger;
        }

        public async Task<bool> SubscribeToDefaultNotificationsAsync(string thingId, CancellationToken cancellationToken = default)
        {
            // Clears this party's subscription rows left under a previous device token, using the
            // storage service in this document, before deciding what is missing.
            await _skyNotificationTypeSubscriptionStorageService.DeleteOldSubscriptions();

            var desiredNotificationTypes = new List<SkyNotificationType>();
            foreach (var notificationType in DefaultNotificationTypes)
            {
                // Types that already have a row for this thing and the current token are skipped.
                // If registration is unavailable, ShouldSubscribe in the storage service shown
                // returns false, so nothing is added.
                if (await _skyNotificationTypeSubscriptionStorageService.ShouldSubscribe(thingId, notificationType))
                    desiredNotificationTypes.Add(notificationType);
            }

            // For example, when all six defaults are already recorded, the list is empty and the
            // method returns true with no remote call.
            if (desiredNotificationTypes.Count == 0)
            {
                return true;
            }

            // One remote call carries every missing type. A false result leaves local storage
            // unchanged, so the same types are found missing and retried on the next call.
            if (await _notificationSubscriptionService.SubscribeToThingNotificationsAsync(thingId, ThingType, desiredNotificationTypes.Select(Convert), cancellationToken))
            {
                // Rows are written one type at a time after the batch succeeds remotely, each
                // tagged with the current device token.
                foreach (var notificationType in desiredNotificationTypes)
                {
                    await _skyNotificationTypeSubscriptionStorageService
                        .SaveSubscription(thingId, notificationType);
                }

                return true;
            }

            return false;
        }

        public async Task<bool> SubscribeToNotificationAsync(string thingId, SkyNotificationType notificationType, CancellationToken cancellationToken = default)
        {
            // Skips the remote call and reports success when this type is already recorded for the
            // thing under the current token.
            if (!await _skyNotificationTypeSubscriptionStorageService.ShouldSubscribe(thingId, notificationType))
            {
                return true;
            }

            if (await _notificationSubscriptionService.SubscribeToThingNotificationsAsync(thingId, ThingType, Convert(notificationType), cancellationToken))
            {
                await _skyNotificationTypeSubscriptionStorageService
                    .SaveSubscription(thingId, notificationType);

                return true;
            }

            return false;
        }

        public async Task<bool> UnsubscribeFromNotificationAsync(string thingId, SkyNotificationType notificationType, CancellationToken cancellationToken = default)
        {
            // Sent without checking local records first. The local row is removed only when the
            // remote service confirms.
            if (await _notificationSubscriptionService.UnsubscribeFromThingNotificationsAsync(thingId, ThingType, Convert(notificationType), cancellationToken))
            {
                await _skyNotificationTypeSubscriptionStorageService.DeleteSubscription(thingId, notificationType);
                return true;
            }

            return false;
        }

        public async Task<bool> UnsubscribeFromAllNotificationsAsync(string thingId, CancellationToken cancellationToken = default)
        {
            // Builds the full set of enum values so that anything subscribed outside the default
            // list is also covered by the single remote call.
            var notificationTypes = Enum.GetValues(typeof(SkyNotificationType)).Cast<SkyNotificationType>().ToList();
            if (await _notificationSubscriptionService.UnsubscribeFromThingNotificationsAsync(thingId, ThingType, notificationTypes.Select(Convert), cancellationToken))
            {
                // Deletes local rows for every type, including types that had no row, which the
                // storage service treats as success.
                foreach (var notificationType in notificationTypes)
                {
                    await _skyNotificationTypeSubscriptionStorageService.DeleteSubscription(thingId, notificationType);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Wire name for a type: the Json.NET serialization of the enum with double quotes removed,
        /// so a string-serialized value loses its quotes and a numeric one is left as digits.
        /// </summary>
        private string Convert(SkyNotificationType notificationType)
        {
            var value = JsonConvert.SerializeObject(notificationType);

            return value.Replace("\"", "");
        }

        /// <summary>
        /// Calls compile into effect only when DEBUG is defined, and the message is prefixed with
        /// the runtime class name.
        /// </summary>
        [Conditional("DEBUG")]
        void Log(string message)
        {
            _logger.Debug($"[{GetType().Name}]: " + message);
        }
    }
}
