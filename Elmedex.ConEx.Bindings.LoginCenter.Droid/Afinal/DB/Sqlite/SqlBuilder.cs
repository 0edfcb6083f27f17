/*
 * Builds SQL for mapped entity classes by forwarding each static call to the matching static
 * method of the Java SqlBuilder and wrapping its result. Every method follows one path. It turns
 * the managed arguments into JNI values, with a null class or object becoming a null Java
 * reference. It invokes the method through the static member cache and converts the result into a
 * managed string, a SqlInfo wrapper or a typed KeyValue list. Calls are independent and need no
 * order, and the only state is that per-type cache. Some overloads return finished SQL text and
 * others a SqlInfo, so callers pick the method by the result form they need.
 */
namespace Com.Lanverix.Afinal.DB.Sqlite
{
	[global::Android.Runtime.Register ("com/lanverix/afinal/db/sqlite/SqlBuilder", DoNotGenerateAcw=true)]
	public class SqlBuilder : global::Java.Lang.Object
	{
		/// <summary>
		/// JNI member cache for the Java class. Each static method ID below is resolved here on its
		/// first call and reused after that.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/lanverix/afinal/db/sqlite/SqlBuilder", typeof (global::Com.Lanverix.Afinal.DB.Sqlite.SqlBuilder));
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
		/// <summary>
		/// These threshold members give Java.Lang.Object the bound Java class and managed type,
		/// which it compares with the runtime type to detect a managed subclass.
		/// </summary>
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
		/// <summary>
		/// Lets the runtime wrap a Java SqlBuilder that already exists; transfer says whether this
		/// wrapper owns the given reference.
		/// </summary>
		protected SqlBuilder (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe SqlBuilder () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists for this instance, so no
			// second one is created.
			if (Handle != global::System.IntPtr.Zero)
				return;
			// Creates the Java object with its no-argument constructor. The handle is attached
			// before the finish step so the object is bound to this wrapper when construction
			// completes.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Delete SQL for one row of clazz chosen by idValue, returned as a SqlInfo wrapper that
		/// owns the returned reference, or null when Java returns null. A boxed id such as new
		/// Java.Lang.Integer(5) selects this overload. A C# string as the second argument selects
		/// the overload below, which treats it as a where clause and returns plain text.
		/// </summary>
		[global::Android.Runtime.Register ("buildDeleteSql", "(Ljava/lang/Class;Ljava/lang/Object;)Lcom/lanverix/afinal/db/sqlite/SqlInfo;", "")]
		public static unsafe global::Com.Lanverix.Afinal.DB.Sqlite.SqlInfo? BuildDeleteSql (global::Java.Lang.Class? clazz, global::Java.Lang.Object? idValue)
		{
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (((object) clazz) == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) clazz).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (((object) idValue) == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) idValue).Handle);
				const string __id = "buildDeleteSql.(Ljava/lang/Class;Ljava/lang/Object;)Lcom/lanverix/afinal/db/sqlite/SqlInfo;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.DB.Sqlite.SqlInfo> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Each KeepAlive holds its argument until the JNI call returns, so its handle
				// cannot be finalized while Java reads it.
				global::System.GC.KeepAlive (clazz);
				global::System.GC.KeepAlive (idValue);
			}
		}

		/// <summary>
		/// The where clause is sent to Java as a new string reference, which the finally block
		/// deletes. The result is read into a managed string, which also frees the returned
		/// reference.
		/// </summary>
		[global::Android.Runtime.Register ("buildDeleteSql", "(Ljava/lang/Class;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string? BuildDeleteSql (global::Java.Lang.Class? clazz, string? strWhere)
		{
			var native_strWhere = global::Android.Runtime.JNIEnv.NewString (strWhere);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (((object) clazz) == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) clazz).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_strWhere);
				const string __id = "buildDeleteSql.(Ljava/lang/Class;Ljava/lang/String;)Ljava/lang/String;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_strWhere);
				global::System.GC.KeepAlive (clazz);
			}
		}

		/// <summary>
		/// Takes only the entity: no class or id argument is passed, so the Java method receives
		/// just that one reference.
		/// </summary>
		[global::Android.Runtime.Register ("buildDeleteSql", "(Ljava/lang/Object;)Lcom/lanverix/afinal/db/sqlite/SqlInfo;", "")]
		public static unsafe global::Com.Lanverix.Afinal.DB.Sqlite.SqlInfo? BuildDeleteSql (global::Java.Lang.Object? entity)
		{
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (((object) entity) == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) entity).Handle);
				const string __id = "buildDeleteSql.(Ljava/lang/Object;)Lcom/lanverix/afinal/db/sqlite/SqlInfo;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.DB.Sqlite.SqlInfo> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (entity);
			}
		}

		/// <summary>
		/// Builds insert SQL for one entity. A null entity reaches Java as a null reference, and
		/// any Java exception thrown in response surfaces here as a managed exception from the
		/// invoke call.
		/// </summary>
		[global::Android.Runtime.Register ("buildInsertSql", "(Ljava/lang/Object;)Lcom/lanverix/afinal/db/sqlite/SqlInfo;", "")]
		public static unsafe global::Com.Lanverix.Afinal.DB.Sqlite.SqlInfo? BuildInsertSql (global::Java.Lang.Object? entity)
		{
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (((object) entity) == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) entity).Handle);
				const string __id = "buildInsertSql.(Ljava/lang/Object;)Lcom/lanverix/afinal/db/sqlite/SqlInfo;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.DB.Sqlite.SqlInfo> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (entity);
			}
		}

		/// <summary>
		/// The lookup goes by the exact Java name and signature in the Register attribute and __id.
		/// Those strings must keep their current spelling even if the C# method is renamed.
		/// </summary>
		[global::Android.Runtime.Register ("getCreatTableSQL", "(Ljava/lang/Class;)Ljava/lang/String;", "")]
		public static unsafe string? GetCreatTableSQL (global::Java.Lang.Class? clazz)
		{
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (((object) clazz) == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) clazz).Handle);
				const string __id = "getCreatTableSQL.(Ljava/lang/Class;)Ljava/lang/String;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Copies the Java text into a managed string and frees the local reference; a null
				// Java result yields null.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (clazz);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.afinal.db.sqlite']/class[@name='SqlBuilder']/method[@name='getSaveKeyValueListByEntity' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[global::Android.Runtime.Register ("getSaveKeyValueListByEntity", "(Ljava/lang/Object;)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Com.Lanverix.Afinal.DB.Table.KeyValue>? GetSaveKeyValueListByEntity (global::Java.Lang.Object? entity)
		{
			// Gets the entity's list of KeyValue items from Java. Like every other entity method
			// here, it passes only the entity handle.
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (((object) entity) == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) entity).Handle);
				const string __id = "getSaveKeyValueListByEntity.(Ljava/lang/Object;)Ljava/util/List;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned Java list handle is wrapped as a typed IList of KeyValue that takes
				// over the local reference, so the caller does not delete it.
				return global::Android.Runtime.JavaList<global::Com.Lanverix.Afinal.DB.Table.KeyValue>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (entity);
			}
		}

		/// <summary>
		/// Select SQL from only the class argument. The overload below also passes an id value.
		/// </summary>
		[global::Android.Runtime.Register ("getSelectSQL", "(Ljava/lang/Class;)Ljava/lang/String;", "")]
		public static unsafe string? GetSelectSQL (global::Java.Lang.Class? clazz)
		{
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (((object) clazz) == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) clazz).Handle);
				const string __id = "getSelectSQL.(Ljava/lang/Class;)Ljava/lang/String;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (clazz);
			}
		}

		/// <summary>
		/// Passes both the class and an id value and returns plain text. For example, clazz with
		/// new Java.Lang.Integer(5) sends the Integer's handle as the id. GetSelectSqlAsSqlInfo
		/// takes the same arguments but returns a SqlInfo.
		/// </summary>
		[global::Android.Runtime.Register ("getSelectSQL", "(Ljava/lang/Class;Ljava/lang/Object;)Ljava/lang/String;", "")]
		public static unsafe string? GetSelectSQL (global::Java.Lang.Class? clazz, global::Java.Lang.Object? idValue)
		{
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (((object) clazz) == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) clazz).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (((object) idValue) == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) idValue).Handle);
				const string __id = "getSelectSQL.(Ljava/lang/Class;Ljava/lang/Object;)Ljava/lang/String;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (clazz);
				global::System.GC.KeepAlive (idValue);
			}
		}

		/// <summary>
		/// The raw where string has its own method name, so callers choose it by name and not
		/// through overload resolution against the id overload above.
		/// </summary>
		[global::Android.Runtime.Register ("getSelectSQLByWhere", "(Ljava/lang/Class;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string? GetSelectSQLByWhere (global::Java.Lang.Class? clazz, string? strWhere)
		{
			var native_strWhere = global::Android.Runtime.JNIEnv.NewString (strWhere);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (((object) clazz) == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) clazz).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_strWhere);
				const string __id = "getSelectSQLByWhere.(Ljava/lang/Class;Ljava/lang/String;)Ljava/lang/String;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the where string's local reference whether or not the call threw.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_strWhere);
				global::System.GC.KeepAlive (clazz);
			}
		}

		/// <summary>
		/// Takes the same arguments as the two-argument GetSelectSQL but returns a SqlInfo wrapper,
		/// or null, instead of text.
		/// </summary>
		[global::Android.Runtime.Register ("getSelectSqlAsSqlInfo", "(Ljava/lang/Class;Ljava/lang/Object;)Lcom/lanverix/afinal/db/sqlite/SqlInfo;", "")]
		public static unsafe global::Com.Lanverix.Afinal.DB.Sqlite.SqlInfo? GetSelectSqlAsSqlInfo (global::Java.Lang.Class? clazz, global::Java.Lang.Object? idValue)
		{
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (((object) clazz) == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) clazz).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (((object) idValue) == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) idValue).Handle);
				const string __id = "getSelectSqlAsSqlInfo.(Ljava/lang/Class;Ljava/lang/Object;)Lcom/lanverix/afinal/db/sqlite/SqlInfo;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.DB.Sqlite.SqlInfo> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (clazz);
				global::System.GC.KeepAlive (idValue);
			}
		}

		/// <summary>
		/// Update SQL from the entity alone, returned as a SqlInfo wrapper that owns the returned
		/// reference.
		/// </summary>
		[global::Android.Runtime.Register ("getUpdateSqlAsSqlInfo", "(Ljava/lang/Object;)Lcom/lanverix/afinal/db/sqlite/SqlInfo;", "")]
		public static unsafe global::Com.Lanverix.Afinal.DB.Sqlite.SqlInfo? GetUpdateSqlAsSqlInfo (global::Java.Lang.Object? entity)
		{
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (((object) entity) == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) entity).Handle);
				const string __id = "getUpdateSqlAsSqlInfo.(Ljava/lang/Object;)Lcom/lanverix/afinal/db/sqlite/SqlInfo;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.DB.Sqlite.SqlInfo> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (entity);
			}
		}

		/// <summary>
		/// Update SQL with an extra where string. The string's new local reference is deleted after
		/// the call, and the entity is kept alive until then.
		/// </summary>
		[global::Android.Runtime.Register ("getUpdateSqlAsSqlInfo", "(Ljava/lang/Object;Ljava/lang/String;)Lcom/lanverix/afinal/db/sqlite/SqlInfo;", "")]
		public static unsafe global::Com.Lanverix.Afinal.DB.Sqlite.SqlInfo? GetUpdateSqlAsSqlInfo (global::Java.Lang.Object? entity, string? strWhere)
		{
			var native_strWhere = global::Android.Runtime.JNIEnv.NewString (strWhere);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (((object) entity) == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) entity).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_strWhere);
				const string __id = "getUpdateSqlAsSqlInfo.(Ljava/lang/Object;Ljava/lang/String;)Lcom/lanverix/afinal/db/sqlite/SqlInfo;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.DB.Sqlite.SqlInfo> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_strWhere);
				global::System.GC.KeepAlive (entity);
			}
		}

	}
}
