/*
 * Managed peer for the Java FinalDb$DaoConfig settings object, which is passed to FinalDb.Create
 * and holds a context, database name, target directory, version, debug flag and update listener.
 * Every getter and setter calls the matching Java getter or setter through the cached peer
 * members, so the values live only in the Java object. For each accessor, a static handler and an
 * n_ method let Java call back into an override when a managed subclass redefines the property.
 * Subscribing to DbUpdate also goes through the DbUpdateListener setter, so the event and a direct
 * assignment end up in the same Java setter.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Afinal {
	public partial class FinalDb {
		/// <java-name>
		/// com/lanverix/afinal/FinalDb$DaoConfig
		/// </java-name>
		[global::Android.Runtime.Register ("com/lanverix/afinal/FinalDb$DaoConfig", DoNotGenerateAcw=true)]
		public partial class DaoConfig : global::Java.Lang.Object {

			internal static global::System.IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType tell the InvokeVirtual calls which Java class and
			/// managed type this code was declared for. When the runtime type is a managed
			/// subclass, the call is made non-virtually to this Java class, so an override that
			/// calls base does not loop back into itself.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used when the runtime wraps an existing Java DaoConfig handle; transfer says whether
			/// the wrapper takes over that reference.
			/// </summary>
			protected DaoConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register (".ctor", "()V", "")]
			public unsafe DaoConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string __id = "()V";

				// A subclass instance created from the Java side already has a handle by now, so
				// returning here avoids making a second Java object.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// The runtime type is passed so that a managed subclass gets its own Java class.
				// The new local reference goes to SetHandle, which takes ownership, before the
				// Java constructor is finished.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			}

			static Delegate cb_getContext;
#pragma warning disable 0169
			/// <summary>
			/// Lazily builds the delegate that Java invokes for getContext on a managed subclass.
			/// The getter's Register attribute names this method, and the delegate is stored in
			/// cb_getContext so it is created only once.
			/// </summary>
			static Delegate GetGetContextHandler ()
			{
				if (cb_getContext == null)
					cb_getContext = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetContext);
				return cb_getContext;
			}

			/// <summary>
			/// Called from Java. It wraps native__this without taking its reference and reads
			/// Context through the virtual property, so an override runs. It then returns a new
			/// local reference for Java to own.
			/// </summary>
			static IntPtr n_GetContext (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Lanverix.Afinal.FinalDb.DaoConfig __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb.DaoConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Context);
			}
#pragma warning restore 0169

			static Delegate cb_setContext_Landroid_content_Context_;
#pragma warning disable 0169
			static Delegate GetSetContext_Landroid_content_Context_Handler ()
			{
				if (cb_setContext_Landroid_content_Context_ == null)
					cb_setContext_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_SetContext_Landroid_content_Context_);
				return cb_setContext_Landroid_content_Context_;
			}

			static void n_SetContext_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
			{
				global::Com.Lanverix.Afinal.FinalDb.DaoConfig __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb.DaoConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The Java caller owns native_context, so it is wrapped with DoNotTransfer rather
				// than adopted.
				global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
				__this.Context = context;
			}
#pragma warning restore 0169

			public virtual unsafe global::Android.Content.Context Context {
				[Register ("getContext", "()Landroid/content/Context;", "GetGetContextHandler")]
				get {
					// TransferLocalRef lets the wrapper take over the local reference returned by
					// getContext, so it is not leaked.
					return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getContext.()Landroid/content/Context;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}

				[Register ("setContext", "(Landroid/content/Context;)V", "GetSetContext_Landroid_content_Context_Handler")]
				set {
					const string __id = "setContext.(Landroid/content/Context;)V";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// A null Context is sent as a zero handle.
						__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						// Keeps value reachable until the Java call returns, because only its raw
						// handle crossed to Java.
						global::System.GC.KeepAlive (value);
					}
				}
			}

			static Delegate cb_getDbName;
#pragma warning disable 0169
			static Delegate GetGetDbNameHandler ()
			{
				if (cb_getDbName == null)
					cb_getDbName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetDbName);
				return cb_getDbName;
			}

			static IntPtr n_GetDbName (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Lanverix.Afinal.FinalDb.DaoConfig __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb.DaoConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// NewString makes a local reference that Java receives as the return value.
				return JNIEnv.NewString (__this.DbName);
			}
#pragma warning restore 0169

			static Delegate cb_setDbName_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetDbName_Ljava_lang_String_Handler ()
			{
				if (cb_setDbName_Ljava_lang_String_ == null)
					cb_setDbName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_SetDbName_Ljava_lang_String_);
				return cb_setDbName_Ljava_lang_String_;
			}

			static void n_SetDbName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dbName)
			{
				global::Com.Lanverix.Afinal.FinalDb.DaoConfig __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb.DaoConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The Java string is read into a managed string, and the Java reference stays with
				// the caller.
				string dbName = JNIEnv.GetString (native_dbName, JniHandleOwnership.DoNotTransfer);
				__this.DbName = dbName;
			}
#pragma warning restore 0169

			public virtual unsafe string DbName {
				[Register ("getDbName", "()Ljava/lang/String;", "GetGetDbNameHandler")]
				get {
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getDbName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}

				[Register ("setDbName", "(Ljava/lang/String;)V", "GetSetDbName_Ljava_lang_String_Handler")]
				set {
				const string __id = "setDbName.(Ljava/lang/String;)V";
					// The Java form of value is a local reference owned here. It is made before
					// try, so the finally block deletes one that exists even if the call throws.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			static Delegate cb_getDbUpdateListener;
#pragma warning disable 0169
			static Delegate GetGetDbUpdateListenerHandler ()
			{
				if (cb_getDbUpdateListener == null)
					cb_getDbUpdateListener = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetDbUpdateListener);
				return cb_getDbUpdateListener;
			}

			static IntPtr n_GetDbUpdateListener (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Lanverix.Afinal.FinalDb.DaoConfig __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb.DaoConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Returns a new local reference to the listener's Java object for the Java caller.
				return JNIEnv.ToLocalJniHandle (__this.DbUpdateListener);
			}
#pragma warning restore 0169

			static Delegate cb_setDbUpdateListener_Lcom_lanverix_afinal_FinalDb_DbUpdateListener_;
#pragma warning disable 0169
			static Delegate GetSetDbUpdateListener_Lcom_lanverix_afinal_FinalDb_DbUpdateListener_Handler ()
			{
				if (cb_setDbUpdateListener_Lcom_lanverix_afinal_FinalDb_DbUpdateListener_ == null)
					cb_setDbUpdateListener_Lcom_lanverix_afinal_FinalDb_DbUpdateListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_SetDbUpdateListener_Lcom_lanverix_afinal_FinalDb_DbUpdateListener_);
				return cb_setDbUpdateListener_Lcom_lanverix_afinal_FinalDb_DbUpdateListener_;
			}

			static void n_SetDbUpdateListener_Lcom_lanverix_afinal_FinalDb_DbUpdateListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dbUpdateListener)
			{
				global::Com.Lanverix.Afinal.FinalDb.DaoConfig __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb.DaoConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// When the handle belongs to a Java-only listener with no managed peer, GetObject
				// wraps it in IDbUpdateListenerInvoker, the type named in the interface's Register
				// attribute.
				global::Com.Lanverix.Afinal.FinalDb.IDbUpdateListener dbUpdateListener = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb.IDbUpdateListener> (native_dbUpdateListener, JniHandleOwnership.DoNotTransfer);
				__this.DbUpdateListener = dbUpdateListener;
			}
#pragma warning restore 0169

			/// <summary>
			/// Tracks the implementor installed by the DbUpdate event without keeping it alive.
			/// Only the event helper reads and resets it.
			/// </summary>
			WeakReference weak_implementor___SetDbUpdateListener;

			/// <summary>
			/// Factory handed to the event helper. The implementor gets this DaoConfig as the
			/// sender its handlers receive.
			/// </summary>
			global::Com.Lanverix.Afinal.FinalDb.IDbUpdateListenerImplementor __CreateIDbUpdateListenerImplementor ()
			{
				return new global::Com.Lanverix.Afinal.FinalDb.IDbUpdateListenerImplementor (this);
			}

			public virtual unsafe global::Com.Lanverix.Afinal.FinalDb.IDbUpdateListener DbUpdateListener {
				[Register ("getDbUpdateListener", "()Lcom/lanverix/afinal/FinalDb$DbUpdateListener;", "GetGetDbUpdateListenerHandler")]
				get {
					// The result is an existing managed peer when one exists, such as the event's
					// implementor; otherwise it is an invoker over the Java listener.
					return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb.IDbUpdateListener> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getDbUpdateListener.()Lcom/lanverix/afinal/FinalDb$DbUpdateListener;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}

				[Register ("setDbUpdateListener", "(Lcom/lanverix/afinal/FinalDb$DbUpdateListener;)V", "GetSetDbUpdateListener_Lcom_lanverix_afinal_FinalDb_DbUpdateListener_Handler")]
				set {
					const string __id = "setDbUpdateListener.(Lcom/lanverix/afinal/FinalDb$DbUpdateListener;)V";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// A null listener clears the Java listener by sending a zero handle. An
						// implementation that is not a Java.Lang.Object makes this cast throw
						// InvalidCastException.
						__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						global::System.GC.KeepAlive (value);
					}
				}
			}

			static Delegate cb_getDbVersion;
#pragma warning disable 0169
			static Delegate GetGetDbVersionHandler ()
			{
				if (cb_getDbVersion == null)
					cb_getDbVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I)n_GetDbVersion);
				return cb_getDbVersion;
			}

			static int n_GetDbVersion (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Lanverix.Afinal.FinalDb.DaoConfig __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb.DaoConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Reads through the virtual property, so a subclass override of DbVersion supplies
				// the value Java sees.
				return __this.DbVersion;
			}
#pragma warning restore 0169

			static Delegate cb_setDbVersion_I;
#pragma warning disable 0169
			static Delegate GetSetDbVersion_IHandler ()
			{
				if (cb_setDbVersion_I == null)
					cb_setDbVersion_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V)n_SetDbVersion_I);
				return cb_setDbVersion_I;
			}

			static void n_SetDbVersion_I (IntPtr jnienv, IntPtr native__this, int dbVersion)
			{
				global::Com.Lanverix.Afinal.FinalDb.DaoConfig __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb.DaoConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.DbVersion = dbVersion;
			}
#pragma warning restore 0169

			public virtual unsafe int DbVersion {
				[Register ("getDbVersion", "()I", "GetGetDbVersionHandler")]
				get {
					const string __id = "getDbVersion.()I";
					// An Int32 call maps straight onto the Java int, so no reference needs
					// freeing.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				}

				[Register ("setDbVersion", "(I)V", "GetSetDbVersion_IHandler")]
				set {
					const string __id = "setDbVersion.(I)V";
					// The argument is primitive, so there is no local reference to free and no
					// try/finally is needed.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			static Delegate cb_isDebug;
#pragma warning disable 0169
			static Delegate GetIsDebugHandler ()
			{
				if (cb_isDebug == null)
					cb_isDebug = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z)n_IsDebug);
				return cb_isDebug;
			}

			/// <summary>
			/// The Java getter is named isDebug. The Register attribute on Debug's getter ties that
			/// name to this callback.
			/// </summary>
			static bool n_IsDebug (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Lanverix.Afinal.FinalDb.DaoConfig __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb.DaoConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Debug;
			}
#pragma warning restore 0169

			static Delegate cb_setDebug_Z;
#pragma warning disable 0169
			static Delegate GetSetDebug_ZHandler ()
			{
				if (cb_setDebug_Z == null)
					cb_setDebug_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V)n_SetDebug_Z);
				return cb_setDebug_Z;
			}

			static void n_SetDebug_Z (IntPtr jnienv, IntPtr native__this, bool debug)
			{
				global::Com.Lanverix.Afinal.FinalDb.DaoConfig __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb.DaoConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Debug = debug;
			}
#pragma warning restore 0169

			public virtual unsafe bool Debug {
				[Register ("isDebug", "()Z", "GetIsDebugHandler")]
				get {
					const string __id = "isDebug.()Z";
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}

				[Register ("setDebug", "(Z)V", "GetSetDebug_ZHandler")]
				set {
					const string __id = "setDebug.(Z)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			static Delegate cb_getTargetDirectory;
#pragma warning disable 0169
			static Delegate GetGetTargetDirectoryHandler ()
			{
				if (cb_getTargetDirectory == null)
					cb_getTargetDirectory = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetTargetDirectory);
				return cb_getTargetDirectory;
			}

			static IntPtr n_GetTargetDirectory (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Lanverix.Afinal.FinalDb.DaoConfig __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb.DaoConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.TargetDirectory);
			}
#pragma warning restore 0169

			static Delegate cb_setTargetDirectory_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetTargetDirectory_Ljava_lang_String_Handler ()
			{
				if (cb_setTargetDirectory_Ljava_lang_String_ == null)
					cb_setTargetDirectory_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_SetTargetDirectory_Ljava_lang_String_);
				return cb_setTargetDirectory_Ljava_lang_String_;
			}

			static void n_SetTargetDirectory_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_targetDirectory)
			{
				global::Com.Lanverix.Afinal.FinalDb.DaoConfig __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb.DaoConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string targetDirectory = JNIEnv.GetString (native_targetDirectory, JniHandleOwnership.DoNotTransfer);
				// Takes the same path as DbName: the string is read into managed form and assigned
				// through the possibly overridden property.
				__this.TargetDirectory = targetDirectory;
			}
#pragma warning restore 0169

			public virtual unsafe string TargetDirectory {
				[Register ("getTargetDirectory", "()Ljava/lang/String;", "GetGetTargetDirectoryHandler")]
				get {
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getTargetDirectory.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}

				[Register ("setTargetDirectory", "(Ljava/lang/String;)V", "GetSetTargetDirectory_Ljava_lang_String_Handler")]
				set {
				const string __id = "setTargetDirectory.(Ljava/lang/String;)V";
					// Same local-reference rule as DbName: it is created before try and deleted in
					// finally.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Resolves every name.signature id in this class against
			/// com/lanverix/afinal/FinalDb$DaoConfig and caches the resulting method IDs, so the
			/// string must match the Java class name exactly.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lanverix/afinal/FinalDb$DaoConfig", typeof (DaoConfig));
		}
	}
}
