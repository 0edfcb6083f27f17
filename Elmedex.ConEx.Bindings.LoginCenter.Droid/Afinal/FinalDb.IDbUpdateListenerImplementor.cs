/*
 * A Java-side listener object whose onUpgrade raises the managed DbUpdate event. The constructor
 * creates its Java peer and records the sender that handlers receive. OnUpgrade packs the three
 * arguments into DbUpdateEventArgs, and __IsEmpty tells the event code when the last handler is
 * gone.
 */
using System;
using Android.Runtime;

namespace Com.Lanverix.Afinal {
	public partial class FinalDb {

		[global::Android.Runtime.Register ("mono/com/lanverix/afinal/FinalDb_DbUpdateListenerImplementor")]
		internal sealed class IDbUpdateListenerImplementor : global::Java.Lang.Object, global::Com.Lanverix.Afinal.FinalDb.IDbUpdateListener {
			object sender;
			public EventHandler<global::Com.Lanverix.Afinal.FinalDb.DbUpdateEventArgs> Handler;

			public IDbUpdateListenerImplementor (object sender) :
				base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/lanverix/afinal/FinalDb_DbUpdateListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef) 
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle,
						"()V");
				this.sender = sender;
			}

			public void OnUpgrade (global::Android.Database.Sqlite.SQLiteDatabase p0, int p1, int p2)
			{
				// Reading Handler into a local once keeps a concurrent unsubscribe from nulling it
				// between the check and the call.
				EventHandler<global::Com.Lanverix.Afinal.FinalDb.DbUpdateEventArgs> __h = Handler;
				if (__h != null)
					__h (sender, new global::Com.Lanverix.Afinal.FinalDb.DbUpdateEventArgs (p0, p1, p2));
			}

			internal static bool __IsEmpty (IDbUpdateListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
	}

}
