/*
 * Stands in for thing-notification subscriptions by reporting success for every request without
 * contacting anything. The single-type overloads wrap the type in a one-element array and delegate
 * to the list overloads. Any change to what the list versions return therefore reaches the
 * single-type overloads too.
 */
using Elmedex.ConEx.Services.Notifications;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Elmedex.ConEx.Services.Client.Notifications
{
    public class MockNotificationSubscriptionService : INotificationSubscriptionService
    {
        /// <summary>
        /// Returns true for any input, including a null or empty notificationTypes sequence.
        /// </summary>
        public async Task<bool> SubscribeToThingNotificationsAsync(string thingId, string thingType, IEnumerable<string> notificationTypes, CancellationToken cancellationToken = default(CancellationToken))
        {
            return true;
        }

        public async Task<bool> SubscribeToThingNotificationsAsync(string thingId, string thingType, string notificationType, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Example: notificationType "alert" becomes the array { "alert" }; a null type becomes
            // an array holding one null element, not a null sequence.
            return await SubscribeToThingNotificationsAsync(thingId, thingType, new[] { notificationType }, cancellationToken);
        }

        public async Task<bool> UnsubscribeFromThingNotificationsAsync(string thingId, string thingType, IEnumerable<string> notificationTypes, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Reports true whether or not a matching subscription was ever made.
            return true;
        }

        public async Task<bool> UnsubscribeFromThingNotificationsAsync(string thingId, string thingType, string notificationType, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Wraps the single type the same way as the subscribe overload, so its result always
            // matches the list version.
            return await UnsubscribeFromThingNotificationsAsync(thingId, thingType, new[] { notificationType }, cancellationToken);
        }
    }
}
