/*
 * Provides a notification service that reports notifications as enabled and registration as done,
 * while acting on nothing. The void methods have empty bodies, so scheduled or sent notifications
 * are dropped. The device token is never stored, so GetDeviceToken returns null, and the awaitable
 * members complete at once.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Elmedex.ConEx.Services.Notifications;

namespace Elmedex.ConEx.Services.Client.Notifications
{
    public class MockNotificationService : INotificationService
    {
        public bool CanRegisterForRemoteNotifications => true;
        /// <summary>
        /// Fixed at false, while HasRegisteredForNotifications below answers true, so code
        /// branching on one or the other takes different paths.
        /// </summary>
        public bool IsRegisteredForRemoteNotifications => false;
        public bool AreNotificationsEnabled => true;
        /// <summary>
        /// Get-only, so SetShouldRequestNotificationPermissions cannot change it and it stays
        /// false.
        /// </summary>
        public bool ShouldRequestNotificationPermissions { get; } = false;

        public Task<bool> WaitForNotificationRegistration()
        {
            return Task.FromResult(true);
        }

        public bool HasRegisteredForNotifications()
        {
            return true;
        }

        public void CancelScheduledNotifications()
        {
        }

        public string GetDeviceToken()
        {
            return null;
        }

        public void RegisterForNotifications()
        {
        }

        public void ScheduleNotification(string id, string title, string subtitle, string body, DateTime desiredDateTime, IDictionary<string, string> userInfo = null)
        {
        }

        public void SendNotification(string id, string title, string subtitle, string body, IDictionary<string, string> userInfo = null)
        {
        }

        /// <summary>
        /// The token is not kept; GetDeviceToken still returns null after this call.
        /// </summary>
        public void SetDeviceToken(string deviceToken)
        {

        }

        public async Task SetShouldRequestNotificationPermissions(bool value)
        {

        }
    }
}
