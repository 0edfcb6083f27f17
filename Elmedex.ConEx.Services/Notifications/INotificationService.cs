/*
 * Declares push and local notification handling: registering for remote notifications and keeping
 * the device token, tracking whether to ask for permission, and sending, scheduling or cancelling
 * local notifications.
 */
namespace Elmedex.ConEx.Services.Notifications
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public interface INotificationService
    {
        bool CanRegisterForRemoteNotifications { get; }
        bool IsRegisteredForRemoteNotifications { get; }
        bool AreNotificationsEnabled { get; }

        bool ShouldRequestNotificationPermissions { get; }
        Task SetShouldRequestNotificationPermissions(bool value);

        /// <summary>
        /// Lets a caller await the outcome of remote registration as a bool.
        /// </summary>
        Task<bool> WaitForNotificationRegistration();
        void SetDeviceToken(string deviceToken);
        string GetDeviceToken();
        void RegisterForNotifications();

        void SendNotification(string id, string title, string subtitle, string body, IDictionary<string, string> userInfo = null);
        /// <summary>
        /// Takes the same fields as SendNotification plus desiredDateTime; userInfo defaults to
        /// null in both.
        /// </summary>
        void ScheduleNotification(string id, string title, string subtitle, string body, DateTime desiredDateTime, IDictionary<string, string> userInfo = null);
        /// <summary>
        /// Takes no id, so it cancels scheduled notifications as a group.
        /// </summary>
        void CancelScheduledNotifications();
    }
}
