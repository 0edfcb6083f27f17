// Stands in for Firebase Cloud Messaging (com.google.firebase.messaging): the service that is handed
// each message pushed to the app, and the message with its data and notification part.
using System.Collections.Generic;

namespace Android.App
{
	public abstract class Service : Android.Content.ContextWrapper
	{
		public virtual void OnCreate () { }
		public virtual void OnDestroy () { }
	}
}

namespace Firebase.Messaging
{
	public class RemoteMessage : Java.Lang.Object
	{
		readonly Notification notification;

		public RemoteMessage (IDictionary<string, string> data, Notification notification)
		{
			Data = data;
			this.notification = notification;
		}

		public IDictionary<string, string> Data { get; }

		public Notification GetNotification () => notification;

		public class Notification : Java.Lang.Object
		{
			public Notification (string title, string body)
			{
				Title = title;
				Body = body;
			}

			public string Title { get; }
			public string Body { get; }
		}
	}

	/// The app's messaging service: the phone hands it each message pushed to the app.
	public class FirebaseMessagingService : Android.App.Service
	{
		public virtual void OnMessageReceived (RemoteMessage message) { }
		public virtual void OnNewToken (string token) { }
	}
}
