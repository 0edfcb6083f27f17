/*
 * Declares local records of which notification types each thing is subscribed to: check whether to
 * subscribe, save or delete one record, or delete old records, each returning a bool.
 */
namespace Elmedex.ConEx.Services.Notifications
{
    using System;
    using System.Threading.Tasks;


    public interface IThingNotificationTypeSubscriptionStorageService<TNotificationType>
        where TNotificationType : struct, IComparable
    {
        Task<bool> ShouldSubscribe(string thingId, TNotificationType notificationType);
        Task<bool> SaveSubscription(string thingId, TNotificationType notificationType);
        Task<bool> DeleteSubscription(string thingId, TNotificationType notificationType);
        Task<bool> DeleteOldSubscriptions();
    }
}
