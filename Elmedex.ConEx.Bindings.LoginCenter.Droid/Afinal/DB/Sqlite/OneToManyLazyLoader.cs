/*
 * Lets managed code create a Java lazy list loader over an owner entity, the owner's class, the
 * list item class and a FinalDb, and then read or replace its child list through the List
 * property. Reading or writing List calls the Java getList or setList method through JNI. The two
 * static n_ callbacks run the other way, so a Java call to those methods reaches a managed
 * override of List. The only shared state is the per-type member cache and the two callback
 * delegates, each created on first use.
 */
namespace Com.Lanverix.Afinal.DB.Sqlite
{
	[global::Android.Runtime.Register ("com/lanverix/afinal/db/sqlite/OneToManyLazyLoader", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"O","M"})]
	public class OneToManyLazyLoader : global::Java.Lang.Object
	{
		// Cached callback for the Java getList method. It stays null until the runtime first asks
		// GetGetListHandler for it and is then reused for every later registration.
		static global::System.Delegate? cb_getList;
		private static global::System.Delegate GetGetListHandler ()
		{
			if (cb_getList is null) {
				cb_getList = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetList);
			}
			return cb_getList;
		}
		// Runs when Java calls getList on an object that has a managed peer. It finds that peer
		// without taking over the caller's reference and reads the virtual List, so a managed
		// override runs. It then gives Java a new local reference to the result.
		static global::System.IntPtr n_GetList (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			global::Com.Lanverix.Afinal.DB.Sqlite.OneToManyLazyLoader __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.DB.Sqlite.OneToManyLazyLoader> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return Android.Runtime.JavaList.ToLocalJniHandle (__this.List);
		}
		static global::System.Delegate? cb_setList_Ljava_util_List_;
		private static global::System.Delegate GetSetList_Ljava_util_List_Handler ()
		{
			if (cb_setList_Ljava_util_List_ is null) {
				cb_setList_Ljava_util_List_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetList_Ljava_util_List_);
			}
			return cb_setList_Ljava_util_List_;
		}
		// The setList direction. The incoming list handle stays owned by the Java caller
		// (DoNotTransfer); it is wrapped as an IList and assigned through the virtual List setter.
		static void n_SetList_Ljava_util_List_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_value)
		{
			global::Com.Lanverix.Afinal.DB.Sqlite.OneToManyLazyLoader __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.DB.Sqlite.OneToManyLazyLoader> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.IList value = Android.Runtime.JavaList.FromJniHandle (native_value, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.List = value;
		}
		// JNI member cache for this Java class path; the constructor and both property accessors
		// look up their method IDs here.
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/lanverix/afinal/db/sqlite/OneToManyLazyLoader", typeof (global::Com.Lanverix.Afinal.DB.Sqlite.OneToManyLazyLoader));
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}
		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		// Lets the runtime wrap a Java object that already exists; transfer says whether this
		// wrapper takes over the given reference.
		protected OneToManyLazyLoader (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/Object;Ljava/lang/Class;Ljava/lang/Class;Lcom/lanverix/afinal/FinalDb;)V", "")]
		public unsafe OneToManyLazyLoader (global::Java.Lang.Object ownerEntity, global::Java.Lang.Class ownerClazz, global::Java.Lang.Class listItemclazz, global::Com.Lanverix.Afinal.FinalDb db) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already tied to this instance, so creating
			// another one would leave two Java objects behind one wrapper.
			if (Handle != global::System.IntPtr.Zero)
				return;
			// The owner entity gets a new local reference, which the finally block deletes. The
			// other three arguments pass their existing handles, and a null argument becomes a
			// null Java reference.
			var native_ownerEntity = global::Android.Runtime.JNIEnv.ToLocalJniHandle (ownerEntity);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_ownerEntity);
				__args [1] = new global::Java.Interop.JniArgumentValue (((object) ownerClazz) == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) ownerClazz).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (((object) listItemclazz) == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) listItemclazz).Handle);
				__args [3] = new global::Java.Interop.JniArgumentValue (((object) db) == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) db).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Object;Ljava/lang/Class;Ljava/lang/Class;Lcom/lanverix/afinal/FinalDb;)V", this.GetType (), __args);
				// The handle is attached before FinishCreateInstance, so the new Java object is
				// already bound to this wrapper when construction completes.
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Object;Ljava/lang/Class;Ljava/lang/Class;Lcom/lanverix/afinal/FinalDb;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_ownerEntity);
				// Each KeepAlive holds its argument's managed wrapper until the JNI calls have
				// returned, so a finalizer cannot release that handle while Java still uses it.
				global::System.GC.KeepAlive (ownerEntity);
				global::System.GC.KeepAlive (ownerClazz);
				global::System.GC.KeepAlive (listItemclazz);
				global::System.GC.KeepAlive (db);
			}
		}

		// Each get calls the Java getList and wraps the returned reference in a new non-generic
		// IList that owns it; nothing is cached on the managed side.
		public virtual unsafe global::System.Collections.IList List {
			[global::Android.Runtime.Register ("getList", "()Ljava/util/List;", "GetGetListHandler")]
			get {
				const string __id = "getList.()Ljava/util/List;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaList.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setList", "(Ljava/util/List;)V", "GetSetList_Ljava_util_List_Handler")]
			set {
				const string __id = "setList.(Ljava/util/List;)V";
				// The managed list is turned into a local Java list reference, which is deleted
				// after the call even if the call throws.
				var native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					global::System.GC.KeepAlive (value);
				}
			}
		}

	}
}
