/*
 * Keeps local records of which notification types this device is subscribed to for each thing,
 * keyed by the current party, the device's push token, the thing id and the type. Each public
 * method first awaits push registration. If registration fails, the method does nothing and
 * returns false. Otherwise it does its session work under _lock and returns true.
 * DeleteOldSubscriptions removes records for this party that were saved under other device tokens.
 * The remaining methods check, add or remove records for the current token through
 * GetSubscriptions.
 */
using System.Linq;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.Domain.Notifications;
using Elmedex.ConEx.Domain;
using Elmedex.ConEx.Services.Notifications;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.Atmo.Services.Notifications
{
    public class SkyUnitNotificationTypeSubscriptionStorageService : IThingNotificationTypeSubscriptionStorageService<SkyNotificationType>
    {
        private readonly BaseContext _context;
        private readonly INotificationService _notificationService;
        private readonly ISession _session;
        /// <summary>
        /// A lock per instance that serializes this service's session reads and writes; it does not
        /// coordinate with other instances.
        /// </summary>
        private readonly object _lock = new object();

        public SkyUnitNotificationTypeSubscriptionStorageService(BaseContext context, INotificationService notificationService, ISession session)
        {
            _context = context;
            _notificationService = notificationService;
            _session = session;
        }

        /// <summary>
        /// Removes every record for the current party whose device token differs from the current
        /// one. The return value reports only whether registration succeeded, not whether anything
        /// was deleted.
        /// </summary>
        public async Task<bool> DeleteOldSubscriptions()
        {
            var isRegistered = await _notificationService.WaitForNotificationRegistration();
            if (isRegistered)
            {
                lock (_lock)
                {
                    var deviceToken = _notificationService.GetDeviceToken();
                    var allOldSubscriptions = _session.Query<SkyUnitNotificationTypeSubscription>().Where(x => x.PartyId == _context.PartyId
                                                                                            && x.DeviceToken != deviceToken);
                    foreach (var subscription in allOldSubscriptions)
                    {
                        _session.Delete<SkyUnitNotificationTypeSubscription>(subscription.Id);
                    }
                }
            }

            return isRegistered;
        }

        public async Task<bool> ShouldSubscribe(string thingId, SkyNotificationType notificationType)
        {
            var isRegistered = await _notificationService.WaitForNotificationRegistration();
            if (!isRegistered)
            {
                return false;
            }

            lock (_lock)
            {
                // True means no record exists yet for this thing and type under the current token.
                var existingSubscription = GetSubscriptions(thingId, notificationType).Any();
                return !existingSubscription;
            }
        }

        public async Task<bool> SaveSubscription(string thingId, SkyNotificationType notificationType)
        {
            var isRegistered = await _notificationService.WaitForNotificationRegistration();
            if (isRegistered)
            {
                lock (_lock)
                {
                    var deviceToken = _notificationService.GetDeviceToken();
                    // Saves a new record without checking for an existing match, so two calls with
                    // the same arguments store two records.
                    _session.Save(new SkyUnitNotificationTypeSubscription
                    {
                        PartyId = _context.PartyId,
                        DeviceToken = deviceToken,
                        ThingId = thingId,
                        NotificationType = notificationType,
                        DateSubscribed = System.DateTime.UtcNow
                    });
                }
            }

            return isRegistered;
        }

        /// <summary>
        /// Deletes at most one matching record; if there is none, it still returns true once
        /// registration has succeeded.
        /// </summary>
        public async Task<bool> DeleteSubscription(string thingId, SkyNotificationType notificationType)
        {
            var isRegistered = await _notificationService.WaitForNotificationRegistration();
            if (isRegistered)
            {
                lock (_lock)
                {
                    var subscription = GetSubscriptions(thingId, notificationType).FirstOrDefault();
                    if (subscription != null)
                    {
                        _session.Delete<SkyUnitNotificationTypeSubscription>(subscription.Id);
                    }
                }
            }

            return isRegistered;
        }

        /// <summary>
        /// Reads the device token when called. The query is deferred and runs when Any or
        /// FirstOrDefault is evaluated, which happens inside the callers' lock.
        /// </summary>
        private IQueryable<SkyUnitNotificationTypeSubscription> GetSubscriptions(string thingId, SkyNotificationType notificationType)
        {
            var deviceToken = _notificationService.GetDeviceToken();
            return _session.Query<SkyUnitNotificationTypeSubscription>().Where(x => x.PartyId == _context.PartyId
                                                        && x.DeviceToken == deviceToken
                                                        && x.ThingId == thingId
                                                        && x.NotificationType == notificationType);
        }
    }
}
