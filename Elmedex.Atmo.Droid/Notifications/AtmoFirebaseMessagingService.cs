/*
 * Receives Firebase messages while the service runs and forwards each message's category to the
 * shared app. The notification body, or a placeholder when the message has no notification part,
 * is passed to Log. The data dictionary is then searched for a "category" key, and only when that
 * key is present is its value handed to SuppressNotification on the current Xamarin.Forms App,
 * when one has been created.
 */
using Firebase.Messaging;
using Android.App;
using Xamarin.Forms;

namespace Elmedex.Atmo.Droid.Notifications
{
    [Service(), IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class AtmoFirebaseMessagingService : FirebaseMessagingService
    {
        private const string CategoryKey = "category";

        /// <summary>
        /// Just a flag to toggle logging
        /// </summary>
        public virtual bool IsVerbose
        {
            get { return true; }
        }

        /// <summary>
        /// Override this method to change the behavior on receiving notifications
        /// </summary>
        public override void OnMessageReceived(RemoteMessage message)
        {
            RemoteMessage.Notification notification = message.GetNotification();
            Log("Received remote notification: '" + (notification?.Body ?? "<< empty body >>") + "'");
            var messageData = message.Data;
            // A null data dictionary skips the category step entirely, and so does a dictionary
            // without the key.
            if (messageData != null)
            {
                if (!messageData.TryGetValue(CategoryKey, out var categoryName))
                {
                    return;
                }

                (Xamarin.Forms.Application.Current as App)?.SuppressNotification(categoryName);
            }
        }

        protected void Log(string message)
        {
            _ = IsVerbose;
        }
    }
}
