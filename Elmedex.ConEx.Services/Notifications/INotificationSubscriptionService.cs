/*
 * Declares subscribing and unsubscribing a thing, named by id and type, to notification types.
 * Each call accepts either one type or a list and reports the outcome as a bool.
 */
namespace Elmedex.ConEx.Services.Notifications
{
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    public interface INotificationSubscriptionService
    {
        /// <summary>
        /// The list overloads let one call cover several types; every overload takes an optional
        /// cancellation token.
        /// </summary>
        Task<bool> SubscribeToThingNotificationsAsync(string thingId, string thingType, IEnumerable<string> notificationTypes, CancellationToken cancellationToken = default);
        Task<bool> SubscribeToThingNotificationsAsync(string thingId, string thingType, string notificationType, CancellationToken cancellationToken = default);
        Task<bool> UnsubscribeFromThingNotificationsAsync(string thingId, string thingType, IEnumerable<string> notificationTypes, CancellationToken cancellationToken = default);
        Task<bool> UnsubscribeFromThingNotificationsAsync(string thingId, string thingType, string notificationType, CancellationToken cancellationToken = default);
    }
}
