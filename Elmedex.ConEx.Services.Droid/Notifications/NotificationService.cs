/*
 * Android notification service built on a shared base: it gets a Firebase push token, shows
 * immediate local notifications and schedules notifications through AlarmManager.
 * RegisterForNotifications first deletes the Firebase instance id if the installed APK's
 * last-write time differs from the one stored in shared preferences. It then requests a token for
 * the configured entity and passes it, or null on failure, to SetDeviceToken. Immediate and
 * scheduled notifications share GetNotification and GetExtras; tapping a notification opens the
 * app's launch activity with the id and user info as extras. Remote registration is unavailable
 * when the country preference is "CN", Play services are missing or notifications are disabled.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Elmedex.ConEx.Services.Auth;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Droid.Notifications.Configuration;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Logging;
using Elmedex.ConEx.Services.Notifications;
using Elmedex.ConEx.Services.Persistence;
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.Core.App;
using Firebase.Iid;
using Java.Util;

namespace Elmedex.ConEx.Services.Droid.Notifications
{
    public class NotificationService : BaseNotificationService, INotificationService
    {
        /// <summary>
        /// Shared-preferences key holding the APK's last-write time, stored as ticks.
        /// </summary>
        const string LastModifiedKey = "APKLastModified";

        readonly IAppInfoService _appInfoService;
        readonly ICultureService _cultureService;
        readonly AndroidNotificationConfig _notificationConfig;

        public NotificationService(AndroidNotificationConfig channelConfig, IAppInfoService appInfoService, ICultureService cultureService, ISecureStorage secureStorage, ILogger logger, IPropertiesService propertiesService)
            : base(secureStorage, logger, propertiesService)
        {
            _notificationConfig = channelConfig;
            _appInfoService = appInfoService;
            _cultureService = cultureService;
        }

        public override bool CanRegisterForRemoteNotifications
        {
            // For example, country "DE" with Play services present but notifications turned off
            // for the app gives false.
            get { return _cultureService.GetCountryPreference() != "CN" && DroidUtilities.IsGooglePlayServicesAvailable && AreNotificationsEnabled; }
        }

        /// <summary>
        /// No separate registration state is kept; the service reports itself registered whenever
        /// registration is possible.
        /// </summary>
        public override bool IsRegisteredForRemoteNotifications => CanRegisterForRemoteNotifications;

        public override bool AreNotificationsEnabled
        {
            get { return NotificationManagerCompat.From(GetContext()).AreNotificationsEnabled(); }
        }

        public override bool ShouldRequestNotificationPermissions => false;

        /// <summary>
        /// As async void, this method cannot be awaited, so the device token is set some time after
        /// the call returns; the outer try keeps exceptions inside the method.
        /// </summary>
        public async override void RegisterForNotifications()
        {
            base.RegisterForNotifications();

            try
            {
                // Deleting the instance id invalidates the old token, so a new one is fetched
                // after the APK changes; errors from the delete are ignored.
                if (ShouldForceRefreshDeviceToken())
                {
                    // The blocking Firebase calls run on a thread-pool thread through Task.Run.
                    await Task.Run(() =>
                    {
                        try
                        {
                            FirebaseInstanceId.Instance.DeleteInstanceId();
                        }
                        catch
                        {
                        }
                    });
                }

                var deviceToken = string.Empty;
                // Requests a token with the "FCM" scope for the configured AuthorizedEntity.
                await Task.Run(() => deviceToken = FirebaseInstanceId.Instance.GetToken(_notificationConfig.AuthorizedEntity, "FCM"));
                
                SetDeviceToken(deviceToken);
            }
            catch (Exception)
            { 
                // A failed token request clears the stored device token.
                SetDeviceToken(null);
            }
        }

        public override void SendNotification(string id, string title, string subtitle, string body, IDictionary<string, string> userInfo = null)
        {
            var notificationManager = NotificationManagerCompat.From(GetContext());
            // Every call uses notification id 0, so a new notification replaces the one still
            // shown.
            notificationManager.Notify(0, GetNotification(id, title, body, GetExtras(id, userInfo)));
        }

        public override void ScheduleNotification(string id, string title, string subtitle, string body, DateTime desiredDateTime, IDictionary<string, string> userInfo = null)
        {
            var context = GetContext();
            // Compares both times in UTC; for example, a time 90.7 seconds away becomes a
            // 90-second offset at the Calendar step, and a time in the past gives a negative
            // offset.
            var timeSpan = desiredDateTime.ToUniversalTime() - DateTime.UtcNow;

            var extras = GetExtras(id, userInfo);
            var broadCastIntents = new Intent(context, typeof(LocalNotificationBroadcastReceiver));
            broadCastIntents.PutExtras(extras);
            // The built Notification travels inside the broadcast intent as a parcelable extra.
            broadCastIntents.PutExtra("notification", GetNotification(id, title, body, extras));

            // Intent matching ignores extras, so every schedule resolves to the same
            // PendingIntent. UpdateCurrent replaces its extras and SetExact replaces the earlier
            // alarm, so only one scheduled notification is pending at a time.
            var pending = PendingIntent.GetBroadcast(context, 0, broadCastIntents, PendingIntentFlags.UpdateCurrent);
            var calendar = Calendar.Instance;
            calendar.Add(CalendarField.Second, (int)timeSpan.TotalSeconds);
            var alarmManager = AlarmManager.FromContext(context);
            alarmManager.SetExact(AlarmType.RtcWakeup, calendar.TimeInMillis, pending);
        }

        public override void CancelScheduledNotifications()
        {
            var context = GetContext();
            var broadCastIntents = new Intent(context, typeof(LocalNotificationBroadcastReceiver));
            // Rebuilds an equal intent to get that same PendingIntent, then cancels both the
            // PendingIntent and its alarm.
            var pending = PendingIntent.GetBroadcast(context, 0, broadCastIntents, PendingIntentFlags.UpdateCurrent);
            pending.Cancel();
            var alarmManager = AlarmManager.FromContext(context);
            alarmManager.Cancel(pending);
        }

        protected virtual Notification GetNotification(string id, string title, string body, Bundle extras)
        {
            var context = GetContext();

            // The app's own launch intent; NewTask is needed because it starts from the
            // application context, and SingleTop reuses the activity if it is already on top.
            var intent = Application.Context.PackageManager.GetLaunchIntentForPackage(Application.Context.PackageName);
            intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.SingleTop);
            intent.PutExtras(extras);
            // Request code 0 with UpdateCurrent makes every notification share one tap intent,
            // which carries the extras of the most recently built notification.
            var pendingIntent = PendingIntent.GetActivity(context, 0, intent, PendingIntentFlags.UpdateCurrent);

            var notificationBuilder = new Notification.Builder(context)
                .SetContentTitle(title)
                .SetContentText(body)
                .SetAutoCancel(true)
                .SetSmallIcon(_notificationConfig.IconDrawableId)
                .SetVisibility(NotificationVisibility.Public)
                .SetContentIntent(pendingIntent)
                .SetDefaults(NotificationDefaults.All);

            // Android 8/Oreo (API Level 26)
            if ((int)Build.VERSION.SdkInt >= 26)
            {
                // Runs for every notification; creating a channel whose id already exists keeps
                // the existing channel, so the High importance set here applies only when the
                // channel is first created.
                var notificationChannel = new NotificationChannel(_notificationConfig.ChannelId, _notificationConfig.ChannelName, NotificationImportance.High)
                {
                    Description = _notificationConfig.ChannelDescription
                };

                ((NotificationManager)context.GetSystemService(Context.NotificationService)).CreateNotificationChannel(notificationChannel);
                notificationBuilder.SetChannelId(_notificationConfig.ChannelId);
            }
            else
            {
                notificationBuilder.SetPriority(1);//NotificationCompat.PriorityHigh "was marked with unsupported modifier kind"-error in Bindings
            }

            return notificationBuilder.Build();
        }

        Bundle GetExtras(string id, IDictionary<string, string> userInfo)
        {
            var bundle = new Bundle();

            // The id is stored under "id", the key LocalNotificationBroadcastReceiver reads; a
            // userInfo entry with key "id" is added later and overwrites it.
            if (!string.IsNullOrEmpty(id))
                bundle.PutString("id", id);

            if (userInfo != null)
            {
                foreach (var kvp in userInfo)
                {
                    bundle.PutString(kvp.Key, kvp.Value);
                }
            }

            return bundle;
        }

        /// <summary>
        /// Returns true only when a stored time exists and differs from the current APK time, and
        /// stores the new time so the next call returns false. On the first run it just stores the
        /// time and returns false.
        /// </summary>
        bool ShouldForceRefreshDeviceToken()
        {
            var apkLastWrite = GetApkLastWrite();
            var storedApkLastWrite = GetStoredApkLastWrite();

            if (storedApkLastWrite != null)
            {
                if (apkLastWrite != storedApkLastWrite)
                {
                    StoreApkLastWrite(apkLastWrite);
                    return true;
                }
            }
            else
            {
                StoreApkLastWrite(apkLastWrite);
            }

            return false;
        }

        void StoreApkLastWrite(DateTime lastWrite)
        {
            var editor = GetSharedPreferences().Edit();
            editor.PutLong(LastModifiedKey, lastWrite.Ticks);
            editor.Commit();
        }

        DateTime? GetStoredApkLastWrite()
        {
            // Zero ticks is the marker for "nothing stored".
            var ticks = GetSharedPreferences().GetLong(LastModifiedKey, 0);
            if (ticks != 0)
                return new DateTime(ticks);

            return null;
        }

        DateTime GetApkLastWrite()
        {
            var context = GetContext();
            var packageManager = context.PackageManager;
            var packageName = context.PackageName;

            var applicationInfo = packageManager.GetApplicationInfo(packageName, 0);

            // SourceDir is the installed APK's path, so its last-write time changes when a
            // different APK is installed.
            return new System.IO.FileInfo(applicationInfo.SourceDir).LastWriteTimeUtc;
        }

        Context GetContext()
        {
            return Application.Context;
        }

        ISharedPreferences GetSharedPreferences()
        {
            // Preferences file named after the app name and private to this app.
            return GetContext().GetSharedPreferences(_appInfoService.AppName, FileCreationMode.Private);
        }
    }
}
