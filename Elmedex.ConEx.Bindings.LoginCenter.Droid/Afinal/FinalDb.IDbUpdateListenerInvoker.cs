/*
 * Wraps a Java object that implements FinalDb$DbUpdateListener so managed code can call its
 * onUpgrade through JNI. It also holds the callback that lets Java reach a managed implementation
 * of the interface. Construction checks the handle's class and keeps a global reference to the
 * object's concrete class. OnUpgrade looks up the method ID on that class once per instance and
 * calls it. The static n_ method and its cached delegate work in the other direction: Java calls
 * in, the handles are wrapped without taking ownership, and the managed OnUpgrade runs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Afinal {
	public partial class FinalDb {

		[global::Android.Runtime.Register ("com/lanverix/afinal/FinalDb$DbUpdateListener", DoNotGenerateAcw=true)]
		internal class IDbUpdateListenerInvoker : global::Java.Lang.Object, global::Com.Lanverix.Afinal.FinalDb.IDbUpdateListener {

			/// <summary>
			/// This is the interface class from _members, which Validate tests handles against.
			/// class_ref is different: it holds the object's own concrete class.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			IntPtr class_ref;


			public static global::Com.Lanverix.Afinal.FinalDb.IDbUpdateListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb.IDbUpdateListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor stores the handle, so a handle of the wrong class
			/// throws InvalidCastException and no wrapper is built.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.lanverix.afinal.FinalDb.DbUpdateListener"));
				return handle;
			}

			/// <summary>
			/// Frees the global class reference first and zeroes it, so a second Dispose does not
			/// delete it again.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// The local class reference is only valid in the current JNI frame, so it is promoted
			/// to a global one that lives as long as the invoker and is released in Dispose.
			/// </summary>
			public IDbUpdateListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II;
#pragma warning disable 0169
			static Delegate GetOnUpgrade_Landroid_database_sqlite_SQLiteDatabase_IIHandler ()
			{
				if (cb_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II == null)
					cb_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_V) n_OnUpgrade_Landroid_database_sqlite_SQLiteDatabase_II);
				return cb_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II;
			}

			/// <summary>
			/// The interface's Register attribute names this invoker's handler, so Java calls on
			/// any managed IDbUpdateListener, the implementor included, arrive here and go to its
			/// OnUpgrade.
			/// </summary>
			static void n_OnUpgrade_Landroid_database_sqlite_SQLiteDatabase_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
			{
				global::Com.Lanverix.Afinal.FinalDb.IDbUpdateListener __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb.IDbUpdateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Database.Sqlite.SQLiteDatabase p0 = global::Java.Lang.Object.GetObject<global::Android.Database.Sqlite.SQLiteDatabase> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnUpgrade (p0, p1, p2);
			}
#pragma warning restore 0169

			IntPtr id_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II;
			public unsafe void OnUpgrade (global::Android.Database.Sqlite.SQLiteDatabase p0, int p1, int p2)
			{
				// The method ID is cached per instance because it is looked up on this object's
				// class_ref rather than on the interface class.
				if (id_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II == IntPtr.Zero)
					id_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II = JNIEnv.GetMethodID (class_ref, "onUpgrade", "(Landroid/database/sqlite/SQLiteDatabase;II)V");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				JNIEnv.CallVoidMethod (Handle, id_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II, __args);
			}

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lanverix/afinal/FinalDb$DbUpdateListener", typeof (IDbUpdateListenerInvoker));
		}
	}

}
