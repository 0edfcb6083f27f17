/*
 * Exposes one Java class, which describes a single mapped database column, to .NET code, so that
 * C# can read and change its metadata and read or write the column's value on an object. Each Java
 * getter and setter pair is a virtual C# property. Each Java method with arguments is a virtual C#
 * method. Both call into Java through the shared _members table, using a "name.signature" id.
 * Calls from Java back into .NET go through static n_* functions, which are reached through lazily
 * cached delegates. Those delegates are named in each Register attribute, so a managed subclass
 * can override a member and still be called from Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Afinal.DB.Table {
	/// <summary>
	/// Ties this class to the Java class com/lanverix/afinal/db/table/Property. DoNotGenerateAcw
	/// means no Java wrapper class is produced for it, so the Java class must already exist in the
	/// app.
	/// </summary>
	[global::Android.Runtime.Register ("com/lanverix/afinal/db/table/Property", DoNotGenerateAcw=true)]
	public class Property : global::Java.Lang.Object {
		/// <summary>
		/// Returns the JNI class handle held by _members. It hides the base class member of the
		/// same name, so code in this class that reads class_ref gets the Property class rather
		/// than java.lang.Object.
		/// </summary>
		internal static new  IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. transfer says whether
		/// this wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected Property (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Property () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set (for example when Java created the object first and .NET
			// is only attaching a wrapper), no second Java object is made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Passing the runtime type rather than typeof(Property) lets a managed subclass get an
			// instance of its own Java peer class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The handle must be set before FinishCreateInstance runs the Java constructor.
			// TransferLocalRef makes this wrapper take over the local reference returned by
			// StartCreateInstance.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Holds the delegate that Java uses to reach n_GetColumn. It stays null until
		/// GetGetColumnHandler first runs, and is reused after that.
		/// </summary>
		static Delegate cb_getColumn;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the Column getter. It is looked up by that name when
		/// Java methods are linked to managed code, and it builds the delegate only on the first
		/// call.
		/// </summary>
		static Delegate GetGetColumnHandler ()
		{
			if (cb_getColumn == null)
				cb_getColumn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetColumn);
			return cb_getColumn;
		}

		/// <summary>
		/// Runs when Java calls getColumn on an object whose Java class is backed by managed code.
		/// It finds the existing managed wrapper for the Java object without taking over its
		/// reference. It then reads the virtual Column, so an override runs, and returns the text
		/// as a new Java string reference.
		/// </summary>
		static IntPtr n_GetColumn (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Afinal.DB.Table.Property __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.DB.Table.Property> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Column);
		}
#pragma warning restore 0169

		static Delegate cb_setColumn_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetColumn_Ljava_lang_String_Handler ()
		{
			if (cb_setColumn_Ljava_lang_String_ == null)
				cb_setColumn_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetColumn_Ljava_lang_String_);
			return cb_setColumn_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-.NET path for setColumn. The incoming string is copied into a .NET string with
		/// DoNotTransfer, so the caller's reference is left untouched. The value is then stored
		/// through the virtual Column setter.
		/// </summary>
		static void n_SetColumn_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_column)
		{
			global::Com.Lanverix.Afinal.DB.Table.Property __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.DB.Table.Property> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string column = JNIEnv.GetString (native_column, JniHandleOwnership.DoNotTransfer);
			__this.Column = column;
		}
#pragma warning restore 0169

		/// <summary>
		/// Column text of the mapped column. Reading it calls Java getColumn, and writing it calls
		/// Java setColumn.
		/// </summary>
		public virtual unsafe string Column {
			[Register ("getColumn", "()Ljava/lang/String;", "GetGetColumnHandler")]
			get {
				const string __id = "getColumn.()Ljava/lang/String;";
		
			// The id string pairs the Java method name with its JNI signature, and _members uses
			// it to find the method to call.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// TransferLocalRef lets the conversion release the returned local reference once the
			// text has been copied into a .NET string.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("setColumn", "(Ljava/lang/String;)V", "GetSetColumn_Ljava_lang_String_Handler")]
			set {
				// Each write makes a temporary Java string. Setting Column = "id", for example,
				// creates a Java "id", passes it as the only argument to setColumn, and then frees
				// it.
				IntPtr native_value = JNIEnv.NewString (value);
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				const string __id = "setColumn.(Ljava/lang/String;)V";
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Frees the local reference in finally, so it is released even if setColumn
					// throws. Without this, repeated writes would pile up JNI local references
					// until the calling frame returns.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-.NET getDataType callback, created on first request.
		/// </summary>
		static Delegate cb_getDataType;
#pragma warning disable 0169
		static Delegate GetGetDataTypeHandler ()
		{
			if (cb_getDataType == null)
				cb_getDataType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDataType);
			return cb_getDataType;
		}

		static IntPtr n_GetDataType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Afinal.DB.Table.Property __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.DB.Table.Property> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the Java Class held by the managed DataType value,
			// which hands it back to the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.DataType);
		}
#pragma warning restore 0169

		static Delegate cb_setDataType_Ljava_lang_Class_;
#pragma warning disable 0169
		static Delegate GetSetDataType_Ljava_lang_Class_Handler ()
		{
			if (cb_setDataType_Ljava_lang_Class_ == null)
				cb_setDataType_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDataType_Ljava_lang_Class_);
			return cb_setDataType_Ljava_lang_Class_;
		}

		static void n_SetDataType_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dataType)
		{
			global::Com.Lanverix.Afinal.DB.Table.Property __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.DB.Table.Property> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Java Class without taking over its reference, then stores it
			// through the virtual DataType setter.
			global::Java.Lang.Class dataType = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_dataType, JniHandleOwnership.DoNotTransfer);
			__this.DataType = dataType;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java Class recorded as the column's data type. It is passed through as a Java object,
		/// with no conversion to a .NET Type.
		/// </summary>
		public virtual unsafe global::Java.Lang.Class DataType {
			[Register ("getDataType", "()Ljava/lang/Class;", "GetGetDataTypeHandler")]
			get {
				const string __id = "getDataType.()Ljava/lang/Class;";
		
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Wraps the returned Class reference and takes over its local reference, so no extra
			// release is needed here.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("setDataType", "(Ljava/lang/Class;)V", "GetSetDataType_Ljava_lang_Class_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value is passed to Java as a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				const string __id = "setDataType.(Ljava/lang/Class;)V";
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the managed wrapper reachable until setDataType returns, so the handle
					// passed in __args cannot be released by a collection in the middle of the
					// call.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-.NET getDefaultValue callback.
		/// </summary>
		static Delegate cb_getDefaultValue;
#pragma warning disable 0169
		static Delegate GetGetDefaultValueHandler ()
		{
			if (cb_getDefaultValue == null)
				cb_getDefaultValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDefaultValue);
			return cb_getDefaultValue;
		}

		static IntPtr n_GetDefaultValue (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Afinal.DB.Table.Property __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.DB.Table.Property> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual DefaultValue and returns it to Java as a new string reference.
			return JNIEnv.NewString (__this.DefaultValue);
		}
#pragma warning restore 0169

		static Delegate cb_setDefaultValue_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetDefaultValue_Ljava_lang_String_Handler ()
		{
			if (cb_setDefaultValue_Ljava_lang_String_ == null)
				cb_setDefaultValue_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDefaultValue_Ljava_lang_String_);
			return cb_setDefaultValue_Ljava_lang_String_;
		}

		static void n_SetDefaultValue_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_defaultValue)
		{
			global::Com.Lanverix.Afinal.DB.Table.Property __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.DB.Table.Property> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string argument without taking over the caller's reference.
			string defaultValue = JNIEnv.GetString (native_defaultValue, JniHandleOwnership.DoNotTransfer);
			__this.DefaultValue = defaultValue;
		}
#pragma warning restore 0169

		/// <summary>
		/// Column default value kept as text. It follows the same string pattern as Column: the
		/// getter converts and releases the returned reference, and the setter makes a temporary
		/// Java string and frees it afterwards.
		/// </summary>
		public virtual unsafe string DefaultValue {
			[Register ("getDefaultValue", "()Ljava/lang/String;", "GetGetDefaultValueHandler")]
			get {
				const string __id = "getDefaultValue.()Ljava/lang/String;";
		
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("setDefaultValue", "(Ljava/lang/String;)V", "GetSetDefaultValue_Ljava_lang_String_Handler")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				const string __id = "setDefaultValue.(Ljava/lang/String;)V";
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Releases the temporary Java string even when setDefaultValue throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-.NET getField callback.
		/// </summary>
		static Delegate cb_getField;
#pragma warning disable 0169
		static Delegate GetGetFieldHandler ()
		{
			if (cb_getField == null)
				cb_getField = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetField);
			return cb_getField;
		}

		static IntPtr n_GetField (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Afinal.DB.Table.Property __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.DB.Table.Property> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the reflected field held by the managed Field
			// value.
			return JNIEnv.ToLocalJniHandle (__this.Field);
		}
#pragma warning restore 0169

		static Delegate cb_setField_Ljava_lang_reflect_Field_;
#pragma warning disable 0169
		static Delegate GetSetField_Ljava_lang_reflect_Field_Handler ()
		{
			if (cb_setField_Ljava_lang_reflect_Field_ == null)
				cb_setField_Ljava_lang_reflect_Field_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetField_Ljava_lang_reflect_Field_);
			return cb_setField_Ljava_lang_reflect_Field_;
		}

		static void n_SetField_Ljava_lang_reflect_Field_ (IntPtr jnienv, IntPtr native__this, IntPtr native_field)
		{
			global::Com.Lanverix.Afinal.DB.Table.Property __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.DB.Table.Property> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming java.lang.reflect.Field without taking over its reference.
			global::Java.Lang.Reflect.Field field = global::Java.Lang.Object.GetObject<global::Java.Lang.Reflect.Field> (native_field, JniHandleOwnership.DoNotTransfer);
			__this.Field = field;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java reflection Field that this column maps to, passed through as a Java object wrapper.
		/// </summary>
		public virtual unsafe global::Java.Lang.Reflect.Field Field {
			[Register ("getField", "()Ljava/lang/reflect/Field;", "GetGetFieldHandler")]
			get {
				const string __id = "getField.()Ljava/lang/reflect/Field;";
		
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Reflect.Field> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("setField", "(Ljava/lang/reflect/Field;)V", "GetSetField_Ljava_lang_reflect_Field_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Field becomes a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				const string __id = "setField.(Ljava/lang/reflect/Field;)V";
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the Field wrapper alive until setField has finished with its handle.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-.NET getFieldName callback.
		/// </summary>
		static Delegate cb_getFieldName;
#pragma warning disable 0169
		static Delegate GetGetFieldNameHandler ()
		{
			if (cb_getFieldName == null)
				cb_getFieldName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFieldName);
			return cb_getFieldName;
		}

		static IntPtr n_GetFieldName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Afinal.DB.Table.Property __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.DB.Table.Property> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual FieldName and returns it to Java as a new string reference.
			return JNIEnv.NewString (__this.FieldName);
		}
#pragma warning restore 0169

		static Delegate cb_setFieldName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetFieldName_Ljava_lang_String_Handler ()
		{
			if (cb_setFieldName_Ljava_lang_String_ == null)
				cb_setFieldName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFieldName_Ljava_lang_String_);
			return cb_setFieldName_Ljava_lang_String_;
		}

		static void n_SetFieldName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fieldName)
		{
			global::Com.Lanverix.Afinal.DB.Table.Property __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.DB.Table.Property> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string argument into .NET without taking over the caller's
			// reference.
			string fieldName = JNIEnv.GetString (native_fieldName, JniHandleOwnership.DoNotTransfer);
			__this.FieldName = fieldName;
		}
#pragma warning restore 0169

		/// <summary>
		/// Name of the mapped field as text, held separately from the reflected Field object.
		/// Writing one does not change the other on this side.
		/// </summary>
		public virtual unsafe string FieldName {
			[Register ("getFieldName", "()Ljava/lang/String;", "GetGetFieldNameHandler")]
			get {
				const string __id = "getFieldName.()Ljava/lang/String;";
		
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("setFieldName", "(Ljava/lang/String;)V", "GetSetFieldName_Ljava_lang_String_Handler")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				const string __id = "setFieldName.(Ljava/lang/String;)V";
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Frees the temporary Java string whether or not setFieldName succeeds.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-.NET getGet callback.
		/// </summary>
		static Delegate cb_getGet;
#pragma warning disable 0169
		static Delegate GetGetGetHandler ()
		{
			if (cb_getGet == null)
				cb_getGet = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGet);
			return cb_getGet;
		}

		static IntPtr n_GetGet (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Afinal.DB.Table.Property __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.DB.Table.Property> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the getter Method held by the managed Get value.
			return JNIEnv.ToLocalJniHandle (__this.Get);
		}
#pragma warning restore 0169

		static Delegate cb_setGet_Ljava_lang_reflect_Method_;
#pragma warning disable 0169
		static Delegate GetSetGet_Ljava_lang_reflect_Method_Handler ()
		{
			if (cb_setGet_Ljava_lang_reflect_Method_ == null)
				cb_setGet_Ljava_lang_reflect_Method_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGet_Ljava_lang_reflect_Method_);
			return cb_setGet_Ljava_lang_reflect_Method_;
		}

		static void n_SetGet_Ljava_lang_reflect_Method_ (IntPtr jnienv, IntPtr native__this, IntPtr native_get)
		{
			global::Com.Lanverix.Afinal.DB.Table.Property __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.DB.Table.Property> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming java.lang.reflect.Method without taking over its reference.
			global::Java.Lang.Reflect.Method get = global::Java.Lang.Object.GetObject<global::Java.Lang.Reflect.Method> (native_get, JniHandleOwnership.DoNotTransfer);
			__this.Get = get;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java reflection Method stored as this column's getter. The C# name Get comes from the
		/// Java names getGet and setGet.
		/// </summary>
		public virtual unsafe global::Java.Lang.Reflect.Method Get {
			[Register ("getGet", "()Ljava/lang/reflect/Method;", "GetGetGetHandler")]
			get {
				const string __id = "getGet.()Ljava/lang/reflect/Method;";
		
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Reflect.Method> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("setGet", "(Ljava/lang/reflect/Method;)V", "GetSetGet_Ljava_lang_reflect_Method_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Method becomes a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				const string __id = "setGet.(Ljava/lang/reflect/Method;)V";
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the Method wrapper alive until setGet has used its handle.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-.NET getSet callback.
		/// </summary>
		static Delegate cb_getSet;
#pragma warning disable 0169
		static Delegate GetGetSetHandler ()
		{
			if (cb_getSet == null)
				cb_getSet = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSet);
			return cb_getSet;
		}

		static IntPtr n_GetSet (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Afinal.DB.Table.Property __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.DB.Table.Property> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the setter Method held by the managed Set value.
			return JNIEnv.ToLocalJniHandle (__this.Set);
		}
#pragma warning restore 0169

		static Delegate cb_setSet_Ljava_lang_reflect_Method_;
#pragma warning disable 0169
		static Delegate GetSetSet_Ljava_lang_reflect_Method_Handler ()
		{
			if (cb_setSet_Ljava_lang_reflect_Method_ == null)
				cb_setSet_Ljava_lang_reflect_Method_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSet_Ljava_lang_reflect_Method_);
			return cb_setSet_Ljava_lang_reflect_Method_;
		}

		static void n_SetSet_Ljava_lang_reflect_Method_ (IntPtr jnienv, IntPtr native__this, IntPtr native_set)
		{
			global::Com.Lanverix.Afinal.DB.Table.Property __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.DB.Table.Property> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming java.lang.reflect.Method without taking over its reference.
			global::Java.Lang.Reflect.Method set = global::Java.Lang.Object.GetObject<global::Java.Lang.Reflect.Method> (native_set, JniHandleOwnership.DoNotTransfer);
			__this.Set = set;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java reflection Method stored as this column's setter. The C# name Set comes from the
		/// Java names getSet and setSet.
		/// </summary>
		public virtual unsafe global::Java.Lang.Reflect.Method Set {
			[Register ("getSet", "()Ljava/lang/reflect/Method;", "GetGetSetHandler")]
			get {
				const string __id = "getSet.()Ljava/lang/reflect/Method;";
		
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Reflect.Method> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("setSet", "(Ljava/lang/reflect/Method;)V", "GetSetSet_Ljava_lang_reflect_Method_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				const string __id = "setSet.(Ljava/lang/reflect/Method;)V";
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the Method wrapper alive until setSet has used its handle.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-.NET getValue callback. It uses a marshal shape that
		/// takes one object argument and returns an object.
		/// </summary>
		static Delegate cb_getValue_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetGetValue_Ljava_lang_Object_Handler ()
		{
			if (cb_getValue_Ljava_lang_Object_ == null)
				cb_getValue_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetValue_Ljava_lang_Object_);
			return cb_getValue_Ljava_lang_Object_;
		}

		/// <summary>
		/// Runs when Java calls getValue on a managed-backed Property. It wraps the target object
		/// without taking over its reference, calls the virtual GetValue, and returns the result as
		/// a new local reference.
		/// </summary>
		static IntPtr n_GetValue_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_obj)
		{
			global::Com.Lanverix.Afinal.DB.Table.Property __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.DB.Table.Property> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object obj = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_obj, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetValue (obj));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java method is generic in T, but here T is erased to Java.Lang.Object, so callers
		/// must cast or convert the result themselves.
		/// </summary>
		[global::Android.Runtime.Register ("getValue", "(Ljava/lang/Object;)Ljava/lang/Object;", "GetGetValue_Ljava_lang_Object_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string[]{"T"})]
		public virtual unsafe global::Java.Lang.Object GetValue (global::Java.Lang.Object obj)
		{
			const string __id = "getValue.(Ljava/lang/Object;)Ljava/lang/Object;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null obj is passed as a Java null. What happens then is decided by the Java
				// method.
				__args [0] = new JniArgumentValue (obj == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned reference and takes over its local reference. The runtime
				// type of the wrapper depends on what Java returned.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps obj reachable until the Java call has returned, because only its raw
				// handle sits in __args.
				GC.KeepAlive (obj);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-.NET setValue callback, which takes two object arguments
		/// and returns nothing.
		/// </summary>
		static Delegate cb_setValue_Ljava_lang_Object_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetSetValue_Ljava_lang_Object_Ljava_lang_Object_Handler ()
		{
			if (cb_setValue_Ljava_lang_Object_Ljava_lang_Object_ == null)
				cb_setValue_Ljava_lang_Object_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetValue_Ljava_lang_Object_Ljava_lang_Object_);
			return cb_setValue_Ljava_lang_Object_Ljava_lang_Object_;
		}

		/// <summary>
		/// Wraps both the receiver and the value without taking over their references, then calls
		/// the virtual SetValue with them.
		/// </summary>
		static void n_SetValue_Ljava_lang_Object_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_receiver, IntPtr native_value)
		{
			global::Com.Lanverix.Afinal.DB.Table.Property __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.DB.Table.Property> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object receiver = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_receiver, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object value = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.SetValue (receiver, value);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setValue", "(Ljava/lang/Object;Ljava/lang/Object;)V", "GetSetValue_Ljava_lang_Object_Ljava_lang_Object_Handler")]
		public virtual unsafe void SetValue (global::Java.Lang.Object receiver, global::Java.Lang.Object value)
		{
			const string __id = "setValue.(Ljava/lang/Object;Ljava/lang/Object;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The argument order must match the Java signature: receiver first, then value.
				// Each null becomes a Java null.
				__args [0] = new JniArgumentValue (receiver == null ? IntPtr.Zero : ((global::Java.Lang.Object) receiver).Handle);
				__args [1] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both wrappers are kept alive until setValue returns, so neither handle can be
				// released while Java still reads it.
				GC.KeepAlive (receiver);
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Member table for the Java class, keyed by its JNI name and paired with this managed
		/// type. Every constructor, property and method above resolves its Java method through this
		/// table by the id strings. A static readonly initializer runs before the class is first
		/// used, so it is ready before any of those calls.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lanverix/afinal/db/table/Property", typeof (Property));
	}
}
