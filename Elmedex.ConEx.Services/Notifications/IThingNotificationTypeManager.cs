/*
 * Declares per-thing notification subscriptions typed by a comparable struct TNotificationType,
 * with each call reporting success as a bool and taking an optional cancellation token.
 */
namespace Elmedex.ConEx.Services.Notifications
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// The struct and IComparable constraints match the storage service's, so both work with the
    /// same notification type.
    /// </summary>
    public interface IThingNotificationTypeManager<TNotificationType> where TNotificationType : struct, IComparable
    {
        // Default notifications are notifications that have been configured for a thing as being required.
        // By default registering for default notifications will handle existing and new subscription
        // until the service is no longer subscribed.
        // This should always be called when registering a thing
        Task<bool> SubscribeToDefaultNotificationsAsync(string thingId, CancellationToken cancellationToken = default);

        /// <summary>
        /// Subscribes one type for a thing, as opposed to the configured default set.
        /// </summary>
        Task<bool> SubscribeToNotificationAsync(string thingId, TNotificationType notificationType, CancellationToken cancellationToken = default);

        /// <summary>
        /// Removes one type's subscription for a thing.
        /// </summary>
        Task<bool> UnsubscribeFromNotificationAsync(string thingId, TNotificationType notificationType, CancellationToken cancellationToken = default);

        /// <summary>
        /// Removes every subscription for the thing in one call instead of one call per type.
        /// </summary>
        Task<bool> UnsubscribeFromAllNotificationsAsync(string thingId, CancellationToken cancellationToken = default);
    }
}
