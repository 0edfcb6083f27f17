/*
 * Keeps one device's push subscriptions for a "sky-mini" thing in step with a local record of what
 * is already subscribed. Each subscribe path first asks the storage service which types are
 * missing. It then sends only those types to the remote subscription service, and stores each one
 * locally only after that call succeeds. The unsubscribe paths run the other way: the remote call
 * goes first, and local records are removed only when it succeeds. A false result means the remote
 * call failed, and this method then wrote nothing to local storage.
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
    public class MiniNotificationTypeManager : IThingNotificationTypeManager<MiniNotificationType>
    {
        /// <summary>
        /// Passed with each remote subscribe and unsubscribe call in this class, so the
        /// subscription service knows what kind of thing the id names.
        /// </summary>
        const string ThingType = "sky-mini";

        readonly INotificationSubscriptionService _notificationSubscriptionService;
        readonly IThingNotificationTypeSubscriptionStorageService<MiniNotificationType> _miniNotificationTypeSubscriptionStorageService;
        readonly ILogger _logger;

        /// <summary>
        /// Only SubscribeToDefaultNotificationsAsync uses this list.
        /// UnsubscribeFromAllNotificationsAsync covers every enum value instead, so it also removes
        /// types outside this list.
        /// </summary>
        readonly MiniNotificationType[] DefaultNotificationTypes = new MiniNotificationType[]
        {
            MiniNotificationType.Connectivity,
            MiniNotificationType.ERDMonitorDetected,
            MiniNotificationType.FactoryResetPoint
        };

        public MiniNotificationTypeManager
        (
            INotificationSubscriptionService notificationSubscriptionService,
            IThingNotificationTypeSubscriptionStorageService<MiniNotificationType> miniNotificationTypeSubscriptionStorageService,
            ILogger logger
        )
        {
            _notificationSubscriptionService = notificationSubscriptionService;
            _miniNotificationTypeSubscriptionStorageService = miniNotificationTypeSubscriptionStorageService;
            _logger = logger;
        }

        public async Task<bool> SubscribeToDefaultNotificationsAsync(string thingId, CancellationToken cancellationToken = default)
        {
            // With the storage service in this document, this removes the party's rows stored
            // under any other device token, across all things, before the checks below run.
            await _miniNotificationTypeSubscriptionStorageService.DeleteOldSubscriptions();

            var desiredNotificationTypes = new List<MiniNotificationType>();
            foreach (var notificationType in DefaultNotificationTypes)
            {
                // With the storage service in this document, ShouldSubscribe returns false when
                // registration cannot be awaited. An unregistered device therefore ends with an
                // empty list, and the method returns true without a remote call.
                if (await _miniNotificationTypeSubscriptionStorageService.ShouldSubscribe(thingId, notificationType))
                    desiredNotificationTypes.Add(notificationType);
            }

            // Nothing missing counts as success. For example, if all three defaults are already
            // recorded for this thing and token, no remote call is made.
            if (desiredNotificationTypes.Count == 0)
            {
                return true;
            }

            // All missing types go in one remote call, each mapped to its wire string by Convert.
            // If the call fails, none of them are saved locally.
            if (await _notificationSubscriptionService.SubscribeToThingNotificationsAsync(thingId, ThingType, desiredNotificationTypes.Select(Convert), cancellationToken))
            {
                // Saving only after the remote call succeeds means a refused subscription leaves
                // no local row to hide it from later ShouldSubscribe checks.
                foreach (var notificationType in desiredNotificationTypes)
                {
                    await _miniNotificationTypeSubscriptionStorageService
                        .SaveSubscription(thingId, notificationType);
                }

                return true;
            }

            return false;
        }

        public async Task<bool> SubscribeToNotificationAsync(string thingId, MiniNotificationType notificationType, CancellationToken cancellationToken = default)
        {
            // A type already recorded for this thing and the current token is treated as success
            // without contacting the remote service.
            if (!await _miniNotificationTypeSubscriptionStorageService.ShouldSubscribe(thingId, notificationType))
            {
                return true;
            }

            if (await _notificationSubscriptionService.SubscribeToThingNotificationsAsync(thingId, ThingType, Convert(notificationType), cancellationToken))
            {
                await _miniNotificationTypeSubscriptionStorageService
                    .SaveSubscription(thingId, notificationType);

                return true;
            }

            return false;
        }

        public async Task<bool> UnsubscribeFromNotificationAsync(string thingId, MiniNotificationType notificationType, CancellationToken cancellationToken = default)
        {
            // No local check comes first, so the unsubscribe is sent even when nothing is
            // recorded. The local row is deleted only if the remote call succeeds.
            if (await _notificationSubscriptionService.UnsubscribeFromThingNotificationsAsync(thingId, ThingType, Convert(notificationType), cancellationToken))
            {
                await _miniNotificationTypeSubscriptionStorageService.DeleteSubscription(thingId, notificationType);
                return true;
            }

            return false;
        }

        public async Task<bool> UnsubscribeFromAllNotificationsAsync(string thingId, CancellationToken cancellationToken = default)
        {
            // Every enum value is included, not just the defaults, so types that were subscribed
            // one at a time are removed in the same single remote call.
            var notificationTypes = Enum.GetValues(typeof(MiniNotificationType)).Cast<MiniNotificationType>().ToList();
            if (await _notificationSubscriptionService.UnsubscribeFromThingNotificationsAsync(thingId, ThingType, notificationTypes.Select(Convert), cancellationToken))
            {
                foreach (var notificationType in notificationTypes)
                {
                    await _miniNotificationTypeSubscriptionStorageService.DeleteSubscription(thingId, notificationType);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Serializes the enum with Json.NET and strips double quotes. A value written as a JSON
        /// string such as "Connectivity" becomes Connectivity, and a numeric serialization passes
        /// through unchanged.
        /// </summary>
        private string Convert(MiniNotificationType notificationType)
        {
            var value = JsonConvert.SerializeObject(notificationType);

            return value.Replace("\"", "");
        }

        /// <summary>
        /// With [Conditional("DEBUG")], calls to this method take effect only when DEBUG is defined
        /// and are dropped from other builds.
        /// </summary>
        [Conditional("DEBUG")]
        void Log(string message)
        {
            _logger.Debug($"[{GetType().Name}]: " + message);
        }
    }
}
