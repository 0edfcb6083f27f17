/*
 * Managed entry point to the Java FinalDb store. Static Create overloads call the Java factory
 * methods and wrap the object they return. Instance methods forward save, update, find, delete,
 * drop, raw-query and relation-loading calls to that Java object. Every wrapper follows the same
 * steps: convert the managed arguments to JNI values, call the Java method by its name and
 * signature through _members, and wrap the result. A finally block then frees temporary local
 * references and keeps the managed arguments alive. Each virtual method also has a cached delegate
 * and an n_ method, so a managed subclass can override it.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Afinal {

	[global::Android.Runtime.Register ("com/lanverix/afinal/FinalDb", DoNotGenerateAcw=true)]
	public partial class FinalDb : global::Java.Lang.Object
	{

		/// <summary>
		/// Handle of the Java FinalDb class held by _members. It refers to the class, not to any
		/// instance.
		/// </summary>
		internal static global::System.IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this lets InvokeVirtual calls detect a managed subclass of
		/// FinalDb. In that case they call the Java method non-virtually, so an override calling
		/// base reaches the Java code instead of recursing.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Runtime-only constructor for wrapping a FinalDb handle returned from Java. There is no
		/// public constructor, so instances come from the Create methods.
		/// </summary>
		protected FinalDb (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register ("create", "(Landroid/content/Context;)Lcom/lanverix/afinal/FinalDb;", "")]
		public static unsafe global::Com.Lanverix.Afinal.FinalDb Create (global::Android.Content.Context context)
		{
			// The id is the method name, a dot, then the JNI signature. The signature picks this
			// overload among the Java create methods: for example, (Landroid/content/Context;)
			// selects the one-argument form and (Landroid/content/Context;Z) the one with a debug
			// flag.
			const string __id = "create.(Landroid/content/Context;)Lcom/lanverix/afinal/FinalDb;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is sent as a zero handle.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// StaticMethods calls the static Java create, so no instance or this argument is
				// involved.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef hands the returned local reference to the wrapper. If a managed
				// peer already exists for the same Java object, GetObject returns it instead of a
				// new wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The context must stay reachable until the Java call returns, because only its
				// raw handle was passed.
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Same as the one-argument overload, with isDebug passed as a Java boolean at index 1.
		/// </summary>
		[global::Android.Runtime.Register ("create", "(Landroid/content/Context;Z)Lcom/lanverix/afinal/FinalDb;", "")]
		public static unsafe global::Com.Lanverix.Afinal.FinalDb Create (global::Android.Content.Context context, bool isDebug)
		{
			const string __id = "create.(Landroid/content/Context;Z)Lcom/lanverix/afinal/FinalDb;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (isDebug);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		[global::Android.Runtime.Register ("create", "(Landroid/content/Context;Ljava/lang/String;)Lcom/lanverix/afinal/FinalDb;", "")]
		public static unsafe global::Com.Lanverix.Afinal.FinalDb Create (global::Android.Content.Context context, string dbName)
		{
			const string __id = "create.(Landroid/content/Context;Ljava/lang/String;)Lcom/lanverix/afinal/FinalDb;";
			// dbName becomes a Java string local reference before the call, and that reference is
			// deleted in finally.
			IntPtr native_dbName = JNIEnv.NewString (dbName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_dbName);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The string reference is freed after the call has returned, whether it succeeded
				// or threw.
				JNIEnv.DeleteLocalRef (native_dbName);
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Named database plus debug flag. The array order must match the signature: Context,
		/// String, boolean.
		/// </summary>
		[global::Android.Runtime.Register ("create", "(Landroid/content/Context;Ljava/lang/String;Z)Lcom/lanverix/afinal/FinalDb;", "")]
		public static unsafe global::Com.Lanverix.Afinal.FinalDb Create (global::Android.Content.Context context, string dbName, bool isDebug)
		{
			const string __id = "create.(Landroid/content/Context;Ljava/lang/String;Z)Lcom/lanverix/afinal/FinalDb;";
			IntPtr native_dbName = JNIEnv.NewString (dbName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_dbName);
				__args [2] = new JniArgumentValue (isDebug);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_dbName);
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Fullest named form. dbVersion goes across as a Java int and dbUpdateListener as its
		/// handle, so a managed listener must be a Java.Lang.Object to pass the cast at index 4.
		/// </summary>
		[global::Android.Runtime.Register ("create", "(Landroid/content/Context;Ljava/lang/String;ZILcom/lanverix/afinal/FinalDb$DbUpdateListener;)Lcom/lanverix/afinal/FinalDb;", "")]
		public static unsafe global::Com.Lanverix.Afinal.FinalDb Create (global::Android.Content.Context context, string dbName, bool isDebug, int dbVersion, global::Com.Lanverix.Afinal.FinalDb.IDbUpdateListener dbUpdateListener)
		{
			const string __id = "create.(Landroid/content/Context;Ljava/lang/String;ZILcom/lanverix/afinal/FinalDb$DbUpdateListener;)Lcom/lanverix/afinal/FinalDb;";
			IntPtr native_dbName = JNIEnv.NewString (dbName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_dbName);
				__args [2] = new JniArgumentValue (isDebug);
				__args [3] = new JniArgumentValue (dbVersion);
				// A null listener is sent as a zero handle. A non-null one that is not a
				// Java.Lang.Object fails the cast with InvalidCastException.
				__args [4] = new JniArgumentValue ((dbUpdateListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dbUpdateListener).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_dbName);
				global::System.GC.KeepAlive (context);
				// Both reference arguments are kept reachable until the Java call has returned.
				global::System.GC.KeepAlive (dbUpdateListener);
			}
		}

		/// <summary>
		/// Takes targetDirectory before dbName, matching the Java signature (Context, String,
		/// String). Both are plain strings, so swapping the two C# arguments swaps them on the Java
		/// side as well.
		/// </summary>
		[global::Android.Runtime.Register ("create", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Lcom/lanverix/afinal/FinalDb;", "")]
		public static unsafe global::Com.Lanverix.Afinal.FinalDb Create (global::Android.Content.Context context, string targetDirectory, string dbName)
		{
			const string __id = "create.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Lcom/lanverix/afinal/FinalDb;";
			// Both strings become local references up front, and the finally block deletes each
			// one.
			IntPtr native_targetDirectory = JNIEnv.NewString (targetDirectory);
			IntPtr native_dbName = JNIEnv.NewString (dbName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_targetDirectory);
				__args [2] = new JniArgumentValue (native_dbName);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_targetDirectory);
				JNIEnv.DeleteLocalRef (native_dbName);
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Directory-and-name form with a debug flag. It sends four JNI arguments in the order
		/// Context, String, String, boolean.
		/// </summary>
		[global::Android.Runtime.Register ("create", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Z)Lcom/lanverix/afinal/FinalDb;", "")]
		public static unsafe global::Com.Lanverix.Afinal.FinalDb Create (global::Android.Content.Context context, string targetDirectory, string dbName, bool isDebug)
		{
			const string __id = "create.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Z)Lcom/lanverix/afinal/FinalDb;";
			IntPtr native_targetDirectory = JNIEnv.NewString (targetDirectory);
			IntPtr native_dbName = JNIEnv.NewString (dbName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_targetDirectory);
				__args [2] = new JniArgumentValue (native_dbName);
				__args [3] = new JniArgumentValue (isDebug);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_targetDirectory);
				JNIEnv.DeleteLocalRef (native_dbName);
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Widest overload. It builds six arguments at indices 0 to 5: context, targetDirectory,
		/// dbName, isDebug, dbVersion, dbUpdateListener.
		/// </summary>
		[global::Android.Runtime.Register ("create", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;ZILcom/lanverix/afinal/FinalDb$DbUpdateListener;)Lcom/lanverix/afinal/FinalDb;", "")]
		public static unsafe global::Com.Lanverix.Afinal.FinalDb Create (global::Android.Content.Context context, string targetDirectory, string dbName, bool isDebug, int dbVersion, global::Com.Lanverix.Afinal.FinalDb.IDbUpdateListener dbUpdateListener)
		{
			const string __id = "create.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;ZILcom/lanverix/afinal/FinalDb$DbUpdateListener;)Lcom/lanverix/afinal/FinalDb;";
			IntPtr native_targetDirectory = JNIEnv.NewString (targetDirectory);
			IntPtr native_dbName = JNIEnv.NewString (dbName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_targetDirectory);
				__args [2] = new JniArgumentValue (native_dbName);
				__args [3] = new JniArgumentValue (isDebug);
				__args [4] = new JniArgumentValue (dbVersion);
				__args [5] = new JniArgumentValue ((dbUpdateListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dbUpdateListener).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The two string references are deleted and the two objects held alive here,
				// however the call ends.
				JNIEnv.DeleteLocalRef (native_targetDirectory);
				JNIEnv.DeleteLocalRef (native_dbName);
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (dbUpdateListener);
			}
		}

		/// <summary>
		/// The DaoConfig setters have already written their values into the Java object, so Java
		/// create receives whatever was set before this call. No managed-side copy is made.
		/// </summary>
		[global::Android.Runtime.Register ("create", "(Lcom/lanverix/afinal/FinalDb$DaoConfig;)Lcom/lanverix/afinal/FinalDb;", "")]
		public static unsafe global::Com.Lanverix.Afinal.FinalDb Create (global::Com.Lanverix.Afinal.FinalDb.DaoConfig daoConfig)
		{
			const string __id = "create.(Lcom/lanverix/afinal/FinalDb$DaoConfig;)Lcom/lanverix/afinal/FinalDb;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// daoConfig is a concrete Java.Lang.Object subclass, so its Handle is used
				// directly without a cast.
				__args [0] = new JniArgumentValue ((daoConfig == null) ? IntPtr.Zero : daoConfig.Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (daoConfig);
			}
		}

		/// <summary>
		/// Delegate cache for the delete callback. It stays null until the runtime first asks for
		/// the handler.
		/// </summary>
		static Delegate cb_delete_Ljava_lang_Object_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on Delete names this method. The runtime calls it when
		/// registering a managed subclass's override, and the delegate is built once and then
		/// reused.
		/// </summary>
		static Delegate GetDelete_Ljava_lang_Object_Handler ()
		{
			if (cb_delete_Ljava_lang_Object_ == null)
				cb_delete_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Delete_Ljava_lang_Object_);
			return cb_delete_Ljava_lang_Object_;
		}

		/// <summary>
		/// Java entry point for a managed override. Both handles belong to the Java caller, so they
		/// are wrapped with DoNotTransfer. The call goes through the virtual Delete, so the
		/// override runs.
		/// </summary>
		static void n_Delete_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_entity)
		{
			global::Com.Lanverix.Afinal.FinalDb __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object entity = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_entity, JniHandleOwnership.DoNotTransfer);
			__this.Delete (entity);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java delete with the entity's handle. For a managed subclass,
		/// InvokeVirtualVoidMethod makes a non-virtual call, so an override calling base reaches
		/// the Java code.
		/// </summary>
		[global::Android.Runtime.Register ("delete", "(Ljava/lang/Object;)V", "GetDelete_Ljava_lang_Object_Handler")]
		public virtual unsafe void Delete (global::Java.Lang.Object entity)
		{
			const string __id = "delete.(Ljava/lang/Object;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null entity is sent as a zero handle.
				__args [0] = new JniArgumentValue ((entity == null) ? IntPtr.Zero : entity.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// entity is held until the call returns, since only its handle crossed to Java.
				global::System.GC.KeepAlive (entity);
			}
		}

		static Delegate cb_deleteAll_Ljava_lang_Class_;
#pragma warning disable 0169
		static Delegate GetDeleteAll_Ljava_lang_Class_Handler ()
		{
			if (cb_deleteAll_Ljava_lang_Class_ == null)
				cb_deleteAll_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DeleteAll_Ljava_lang_Class_);
			return cb_deleteAll_Ljava_lang_Class_;
		}

		/// <summary>
		/// clazz arrives as a java.lang.Class handle and is wrapped, not adopted.
		/// </summary>
		static void n_DeleteAll_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clazz)
		{
			global::Com.Lanverix.Afinal.FinalDb __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class clazz = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_clazz, JniHandleOwnership.DoNotTransfer);
			__this.DeleteAll (clazz);
		}
#pragma warning restore 0169

		/// <summary>
		/// Takes a Java Class, not a System.Type. A managed type can be turned into one with
		/// Java.Lang.Class.FromType.
		/// </summary>
		[global::Android.Runtime.Register ("deleteAll", "(Ljava/lang/Class;)V", "GetDeleteAll_Ljava_lang_Class_Handler")]
		public virtual unsafe void DeleteAll (global::Java.Lang.Class clazz)
		{
			const string __id = "deleteAll.(Ljava/lang/Class;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((clazz == null) ? IntPtr.Zero : clazz.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (clazz);
			}
		}

		static Delegate cb_deleteById_Ljava_lang_Class_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetDeleteById_Ljava_lang_Class_Ljava_lang_Object_Handler ()
		{
			if (cb_deleteById_Ljava_lang_Class_Ljava_lang_Object_ == null)
				cb_deleteById_Ljava_lang_Class_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_DeleteById_Ljava_lang_Class_Ljava_lang_Object_);
			return cb_deleteById_Ljava_lang_Class_Ljava_lang_Object_;
		}

		/// <summary>
		/// id arrives as a plain java.lang.Object, so a numeric key comes in boxed, for example as
		/// a java.lang.Integer.
		/// </summary>
		static void n_DeleteById_Ljava_lang_Class_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clazz, IntPtr native_id)
		{
			global::Com.Lanverix.Afinal.FinalDb __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class clazz = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_clazz, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object id = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_id, JniHandleOwnership.DoNotTransfer);
			__this.DeleteById (clazz, id);
		}
#pragma warning restore 0169

		/// <summary>
		/// The order is clazz then id, the reverse of FindById(id, clazz). The id must be a
		/// Java.Lang.Object, for example a Java.Lang.Integer holding 5.
		/// </summary>
		[global::Android.Runtime.Register ("deleteById", "(Ljava/lang/Class;Ljava/lang/Object;)V", "GetDeleteById_Ljava_lang_Class_Ljava_lang_Object_Handler")]
		public virtual unsafe void DeleteById (global::Java.Lang.Class clazz, global::Java.Lang.Object id)
		{
			const string __id = "deleteById.(Ljava/lang/Class;Ljava/lang/Object;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((clazz == null) ? IntPtr.Zero : clazz.Handle);
				__args [1] = new JniArgumentValue ((id == null) ? IntPtr.Zero : id.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (clazz);
				global::System.GC.KeepAlive (id);
			}
		}

		static Delegate cb_deleteByWhere_Ljava_lang_Class_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetDeleteByWhere_Ljava_lang_Class_Ljava_lang_String_Handler ()
		{
			if (cb_deleteByWhere_Ljava_lang_Class_Ljava_lang_String_ == null)
				cb_deleteByWhere_Ljava_lang_Class_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_DeleteByWhere_Ljava_lang_Class_Ljava_lang_String_);
			return cb_deleteByWhere_Ljava_lang_Class_Ljava_lang_String_;
		}

		/// <summary>
		/// strWhere is read into a managed string before the virtual DeleteByWhere runs.
		/// </summary>
		static void n_DeleteByWhere_Ljava_lang_Class_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clazz, IntPtr native_strWhere)
		{
			global::Com.Lanverix.Afinal.FinalDb __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class clazz = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_clazz, JniHandleOwnership.DoNotTransfer);
			string strWhere = JNIEnv.GetString (native_strWhere, JniHandleOwnership.DoNotTransfer);
			__this.DeleteByWhere (clazz, strWhere);
		}
#pragma warning restore 0169

		/// <summary>
		/// strWhere crosses to Java as unchanged text. This method builds no SQL and does no
		/// escaping of its own.
		/// </summary>
		[global::Android.Runtime.Register ("deleteByWhere", "(Ljava/lang/Class;Ljava/lang/String;)V", "GetDeleteByWhere_Ljava_lang_Class_Ljava_lang_String_Handler")]
		public virtual unsafe void DeleteByWhere (global::Java.Lang.Class clazz, string strWhere)
		{
			const string __id = "deleteByWhere.(Ljava/lang/Class;Ljava/lang/String;)V";
			// The Java string is created before try, so the finally deletes one that exists. clazz
			// only needs to be kept alive.
			IntPtr native_strWhere = JNIEnv.NewString (strWhere);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((clazz == null) ? IntPtr.Zero : clazz.Handle);
				__args [1] = new JniArgumentValue (native_strWhere);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_strWhere);
				global::System.GC.KeepAlive (clazz);
			}
		}

		static Delegate cb_dropDb;
#pragma warning disable 0169
		static Delegate GetDropDbHandler ()
		{
			if (cb_dropDb == null)
				cb_dropDb = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DropDb);
			return cb_dropDb;
		}

		/// <summary>
		/// Apart from the instance there are no arguments, so the managed override is called
		/// directly after wrapping native__this.
		/// </summary>
		static void n_DropDb (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Afinal.FinalDb __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DropDb ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Java dropDb takes no arguments, so null is passed in place of an argument array.
		/// </summary>
		[global::Android.Runtime.Register ("dropDb", "()V", "GetDropDbHandler")]
		public virtual unsafe void DropDb ()
		{
			const string __id = "dropDb.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_dropTable_Ljava_lang_Class_;
#pragma warning disable 0169
		static Delegate GetDropTable_Ljava_lang_Class_Handler ()
		{
			if (cb_dropTable_Ljava_lang_Class_ == null)
				cb_dropTable_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DropTable_Ljava_lang_Class_);
			return cb_dropTable_Ljava_lang_Class_;
		}

		static void n_DropTable_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clazz)
		{
			global::Com.Lanverix.Afinal.FinalDb __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class clazz = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_clazz, JniHandleOwnership.DoNotTransfer);
			__this.DropTable (clazz);
		}
#pragma warning restore 0169

		/// <summary>
		/// Takes the same Java Class argument as DeleteAll and hands its handle to Java dropTable.
		/// </summary>
		[global::Android.Runtime.Register ("dropTable", "(Ljava/lang/Class;)V", "GetDropTable_Ljava_lang_Class_Handler")]
		public virtual unsafe void DropTable (global::Java.Lang.Class clazz)
		{
			const string __id = "dropTable.(Ljava/lang/Class;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((clazz == null) ? IntPtr.Zero : clazz.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (clazz);
			}
		}

		static Delegate cb_findAll_Ljava_lang_Class_;
#pragma warning disable 0169
		static Delegate GetFindAll_Ljava_lang_Class_Handler ()
		{
			if (cb_findAll_Ljava_lang_Class_ == null)
				cb_findAll_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_FindAll_Ljava_lang_Class_);
			return cb_findAll_Ljava_lang_Class_;
		}

		/// <summary>
		/// Java calls this for a managed findAll override. JavaList.ToLocalJniHandle turns the
		/// IList the override returns into a Java list handle for the caller.
		/// </summary>
		static IntPtr n_FindAll_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clazz)
		{
			global::Com.Lanverix.Afinal.FinalDb __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class clazz = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_clazz, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JavaList.ToLocalJniHandle (__this.FindAll (clazz));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java method is generic in T, as JavaTypeParameters records, but this wrapper returns
		/// a non-generic IList. Each element is a Java.Lang.Object that the caller casts or
		/// converts to its entity type.
		/// </summary>
		[global::Android.Runtime.Register ("findAll", "(Ljava/lang/Class;)Ljava/util/List;", "GetFindAll_Ljava_lang_Class_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public virtual unsafe global::System.Collections.IList FindAll (global::Java.Lang.Class clazz)
		{
			const string __id = "findAll.(Ljava/lang/Class;)Ljava/util/List;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((clazz == null) ? IntPtr.Zero : clazz.Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// JavaList.FromJniHandle takes ownership of the returned list reference through
				// TransferLocalRef.
				return global::Android.Runtime.JavaList.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (clazz);
			}
		}

		static Delegate cb_findAll_Ljava_lang_Class_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetFindAll_Ljava_lang_Class_Ljava_lang_String_Handler ()
		{
			if (cb_findAll_Ljava_lang_Class_Ljava_lang_String_ == null)
				cb_findAll_Ljava_lang_Class_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_FindAll_Ljava_lang_Class_Ljava_lang_String_);
			return cb_findAll_Ljava_lang_Class_Ljava_lang_String_;
		}

		static IntPtr n_FindAll_Ljava_lang_Class_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clazz, IntPtr native_orderBy)
		{
			global::Com.Lanverix.Afinal.FinalDb __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class clazz = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_clazz, JniHandleOwnership.DoNotTransfer);
			string orderBy = JNIEnv.GetString (native_orderBy, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JavaList.ToLocalJniHandle (__this.FindAll (clazz, orderBy));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same as FindAll(clazz), with an orderBy string added as the second Java argument. The
		/// text goes across unchanged.
		/// </summary>
		[global::Android.Runtime.Register ("findAll", "(Ljava/lang/Class;Ljava/lang/String;)Ljava/util/List;", "GetFindAll_Ljava_lang_Class_Ljava_lang_String_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public virtual unsafe global::System.Collections.IList FindAll (global::Java.Lang.Class clazz, string orderBy)
		{
			const string __id = "findAll.(Ljava/lang/Class;Ljava/lang/String;)Ljava/util/List;";
			IntPtr native_orderBy = JNIEnv.NewString (orderBy);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((clazz == null) ? IntPtr.Zero : clazz.Handle);
				__args [1] = new JniArgumentValue (native_orderBy);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.JavaList.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// orderBy's local reference is released in finally, while clazz only needs to stay
				// reachable.
				JNIEnv.DeleteLocalRef (native_orderBy);
				global::System.GC.KeepAlive (clazz);
			}
		}

		static Delegate cb_findAllByWhere_Ljava_lang_Class_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetFindAllByWhere_Ljava_lang_Class_Ljava_lang_String_Handler ()
		{
			if (cb_findAllByWhere_Ljava_lang_Class_Ljava_lang_String_ == null)
				cb_findAllByWhere_Ljava_lang_Class_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_FindAllByWhere_Ljava_lang_Class_Ljava_lang_String_);
			return cb_findAllByWhere_Ljava_lang_Class_Ljava_lang_String_;
		}

		static IntPtr n_FindAllByWhere_Ljava_lang_Class_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clazz, IntPtr native_strWhere)
		{
			global::Com.Lanverix.Afinal.FinalDb __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class clazz = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_clazz, JniHandleOwnership.DoNotTransfer);
			string strWhere = JNIEnv.GetString (native_strWhere, JniHandleOwnership.DoNotTransfer);
			// The override's non-generic IList goes back to Java as a new local list handle.
			IntPtr __ret = JavaList.ToLocalJniHandle (__this.FindAllByWhere (clazz, strWhere));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Filters by strWhere, which travels as an unchanged Java string. As with FindAll, the
		/// result is a non-generic IList of Java objects.
		/// </summary>
		[global::Android.Runtime.Register ("findAllByWhere", "(Ljava/lang/Class;Ljava/lang/String;)Ljava/util/List;", "GetFindAllByWhere_Ljava_lang_Class_Ljava_lang_String_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public virtual unsafe global::System.Collections.IList FindAllByWhere (global::Java.Lang.Class clazz, string strWhere)
		{
			const string __id = "findAllByWhere.(Ljava/lang/Class;Ljava/lang/String;)Ljava/util/List;";
			IntPtr native_strWhere = JNIEnv.NewString (strWhere);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((clazz == null) ? IntPtr.Zero : clazz.Handle);
				__args [1] = new JniArgumentValue (native_strWhere);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.JavaList.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_strWhere);
				global::System.GC.KeepAlive (clazz);
			}
		}

		static Delegate cb_findAllByWhere_Ljava_lang_Class_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetFindAllByWhere_Ljava_lang_Class_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_findAllByWhere_Ljava_lang_Class_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_findAllByWhere_Ljava_lang_Class_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_FindAllByWhere_Ljava_lang_Class_Ljava_lang_String_Ljava_lang_String_);
			return cb_findAllByWhere_Ljava_lang_Class_Ljava_lang_String_Ljava_lang_String_;
		}

		static IntPtr n_FindAllByWhere_Ljava_lang_Class_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clazz, IntPtr native_strWhere, IntPtr native_orderBy)
		{
			global::Com.Lanverix.Afinal.FinalDb __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class clazz = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_clazz, JniHandleOwnership.DoNotTransfer);
			string strWhere = JNIEnv.GetString (native_strWhere, JniHandleOwnership.DoNotTransfer);
			string orderBy = JNIEnv.GetString (native_orderBy, JniHandleOwnership.DoNotTransfer);
			// Both strings are read from Java before the managed FindAllByWhere runs, and they are
			// passed in the same order Java sent them.
			IntPtr __ret = JavaList.ToLocalJniHandle (__this.FindAllByWhere (clazz, strWhere, orderBy));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Combines the strWhere filter with orderBy. It sends three JNI arguments in the order
		/// Class, String, String.
		/// </summary>
		[global::Android.Runtime.Register ("findAllByWhere", "(Ljava/lang/Class;Ljava/lang/String;Ljava/lang/String;)Ljava/util/List;", "GetFindAllByWhere_Ljava_lang_Class_Ljava_lang_String_Ljava_lang_String_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public virtual unsafe global::System.Collections.IList FindAllByWhere (global::Java.Lang.Class clazz, string strWhere, string orderBy)
		{
			const string __id = "findAllByWhere.(Ljava/lang/Class;Ljava/lang/String;Ljava/lang/String;)Ljava/util/List;";
			IntPtr native_strWhere = JNIEnv.NewString (strWhere);
			IntPtr native_orderBy = JNIEnv.NewString (orderBy);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((clazz == null) ? IntPtr.Zero : clazz.Handle);
				__args [1] = new JniArgumentValue (native_strWhere);
				__args [2] = new JniArgumentValue (native_orderBy);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.JavaList.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both string references are deleted in finally, whether the call returned or
				// threw.
				JNIEnv.DeleteLocalRef (native_strWhere);
				JNIEnv.DeleteLocalRef (native_orderBy);
				global::System.GC.KeepAlive (clazz);
			}
		}

		static Delegate cb_findById_Ljava_lang_Object_Ljava_lang_Class_;
#pragma warning disable 0169
		static Delegate GetFindById_Ljava_lang_Object_Ljava_lang_Class_Handler ()
		{
			if (cb_findById_Ljava_lang_Object_Ljava_lang_Class_ == null)
				cb_findById_Ljava_lang_Object_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_FindById_Ljava_lang_Object_Ljava_lang_Class_);
			return cb_findById_Ljava_lang_Object_Ljava_lang_Class_;
		}

		static IntPtr n_FindById_Ljava_lang_Object_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id, IntPtr native_clazz)
		{
			global::Com.Lanverix.Afinal.FinalDb __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object id = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_id, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class clazz = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_clazz, JniHandleOwnership.DoNotTransfer);
			// Java passes id first and clazz second, and the override is called in that same
			// order.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.FindById (id, clazz));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Takes id before clazz, unlike DeleteById. The single result is a Java.Lang.Object that
		/// the caller converts to the entity type, for example with JavaCast.
		/// </summary>
		[global::Android.Runtime.Register ("findById", "(Ljava/lang/Object;Ljava/lang/Class;)Ljava/lang/Object;", "GetFindById_Ljava_lang_Object_Ljava_lang_Class_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public virtual unsafe global::Java.Lang.Object FindById (global::Java.Lang.Object id, global::Java.Lang.Class clazz)
		{
			const string __id = "findById.(Ljava/lang/Object;Ljava/lang/Class;)Ljava/lang/Object;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((id == null) ? IntPtr.Zero : id.Handle);
				__args [1] = new JniArgumentValue ((clazz == null) ? IntPtr.Zero : clazz.Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef adopts the returned reference, and an existing managed peer for
				// the same Java object is returned as is.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (id);
				global::System.GC.KeepAlive (clazz);
			}
		}

		static Delegate cb_findDbModelBySQL_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetFindDbModelBySQL_Ljava_lang_String_Handler ()
		{
			if (cb_findDbModelBySQL_Ljava_lang_String_ == null)
				cb_findDbModelBySQL_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_FindDbModelBySQL_Ljava_lang_String_);
			return cb_findDbModelBySQL_Ljava_lang_String_;
		}

		static IntPtr n_FindDbModelBySQL_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_strSQL)
		{
			global::Com.Lanverix.Afinal.FinalDb __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string strSQL = JNIEnv.GetString (native_strSQL, JniHandleOwnership.DoNotTransfer);
			// The DbModel from the override is given back to Java as a fresh local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.FindDbModelBySQL (strSQL));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Runs strSQL through Java findDbModelBySQL and wraps the single DbModel it returns. The
		/// SQL text goes across unchanged, and no parameters or escaping are added here.
		/// </summary>
		[global::Android.Runtime.Register ("findDbModelBySQL", "(Ljava/lang/String;)Lcom/lanverix/afinal/db/sqlite/DbModel;", "GetFindDbModelBySQL_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Lanverix.Afinal.DB.Sqlite.DbModel FindDbModelBySQL (string strSQL)
		{
			const string __id = "findDbModelBySQL.(Ljava/lang/String;)Lcom/lanverix/afinal/db/sqlite/DbModel;";
			IntPtr native_strSQL = JNIEnv.NewString (strSQL);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_strSQL);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.DB.Sqlite.DbModel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the SQL string reference needs freeing; there are no object arguments to
				// keep alive.
				JNIEnv.DeleteLocalRef (native_strSQL);
			}
		}

		static Delegate cb_findDbModelListBySQL_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetFindDbModelListBySQL_Ljava_lang_String_Handler ()
		{
			if (cb_findDbModelListBySQL_Ljava_lang_String_ == null)
				cb_findDbModelListBySQL_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_FindDbModelListBySQL_Ljava_lang_String_);
			return cb_findDbModelListBySQL_Ljava_lang_String_;
		}

		static IntPtr n_FindDbModelListBySQL_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_strSQL)
		{
			global::Com.Lanverix.Afinal.FinalDb __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string strSQL = JNIEnv.GetString (native_strSQL, JniHandleOwnership.DoNotTransfer);
			// JavaList<DbModel>.ToLocalJniHandle turns the override's typed list into a Java list
			// for the caller.
			IntPtr __ret = JavaList<global::Com.Lanverix.Afinal.DB.Sqlite.DbModel>.ToLocalJniHandle (__this.FindDbModelListBySQL (strSQL));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Unlike FindAll, the element type is fixed, so the result is a typed IList&lt;DbModel&gt;
		/// built by JavaList&lt;DbModel&gt;.FromJniHandle.
		/// </summary>
		[global::Android.Runtime.Register ("findDbModelListBySQL", "(Ljava/lang/String;)Ljava/util/List;", "GetFindDbModelListBySQL_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Lanverix.Afinal.DB.Sqlite.DbModel> FindDbModelListBySQL (string strSQL)
		{
			const string __id = "findDbModelListBySQL.(Ljava/lang/String;)Ljava/util/List;";
			IntPtr native_strSQL = JNIEnv.NewString (strSQL);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_strSQL);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.JavaList<global::Com.Lanverix.Afinal.DB.Sqlite.DbModel>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_strSQL);
			}
		}

		static Delegate cb_findWithManyToOneById_Ljava_lang_Object_Ljava_lang_Class_;
#pragma warning disable 0169
		static Delegate GetFindWithManyToOneById_Ljava_lang_Object_Ljava_lang_Class_Handler ()
		{
			if (cb_findWithManyToOneById_Ljava_lang_Object_Ljava_lang_Class_ == null)
				cb_findWithManyToOneById_Ljava_lang_Object_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_FindWithManyToOneById_Ljava_lang_Object_Ljava_lang_Class_);
			return cb_findWithManyToOneById_Ljava_lang_Object_Ljava_lang_Class_;
		}

		static IntPtr n_FindWithManyToOneById_Ljava_lang_Object_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id, IntPtr native_clazz)
		{
			global::Com.Lanverix.Afinal.FinalDb __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object id = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_id, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class clazz = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_clazz, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.FindWithManyToOneById (id, clazz));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Two-argument form: id then clazz, with no list of related classes.
		/// </summary>
		[global::Android.Runtime.Register ("findWithManyToOneById", "(Ljava/lang/Object;Ljava/lang/Class;)Ljava/lang/Object;", "GetFindWithManyToOneById_Ljava_lang_Object_Ljava_lang_Class_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public virtual unsafe global::Java.Lang.Object FindWithManyToOneById (global::Java.Lang.Object id, global::Java.Lang.Class clazz)
		{
			const string __id = "findWithManyToOneById.(Ljava/lang/Object;Ljava/lang/Class;)Ljava/lang/Object;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((id == null) ? IntPtr.Zero : id.Handle);
				__args [1] = new JniArgumentValue ((clazz == null) ? IntPtr.Zero : clazz.Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (id);
				global::System.GC.KeepAlive (clazz);
			}
		}

		static Delegate cb_findWithManyToOneById_Ljava_lang_Object_Ljava_lang_Class_arrayLjava_lang_Class_;
#pragma warning disable 0169
		static Delegate GetFindWithManyToOneById_Ljava_lang_Object_Ljava_lang_Class_arrayLjava_lang_Class_Handler ()
		{
			if (cb_findWithManyToOneById_Ljava_lang_Object_Ljava_lang_Class_arrayLjava_lang_Class_ == null)
				cb_findWithManyToOneById_Ljava_lang_Object_Ljava_lang_Class_arrayLjava_lang_Class_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_FindWithManyToOneById_Ljava_lang_Object_Ljava_lang_Class_arrayLjava_lang_Class_);
			return cb_findWithManyToOneById_Ljava_lang_Object_Ljava_lang_Class_arrayLjava_lang_Class_;
		}

		/// <summary>
		/// Java passes findClass as a java.lang.Class array. It is turned into a managed array and
		/// handed to the override, and any element changes the override makes are copied back into
		/// the Java array.
		/// </summary>
		static IntPtr n_FindWithManyToOneById_Ljava_lang_Object_Ljava_lang_Class_arrayLjava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id, IntPtr native_clazz, IntPtr native_findClass)
		{
			global::Com.Lanverix.Afinal.FinalDb __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object id = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_id, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class clazz = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_clazz, JniHandleOwnership.DoNotTransfer);
			// GetArray builds a managed Class[] from the Java array without taking over the array
			// reference.
			global::Java.Lang.Class[] findClass = (global::Java.Lang.Class[]) JNIEnv.GetArray (native_findClass, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Class));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.FindWithManyToOneById (id, clazz, findClass));
			// The copy-back is skipped when Java passed no array and findClass is null.
			if (findClass != null)
				JNIEnv.CopyArray (findClass, native_findClass);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// params lets callers list related classes inline. With none listed, findClass is an empty
		/// C# array, so Java receives an empty Class[] rather than null.
		/// </summary>
		[global::Android.Runtime.Register ("findWithManyToOneById", "(Ljava/lang/Object;Ljava/lang/Class;[Ljava/lang/Class;)Ljava/lang/Object;", "GetFindWithManyToOneById_Ljava_lang_Object_Ljava_lang_Class_arrayLjava_lang_Class_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public virtual unsafe global::Java.Lang.Object FindWithManyToOneById (global::Java.Lang.Object id, global::Java.Lang.Class clazz, params global::Java.Lang.Class[] findClass)
		{
			const string __id = "findWithManyToOneById.(Ljava/lang/Object;Ljava/lang/Class;[Ljava/lang/Class;)Ljava/lang/Object;";
			// NewArray creates a Java array holding the handles of findClass's elements. It is a
			// local reference deleted in finally.
			IntPtr native_findClass = JNIEnv.NewArray (findClass);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((id == null) ? IntPtr.Zero : id.Handle);
				__args [1] = new JniArgumentValue ((clazz == null) ? IntPtr.Zero : clazz.Handle);
				__args [2] = new JniArgumentValue (native_findClass);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// After the call, changes Java made to the array elements are copied back into
				// findClass, and then the array reference is freed. Both steps are skipped for a
				// null findClass.
				if (findClass != null) {
					JNIEnv.CopyArray (native_findClass, findClass);
					JNIEnv.DeleteLocalRef (native_findClass);
				}
				global::System.GC.KeepAlive (id);
				global::System.GC.KeepAlive (clazz);
				global::System.GC.KeepAlive (findClass);
			}
		}

		static Delegate cb_findWithOneToManyById_Ljava_lang_Object_Ljava_lang_Class_;
#pragma warning disable 0169
		static Delegate GetFindWithOneToManyById_Ljava_lang_Object_Ljava_lang_Class_Handler ()
		{
			if (cb_findWithOneToManyById_Ljava_lang_Object_Ljava_lang_Class_ == null)
				cb_findWithOneToManyById_Ljava_lang_Object_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_FindWithOneToManyById_Ljava_lang_Object_Ljava_lang_Class_);
			return cb_findWithOneToManyById_Ljava_lang_Object_Ljava_lang_Class_;
		}

		static IntPtr n_FindWithOneToManyById_Ljava_lang_Object_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id, IntPtr native_clazz)
		{
			global::Com.Lanverix.Afinal.FinalDb __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object id = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_id, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class clazz = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_clazz, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.FindWithOneToManyById (id, clazz));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Mirrors FindWithManyToOneById(id, clazz) but calls Java findWithOneToManyById. The
		/// arguments are id then clazz.
		/// </summary>
		[global::Android.Runtime.Register ("findWithOneToManyById", "(Ljava/lang/Object;Ljava/lang/Class;)Ljava/lang/Object;", "GetFindWithOneToManyById_Ljava_lang_Object_Ljava_lang_Class_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public virtual unsafe global::Java.Lang.Object FindWithOneToManyById (global::Java.Lang.Object id, global::Java.Lang.Class clazz)
		{
			const string __id = "findWithOneToManyById.(Ljava/lang/Object;Ljava/lang/Class;)Ljava/lang/Object;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((id == null) ? IntPtr.Zero : id.Handle);
				__args [1] = new JniArgumentValue ((clazz == null) ? IntPtr.Zero : clazz.Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (id);
				global::System.GC.KeepAlive (clazz);
			}
		}

		static Delegate cb_findWithOneToManyById_Ljava_lang_Object_Ljava_lang_Class_arrayLjava_lang_Class_;
#pragma warning disable 0169
		static Delegate GetFindWithOneToManyById_Ljava_lang_Object_Ljava_lang_Class_arrayLjava_lang_Class_Handler ()
		{
			if (cb_findWithOneToManyById_Ljava_lang_Object_Ljava_lang_Class_arrayLjava_lang_Class_ == null)
				cb_findWithOneToManyById_Ljava_lang_Object_Ljava_lang_Class_arrayLjava_lang_Class_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_FindWithOneToManyById_Ljava_lang_Object_Ljava_lang_Class_arrayLjava_lang_Class_);
			return cb_findWithOneToManyById_Ljava_lang_Object_Ljava_lang_Class_arrayLjava_lang_Class_;
		}

		static IntPtr n_FindWithOneToManyById_Ljava_lang_Object_Ljava_lang_Class_arrayLjava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id, IntPtr native_clazz, IntPtr native_findClass)
		{
			global::Com.Lanverix.Afinal.FinalDb __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object id = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_id, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class clazz = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_clazz, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class[] findClass = (global::Java.Lang.Class[]) JNIEnv.GetArray (native_findClass, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Class));
			// Same array handling as the many-to-one callback: wrap, call the override, then copy
			// element changes back into the Java array.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.FindWithOneToManyById (id, clazz, findClass));
			if (findClass != null)
				JNIEnv.CopyArray (findClass, native_findClass);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Like the many-to-one overload, findClass crosses as a new Java array and is copied back
		/// afterwards. Passing two classes, for instance, gives the Java side a Class[] of length
		/// 2.
		/// </summary>
		[global::Android.Runtime.Register ("findWithOneToManyById", "(Ljava/lang/Object;Ljava/lang/Class;[Ljava/lang/Class;)Ljava/lang/Object;", "GetFindWithOneToManyById_Ljava_lang_Object_Ljava_lang_Class_arrayLjava_lang_Class_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public virtual unsafe global::Java.Lang.Object FindWithOneToManyById (global::Java.Lang.Object id, global::Java.Lang.Class clazz, params global::Java.Lang.Class[] findClass)
		{
			const string __id = "findWithOneToManyById.(Ljava/lang/Object;Ljava/lang/Class;[Ljava/lang/Class;)Ljava/lang/Object;";
			IntPtr native_findClass = JNIEnv.NewArray (findClass);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((id == null) ? IntPtr.Zero : id.Handle);
				__args [1] = new JniArgumentValue ((clazz == null) ? IntPtr.Zero : clazz.Handle);
				__args [2] = new JniArgumentValue (native_findClass);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (findClass != null) {
					JNIEnv.CopyArray (native_findClass, findClass);
					JNIEnv.DeleteLocalRef (native_findClass);
				}
				global::System.GC.KeepAlive (id);
				global::System.GC.KeepAlive (clazz);
				global::System.GC.KeepAlive (findClass);
			}
		}

		static Delegate cb_loadManyToOne_Lcom_lanverix_afinal_db_sqlite_DbModel_Ljava_lang_Object_Ljava_lang_Class_arrayLjava_lang_Class_;
#pragma warning disable 0169
		static Delegate GetLoadManyToOne_Lcom_lanverix_afinal_db_sqlite_DbModel_Ljava_lang_Object_Ljava_lang_Class_arrayLjava_lang_Class_Handler ()
		{
			if (cb_loadManyToOne_Lcom_lanverix_afinal_db_sqlite_DbModel_Ljava_lang_Object_Ljava_lang_Class_arrayLjava_lang_Class_ == null)
				cb_loadManyToOne_Lcom_lanverix_afinal_db_sqlite_DbModel_Ljava_lang_Object_Ljava_lang_Class_arrayLjava_lang_Class_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_L) n_LoadManyToOne_Lcom_lanverix_afinal_db_sqlite_DbModel_Ljava_lang_Object_Ljava_lang_Class_arrayLjava_lang_Class_);
			return cb_loadManyToOne_Lcom_lanverix_afinal_db_sqlite_DbModel_Ljava_lang_Object_Ljava_lang_Class_arrayLjava_lang_Class_;
		}

		static IntPtr n_LoadManyToOne_Lcom_lanverix_afinal_db_sqlite_DbModel_Ljava_lang_Object_Ljava_lang_Class_arrayLjava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dbModel, IntPtr native_entity, IntPtr native_clazz, IntPtr native_findClass)
		{
			global::Com.Lanverix.Afinal.FinalDb __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Lanverix.Afinal.DB.Sqlite.DbModel dbModel = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.DB.Sqlite.DbModel> (native_dbModel, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object entity = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_entity, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class clazz = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_clazz, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class[] findClass = (global::Java.Lang.Class[]) JNIEnv.GetArray (native_findClass, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Class));
			// Four Java arguments are wrapped and passed to the override in the order Java sent
			// them: a DbModel, the entity, a Class and a Class array.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.LoadManyToOne (dbModel, entity, clazz, findClass));
			if (findClass != null)
				JNIEnv.CopyArray (findClass, native_findClass);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes a DbModel, an entity object, a Class and the related classes to Java
		/// loadManyToOne, and wraps the object it returns. With findClass left empty, Java receives
		/// an empty Class[].
		/// </summary>
		[global::Android.Runtime.Register ("loadManyToOne", "(Lcom/lanverix/afinal/db/sqlite/DbModel;Ljava/lang/Object;Ljava/lang/Class;[Ljava/lang/Class;)Ljava/lang/Object;", "GetLoadManyToOne_Lcom_lanverix_afinal_db_sqlite_DbModel_Ljava_lang_Object_Ljava_lang_Class_arrayLjava_lang_Class_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public virtual unsafe global::Java.Lang.Object LoadManyToOne (global::Com.Lanverix.Afinal.DB.Sqlite.DbModel dbModel, global::Java.Lang.Object entity, global::Java.Lang.Class clazz, params global::Java.Lang.Class[] findClass)
		{
			const string __id = "loadManyToOne.(Lcom/lanverix/afinal/db/sqlite/DbModel;Ljava/lang/Object;Ljava/lang/Class;[Ljava/lang/Class;)Ljava/lang/Object;";
			// Unlike the other object arguments, entity is sent as a new local reference from
			// ToLocalJniHandle rather than as its Handle. That reference is owned here and must be
			// deleted in finally.
			IntPtr native_entity = JNIEnv.ToLocalJniHandle (entity);
			IntPtr native_findClass = JNIEnv.NewArray (findClass);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((dbModel == null) ? IntPtr.Zero : dbModel.Handle);
				__args [1] = new JniArgumentValue (native_entity);
				__args [2] = new JniArgumentValue ((clazz == null) ? IntPtr.Zero : clazz.Handle);
				__args [3] = new JniArgumentValue (native_findClass);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the entity reference made before the call. The entity itself is still kept
				// alive below until the call is over.
				JNIEnv.DeleteLocalRef (native_entity);
				if (findClass != null) {
					JNIEnv.CopyArray (native_findClass, findClass);
					JNIEnv.DeleteLocalRef (native_findClass);
				}
				global::System.GC.KeepAlive (dbModel);
				global::System.GC.KeepAlive (entity);
				global::System.GC.KeepAlive (clazz);
				global::System.GC.KeepAlive (findClass);
			}
		}

		static Delegate cb_loadOneToMany_Ljava_lang_Object_Ljava_lang_Class_arrayLjava_lang_Class_;
#pragma warning disable 0169
		static Delegate GetLoadOneToMany_Ljava_lang_Object_Ljava_lang_Class_arrayLjava_lang_Class_Handler ()
		{
			if (cb_loadOneToMany_Ljava_lang_Object_Ljava_lang_Class_arrayLjava_lang_Class_ == null)
				cb_loadOneToMany_Ljava_lang_Object_Ljava_lang_Class_arrayLjava_lang_Class_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_LoadOneToMany_Ljava_lang_Object_Ljava_lang_Class_arrayLjava_lang_Class_);
			return cb_loadOneToMany_Ljava_lang_Object_Ljava_lang_Class_arrayLjava_lang_Class_;
		}

		static IntPtr n_LoadOneToMany_Ljava_lang_Object_Ljava_lang_Class_arrayLjava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_entity, IntPtr native_clazz, IntPtr native_findClass)
		{
			global::Com.Lanverix.Afinal.FinalDb __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object entity = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_entity, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class clazz = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_clazz, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class[] findClass = (global::Java.Lang.Class[]) JNIEnv.GetArray (native_findClass, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Class));
			// Java's three arguments go to the managed LoadOneToMany in the same order: entity,
			// clazz, findClass.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.LoadOneToMany (entity, clazz, findClass));
			if (findClass != null)
				JNIEnv.CopyArray (findClass, native_findClass);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same argument handling as LoadManyToOne, without the DbModel. entity goes as a fresh
		/// local reference, clazz by handle, and findClass as a Java array copied back afterwards.
		/// </summary>
		[global::Android.Runtime.Register ("loadOneToMany", "(Ljava/lang/Object;Ljava/lang/Class;[Ljava/lang/Class;)Ljava/lang/Object;", "GetLoadOneToMany_Ljava_lang_Object_Ljava_lang_Class_arrayLjava_lang_Class_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public virtual unsafe global::Java.Lang.Object LoadOneToMany (global::Java.Lang.Object entity, global::Java.Lang.Class clazz, params global::Java.Lang.Class[] findClass)
		{
			const string __id = "loadOneToMany.(Ljava/lang/Object;Ljava/lang/Class;[Ljava/lang/Class;)Ljava/lang/Object;";
			// The local references made here, for entity and for the array, are both deleted in
			// finally.
			IntPtr native_entity = JNIEnv.ToLocalJniHandle (entity);
			IntPtr native_findClass = JNIEnv.NewArray (findClass);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_entity);
				__args [1] = new JniArgumentValue ((clazz == null) ? IntPtr.Zero : clazz.Handle);
				__args [2] = new JniArgumentValue (native_findClass);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_entity);
				if (findClass != null) {
					JNIEnv.CopyArray (native_findClass, findClass);
					JNIEnv.DeleteLocalRef (native_findClass);
				}
				global::System.GC.KeepAlive (entity);
				global::System.GC.KeepAlive (clazz);
				global::System.GC.KeepAlive (findClass);
			}
		}

		static Delegate cb_save_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetSave_Ljava_lang_Object_Handler ()
		{
			if (cb_save_Ljava_lang_Object_ == null)
				cb_save_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Save_Ljava_lang_Object_);
			return cb_save_Ljava_lang_Object_;
		}

		static void n_Save_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_entity)
		{
			global::Com.Lanverix.Afinal.FinalDb __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object entity = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_entity, JniHandleOwnership.DoNotTransfer);
			// The override receives the entity as a Java.Lang.Object wrapper over the caller's
			// handle.
			__this.Save (entity);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards to Java save with the entity's handle. Nothing is returned, so the only sign of
		/// failure is an exception raised from the Java call.
		/// </summary>
		[global::Android.Runtime.Register ("save", "(Ljava/lang/Object;)V", "GetSave_Ljava_lang_Object_Handler")]
		public virtual unsafe void Save (global::Java.Lang.Object entity)
		{
			const string __id = "save.(Ljava/lang/Object;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((entity == null) ? IntPtr.Zero : entity.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (entity);
			}
		}

		static Delegate cb_saveBindId_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetSaveBindId_Ljava_lang_Object_Handler ()
		{
			if (cb_saveBindId_Ljava_lang_Object_ == null)
				cb_saveBindId_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_SaveBindId_Ljava_lang_Object_);
			return cb_saveBindId_Ljava_lang_Object_;
		}

		static bool n_SaveBindId_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_entity)
		{
			global::Com.Lanverix.Afinal.FinalDb __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object entity = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_entity, JniHandleOwnership.DoNotTransfer);
			// The override's bool result is returned to Java as its boolean.
			bool __ret = __this.SaveBindId (entity);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Like Save, but Java saveBindId returns a boolean. It is read with
		/// InvokeVirtualBooleanMethod and returned unchanged.
		/// </summary>
		[global::Android.Runtime.Register ("saveBindId", "(Ljava/lang/Object;)Z", "GetSaveBindId_Ljava_lang_Object_Handler")]
		public virtual unsafe bool SaveBindId (global::Java.Lang.Object entity)
		{
			const string __id = "saveBindId.(Ljava/lang/Object;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((entity == null) ? IntPtr.Zero : entity.Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (entity);
			}
		}

		static Delegate cb_update_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetUpdate_Ljava_lang_Object_Handler ()
		{
			if (cb_update_Ljava_lang_Object_ == null)
				cb_update_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Update_Ljava_lang_Object_);
			return cb_update_Ljava_lang_Object_;
		}

		static void n_Update_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_entity)
		{
			global::Com.Lanverix.Afinal.FinalDb __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object entity = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_entity, JniHandleOwnership.DoNotTransfer);
			__this.Update (entity);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("update", "(Ljava/lang/Object;)V", "GetUpdate_Ljava_lang_Object_Handler")]
		public virtual unsafe void Update (global::Java.Lang.Object entity)
		{
			const string __id = "update.(Ljava/lang/Object;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((entity == null) ? IntPtr.Zero : entity.Handle);
				// One-argument update: only the entity's handle is sent.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (entity);
			}
		}

		static Delegate cb_update_Ljava_lang_Object_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetUpdate_Ljava_lang_Object_Ljava_lang_String_Handler ()
		{
			if (cb_update_Ljava_lang_Object_Ljava_lang_String_ == null)
				cb_update_Ljava_lang_Object_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Update_Ljava_lang_Object_Ljava_lang_String_);
			return cb_update_Ljava_lang_Object_Ljava_lang_String_;
		}

		static void n_Update_Ljava_lang_Object_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_entity, IntPtr native_strWhere)
		{
			global::Com.Lanverix.Afinal.FinalDb __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.FinalDb> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object entity = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_entity, JniHandleOwnership.DoNotTransfer);
			// Java passes the entity and the strWhere text, and the string is read into managed
			// form first.
			string strWhere = JNIEnv.GetString (native_strWhere, JniHandleOwnership.DoNotTransfer);
			__this.Update (entity, strWhere);
		}
#pragma warning restore 0169

		/// <summary>
		/// Two-argument update: the entity handle plus strWhere as unchanged Java text. The
		/// signature (Object, String) picks this overload over update(Object).
		/// </summary>
		[global::Android.Runtime.Register ("update", "(Ljava/lang/Object;Ljava/lang/String;)V", "GetUpdate_Ljava_lang_Object_Ljava_lang_String_Handler")]
		public virtual unsafe void Update (global::Java.Lang.Object entity, string strWhere)
		{
			const string __id = "update.(Ljava/lang/Object;Ljava/lang/String;)V";
			IntPtr native_strWhere = JNIEnv.NewString (strWhere);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((entity == null) ? IntPtr.Zero : entity.Handle);
				__args [1] = new JniArgumentValue (native_strWhere);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The string reference is freed, and the entity kept alive, until here, after the
				// call returns.
				JNIEnv.DeleteLocalRef (native_strWhere);
				global::System.GC.KeepAlive (entity);
			}
		}

		/// <summary>
		/// Binds this class to com/lanverix/afinal/FinalDb. Every __id above is looked up against
		/// it and the method IDs are cached, so the string must match the Java class name exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lanverix/afinal/FinalDb", typeof (FinalDb));
	}
}
