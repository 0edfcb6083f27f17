/*
 * Records which Mini notification types this device has subscribed for each thing, as rows scoped
 * by the current party and the push device token. Every method first awaits notification
 * registration, then reads the device token, which each query or new row depends on. If
 * registration fails, the method returns false without touching the session. Session work runs
 * inside one shared lock, and the await stays outside it because C# does not allow await inside a
 * lock block. The managers call DeleteOldSubscriptions and ShouldSubscribe before subscribing, and
 * SaveSubscription or DeleteSubscription after a successful remote call.
 */
using System;
using System.Threading.Tasks;
using System.Linq;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.Domain.Notifications;
using Elmedex.ConEx.Domain;
using Elmedex.ConEx.Services.Notifications;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.Atmo.Services.Notifications
{
    public class MiniUnitNotificationTypeSubscriptionStorageService : IThingNotificationTypeSubscriptionStorageService<MiniNotificationType>
    {
        /// <summary>
        /// Keeps this instance's session reads and writes from interleaving, for example a
        /// ShouldSubscribe query running while a SaveSubscription insert is under way. It guards
        /// only this instance.
        /// </summary>
        readonly object _lock = new object();
        readonly BaseContext _context;
        readonly INotificationService _notificationService;
        readonly ISession _session;

        public MiniUnitNotificationTypeSubscriptionStorageService
        (
            BaseContext context,
            INotificationService notificationService,
            ISession session
        )
        {
            _context = context;
            _notificationService = notificationService;
            _session = session;
        }

        public async Task<bool> DeleteOldSubscriptions()
        {
            if (await _notificationService.WaitForNotificationRegistration())
            {
                lock (_lock)
                {
                    var deviceToken = _notificationService.GetDeviceToken();
                    // Removes this party's rows under any token other than the current one, for
                    // all things. Rows under the current token are kept.
                    var oldSubscriptions = _session.Query<MiniUnitNotificationTypeSubscription>()
                        .Where(x => x.PartyId == _context.PartyId)
                        .Where(x => x.DeviceToken != deviceToken)
                        .ToList();

                    foreach (var subscription in oldSubscriptions)
                    {
                        _session.Delete<MiniUnitNotificationTypeSubscription>(subscription.Id);
                    }

                    return true;
                }
            }

            return false;
        }

        public async Task<bool> ShouldSubscribe(string thingId, MiniNotificationType notificationType)
        {
            if (!await _notificationService.WaitForNotificationRegistration())
            {
                return false;
            }

            lock (_lock)
            {
                var deviceToken = _notificationService.GetDeviceToken();
                // Matches on party, thing, type and the current token. A row saved under an older
                // token does not count, so that type is reported as needing a new subscription.
                var subscription = _session.Query<MiniUnitNotificationTypeSubscription>()
                    .Where(x => x.PartyId == _context.PartyId)
                    .Where(x => x.ThingId == thingId)
                    .Where(x => x.NotificationType == notificationType)
                    .Where(x => x.DeviceToken == deviceToken)
                    .Any();

                // Inverted: true means no matching row exists and the caller should subscribe.
                return !subscription;
            }
        }

        public async Task<bool> SaveSubscription(string thingId, MiniNotificationType notificationType)
        {
            if (await _notificationService.WaitForNotificationRegistration())
            {
                lock (_lock)
                {
                    var deviceToken = _notificationService.GetDeviceToken();
                    // Inserts without looking for an existing row, so duplicates are avoided only
                    // because callers check ShouldSubscribe first, as both managers do.
                    _session.Save(new MiniUnitNotificationTypeSubscription()
                    {
                        PartyId = _context.PartyId,
                        DeviceToken = deviceToken,
                        ThingId = thingId,
                        NotificationType = notificationType,
                        DateSubscribed = DateTime.UtcNow
                    });

                    return true;
                }
            }

            return false;
        }

        public async Task<bool> DeleteSubscription(string thingId, MiniNotificationType notificationType)
        {
            if (await _notificationService.WaitForNotificationRegistration())
            {
                lock (_lock)
                {
                    var deviceToken = _notificationService.GetDeviceToken();
                    // If several rows match, only the first one found is deleted.
                    var subscription = _session.Query<MiniUnitNotificationTypeSubscription>()
                        .Where(x => x.PartyId == _context.PartyId)
                        .Where(x => x.ThingId == thingId)
                        .Where(x => x.NotificationType == notificationType)
                        .Where(x => x.DeviceToken == deviceToken)
                        .FirstOrDefault();

                    if (subscription != null)
                    {
                        _session.Delete<MiniUnitNotificationTypeSubscription>(subscription.Id);
                    }

                    // Returns true even when no row matched, so removing a type that was never
                    // recorded still counts as success.
                    return true;
                }
            }

            return false;
        }
    }
}
