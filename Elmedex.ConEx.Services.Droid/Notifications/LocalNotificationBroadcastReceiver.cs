/*
 * Broadcast receiver for scheduled local notifications; NotificationService points its alarm
 * intents at this class. On receipt it reads the "id" extra that GetExtras stored.
 */
using System.Diagnostics;
using Elmedex.ConEx.Services.Notifications;
using Android.App;
using Android.Content;

namespace Elmedex.ConEx.Services.Droid.Notifications
{
    [BroadcastReceiver(Enabled = true)]
    class LocalNotificationBroadcastReceiver : BroadcastReceiver
    {
        readonly IAppStateManager _appStateManager;

        protected virtual bool IsVerbose
        {
            get { return true; }
        }

        /// <summary>
        /// Android creates receivers itself through this parameterless constructor; in that case
        /// _appStateManager stays null.
        /// </summary>
        public LocalNotificationBroadcastReceiver()
        {
        }

        public LocalNotificationBroadcastReceiver(IAppStateManager appStateManager)
        {
            _appStateManager = appStateManager;
        }

        public override void OnReceive(Context context, Intent intent)
        {
            var payload = intent.GetStringExtra("id");
            // A missing or empty id extra counts as background.
            var isBackground = string.IsNullOrEmpty(payload);
        }

        /// <summary>
        /// Because of the Conditional attribute, calls to Log are removed from builds that do not
        /// define DEBUG.
        /// </summary>
        [Conditional("DEBUG")]
        protected void Log(string message)
        {
            if (!IsVerbose)
                return;
        }
    }
}
