using Elmedex.ConEx.Services.Auth;
using Elmedex.ConEx.Services.Logging;
using Elmedex.ConEx.Services.Persistence;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;

namespace Elmedex.ConEx.Services.Notifications
{
    public abstract class BaseNotificationService : INotificationService
    {
        private const string DeviceTokenKey = "NotificationsDeviceToken";
        private const string HasRequestedNotificationPermissionsKey = "HasRequstedNotificationPermissions";
        private readonly ISecureStorage _secureStorage;
        private readonly ILogger _logger;
        private readonly IPropertiesService _propertiesService;

        private string _deviceToken;
        private TaskCompletionSource<string> _registrationTcs;

        public abstract bool CanRegisterForRemoteNotifications { get; }

        public abstract bool IsRegisteredForRemoteNotifications { get; }

        public abstract bool AreNotificationsEnabled { get; }

        private bool _isVerbose = true;
        

        public BaseNotificationService(ISecureStorage secureStorage, ILogger logger, IPropertiesService propertiesService)
        {
            _secureStorage = secureStorage;
            _logger = logger;
            _propertiesService = propertiesService;
            _deviceToken = _secureStorage.GetValue(DeviceTokenKey);
        }

        #region Public Methods

        public async Task<bool> WaitForNotificationRegistration()
        {
            var hasRegistered = !String.IsNullOrEmpty(_deviceToken);
            if (!hasRegistered && _registrationTcs != null)
            {
                try
                {
                    await _registrationTcs.Task;
                    hasRegistered = !String.IsNullOrEmpty(_deviceToken);
                }
                catch(Exception ex)
                {
                }
            }
            return hasRegistered;
        }
        
        public void SetDeviceToken(string deviceToken)
        {
            _deviceToken = deviceToken;
            _secureStorage.SetValue(DeviceTokenKey, deviceToken);
            _registrationTcs?.TrySetResult(deviceToken);
        }

        public string GetDeviceToken()
        {
            return _deviceToken;
        }

        public abstract void SendNotification(string id, string title, string subtitle, string body, IDictionary<string, string> userInfo = null);

        public abstract void ScheduleNotification(string id, string title, string subtitle, string body, DateTime desiredDateTime, IDictionary<string, string> userInfo = null);

        public abstract void CancelScheduledNotifications();

        /// <summary>
        /// If skipping the instructions screen put your registration call in this method.
        /// </summary>
        public virtual void RegisterForNotifications()
        {
            _registrationTcs?.TrySetCanceled();
            _registrationTcs = new TaskCompletionSource<string>();
        }

        /// <summary>
        /// This determines if we should request notification permissions by showing a prompt.
        /// App should default this to true.
        /// Once the user chooses one of the two options, please call SetShouldRequestNotificationPermissions(false)
        /// This way the user's intent won't be ignored and we won't concern them with popups on future app openings.
        /// </summary>
        public virtual bool ShouldRequestNotificationPermissions => _propertiesService.GetProperty(HasRequestedNotificationPermissionsKey, true);

        /// <summary>
        /// This determines if we should request notification permissions by showing a prompt.
        /// Once the user chooses one of the two options please call with value:false
        /// This way the user's intent won't be ignored and we won't concern them with popups on future app openings.
        /// </summary>
        public async Task SetShouldRequestNotificationPermissions(bool value)
        {
            await _propertiesService.SetProperty(HasRequestedNotificationPermissionsKey, value);
        }

        #endregion Public Methods

        [Conditional("DEBUG")]
        protected void Log(string message)
        {
            if (_isVerbose)
            {
                _logger.Debug($"[{GetType().Name}] {message}");
            }
        }
    }
}
