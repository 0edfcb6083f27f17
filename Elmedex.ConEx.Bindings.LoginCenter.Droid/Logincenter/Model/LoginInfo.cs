/*
 * Managed wrappers over two Java classes, an account record and its nested per-user record, let
 * .NET code read and write their fields through JNI. Every property getter and setter calls the
 * matching Java accessor on the wrapped object through the class's static _members table. Along
 * the way it marshals strings, booleans and the user list across the boundary and releases any
 * local references it creates. Each accessor also has a static n_ callback and a cached delegate,
 * named in its RegisterAttribute, through which Java calls reach a managed override of that
 * property. A LoginUser is created against an existing LoginInfo, whose handle goes to the Java
 * inner-class constructor, and LoginInfo.UsersInfo passes lists of these users in both directions.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Logincenter.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginInfo']"
	[global::Android.Runtime.RegisterAttribute ("com/lanverix/logincenter/model/LoginInfo", DoNotGenerateAcw=true)]
	public class LoginInfo : global::Java.Lang.Object, global::Java.IO.ISerializable {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginInfo.LoginUser']"
		[global::Android.Runtime.RegisterAttribute ("com/lanverix/logincenter/model/LoginInfo$LoginUser", DoNotGenerateAcw=true)]
		public class LoginUser : global::Java.Lang.Object, global::Java.IO.ISerializable {
			/// <summary>
			/// Binds the nested Java user class, whose JNI name uses the dollar separator of an
			/// inner class. _members caches the class and method ids for this type only. LoginInfo
			/// keeps its own table, so both classes can carry accessors with the same names without
			/// sharing lookups.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lanverix/logincenter/model/LoginInfo$LoginUser", typeof (LoginUser));

			/// <summary>
			/// Raw handle of the Java class, looked up through _members. It is internal so other
			/// binding code in this assembly can reach the class reference.
			/// </summary>
			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Gives the base Java.Lang.Object this type's member table, so inherited calls resolve
			/// against the user class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType tell the base class which Java class and managed
			/// type this binding stands for. The InvokeVirtual helpers compare the instance's
			/// runtime type with them, so a managed subclass that calls the base property reaches
			/// the Java method instead of looping back into its own override.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed half of that pair: the type _members was registered with, here LoginUser.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps a Java object that already exists, such as one read out of the UsersInfo list.
			/// transfer tells the base class whether it takes over the given reference or must make
			/// its own.
			/// </summary>
			protected LoginUser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Creates a new Java user object tied to the given outer LoginInfo. The Java class is
			/// an inner class, so its constructor takes the enclosing instance as its only
			/// argument.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute (".ctor", "(Lcom/lanverix/logincenter/model/LoginInfo;)V", "")]
			public unsafe LoginUser (global::Com.Lanverix.Logincenter.Model.LoginInfo __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The descriptor is built at run time from the declaring type's JNI name. For
				// LoginUser that is the outer LoginInfo class, which gives a one-argument
				// constructor descriptor returning void.
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";

				// A handle is already present when the base constructor path has attached this
				// peer to a Java object; returning here avoids making a second Java instance.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null outer object is passed as a zero handle instead of being dereferenced
					// here.
					__args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : __self.Handle);
					// Creation is split into two steps. This first step allocates the Java object
					// for the runtime type, so a managed subclass gets its own Java counterpart.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
					// The peer takes over the local reference from here on. This must happen
					// before the Java constructor runs, so that any callback made during
					// construction finds this managed object.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor on the already registered object, using the same
					// descriptor and arguments.
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Keeps the outer wrapper from being collected while its raw handle is still
					// in use by the JNI calls above, even when they throw.
					global::System.GC.KeepAlive (__self);
				}
			}

			/// <summary>
			/// Cache for the getter callback delegate; it stays null until first requested.
			/// </summary>
			static Delegate cb_getElmedexId;
			/// <summary>
			/// Connector named in the getter's RegisterAttribute. The runtime calls it when it
			/// registers a managed override, so Java calls to the getter reach the static callback
			/// below.
			/// </summary>
			static Delegate GetGetElmedexIdHandler ()
			{
				// Built on first use and reused on every later request; JNINativeWrapper wraps the
				// method for the transition from Java into managed code.
				if (cb_getElmedexId == null)
					cb_getElmedexId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetElmedexId));
				return cb_getElmedexId;
			}

			/// <summary>
			/// Entry point from Java: finds the managed peer for the Java object and returns its
			/// property value as a new Java string.
			/// </summary>
			static IntPtr n_GetElmedexId (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer is used because the reference belongs to the calling Java frame,
				// so the wrapper must not release it.
				var __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginInfo.LoginUser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The new local reference goes back to Java as the return value, so it is not
				// deleted here.
				return JNIEnv.NewString (__this.ElmedexId);
			}

			static Delegate cb_setElmedexId_Ljava_lang_String_;
			static Delegate GetSetElmedexId_Ljava_lang_String_Handler ()
			{
				if (cb_setElmedexId_Ljava_lang_String_ == null)
					cb_setElmedexId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetElmedexId_Ljava_lang_String_));
				return cb_setElmedexId_Ljava_lang_String_;
			}

			/// <summary>
			/// Entry point from Java for the setter: converts the incoming Java string and assigns
			/// it through the managed property, which runs any override.
			/// </summary>
			static void n_SetElmedexId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_elmedexId)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginInfo.LoginUser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The Java string is only read, so its reference stays owned by the caller.
				var elmedexId = JNIEnv.GetString (native_elmedexId, JniHandleOwnership.DoNotTransfer);
				__this.ElmedexId = elmedexId;
			}

			/// <summary>
			/// Id string of this user, read from and written to the Java object on every access.
			/// Nothing is cached on the managed side, so each get or set crosses JNI.
			/// </summary>
			public virtual unsafe string ElmedexId {
				[global::Android.Runtime.RegisterAttribute ("getElmedexId", "()Ljava/lang/String;", "GetGetElmedexIdHandler")]
				get {
					// The lookup key is the Java method name, a dot, then its JNI descriptor;
					// _members resolves the method id from it and caches it.
					const string __id = "getElmedexId.()Ljava/lang/String;";
					// The result is a local reference to the Java string returned by the getter.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Converts the reference to a .NET string and, under TransferLocalRef, frees
					// the local reference afterwards.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[global::Android.Runtime.RegisterAttribute ("setElmedexId", "(Ljava/lang/String;)V", "GetSetElmedexId_Ljava_lang_String_Handler")]
				set {
					const string __id = "setElmedexId.(Ljava/lang/String;)V";
					// Creates a local reference to a new Java string holding the value, for the
					// duration of the call.
					IntPtr native_value = JNIEnv.NewString (value);
					// The finally block frees the reference even if the Java setter throws, so
					// repeated sets do not fill the JNI local reference table.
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
			/// Callback cache for the phone-binding getter; it follows the same lazy pattern as the
			/// string accessors.
			/// </summary>
			static Delegate cb_isBindPhone;
			static Delegate GetIsBindPhoneHandler ()
			{
				if (cb_isBindPhone == null)
					cb_isBindPhone = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsBindPhone));
				return cb_isBindPhone;
			}

			/// <summary>
			/// Returns the managed property value directly; a bool needs no reference handling on
			/// its way back to Java.
			/// </summary>
			static bool n_IsBindPhone (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginInfo.LoginUser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.BindPhone;
			}

			static Delegate cb_setBindPhone_Z;
			static Delegate GetSetBindPhone_ZHandler ()
			{
				if (cb_setBindPhone_Z == null)
					cb_setBindPhone_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetBindPhone_Z));
				return cb_setBindPhone_Z;
			}

			/// <summary>
			/// Setter callback: the boolean arrives by value and is assigned through the managed
			/// property.
			/// </summary>
			static void n_SetBindPhone_Z (IntPtr jnienv, IntPtr native__this, bool bindPhone)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginInfo.LoginUser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.BindPhone = bindPhone;
			}

			/// <summary>
			/// Phone-binding flag of this user, held on the Java object. The descriptor shows that
			/// the Java getter uses the is prefix.
			/// </summary>
			public virtual unsafe bool BindPhone {
				[global::Android.Runtime.RegisterAttribute ("isBindPhone", "()Z", "GetIsBindPhoneHandler")]
				get {
					const string __id = "isBindPhone.()Z";
					// A boolean comes back as a primitive, so there is no reference to free.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				}
				[global::Android.Runtime.RegisterAttribute ("setBindPhone", "(Z)V", "GetSetBindPhone_ZHandler")]
				set {
					const string __id = "setBindPhone.(Z)V";
					// One stack slot holds the argument. No try/finally is needed because no JNI
					// reference is created.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Callback cache for this user's master flag getter.
			/// </summary>
			static Delegate cb_isMaster;
			static Delegate GetIsMasterHandler ()
			{
				if (cb_isMaster == null)
					cb_isMaster = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsMaster));
				return cb_isMaster;
			}

			/// <summary>
			/// Java-to-managed entry for the master getter; it returns the managed value unchanged.
			/// </summary>
			static bool n_IsMaster (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginInfo.LoginUser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Master;
			}

			static Delegate cb_setMaster_Z;
			static Delegate GetSetMaster_ZHandler ()
			{
				if (cb_setMaster_Z == null)
					cb_setMaster_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetMaster_Z));
				return cb_setMaster_Z;
			}

			static void n_SetMaster_Z (IntPtr jnienv, IntPtr native__this, bool master)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginInfo.LoginUser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Master = master;
			}

			/// <summary>
			/// Master flag of this user, stored on the Java object. LoginInfo has its own Master,
			/// backed by a different Java method.
			/// </summary>
			public virtual unsafe bool Master {
				[global::Android.Runtime.RegisterAttribute ("isMaster", "()Z", "GetIsMasterHandler")]
				get {
					const string __id = "isMaster.()Z";
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				}
				[global::Android.Runtime.RegisterAttribute ("setMaster", "(Z)V", "GetSetMaster_ZHandler")]
				set {
					const string __id = "setMaster.(Z)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Callback cache for the phone number getter.
			/// </summary>
			static Delegate cb_getMobile;
			static Delegate GetGetMobileHandler ()
			{
				if (cb_getMobile == null)
					cb_getMobile = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetMobile));
				return cb_getMobile;
			}

			static IntPtr n_GetMobile (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginInfo.LoginUser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.Mobile);
			}

			static Delegate cb_setMobile_Ljava_lang_String_;
			static Delegate GetSetMobile_Ljava_lang_String_Handler ()
			{
				if (cb_setMobile_Ljava_lang_String_ == null)
					cb_setMobile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetMobile_Ljava_lang_String_));
				return cb_setMobile_Ljava_lang_String_;
			}

			/// <summary>
			/// Setter callback for the phone number; the string is converted without taking over
			/// the Java reference.
			/// </summary>
			static void n_SetMobile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mobile)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginInfo.LoginUser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var mobile = JNIEnv.GetString (native_mobile, JniHandleOwnership.DoNotTransfer);
				__this.Mobile = mobile;
			}

			/// <summary>
			/// Phone number of this user as a Java string. Each read converts a fresh local
			/// reference, and each write creates and frees a temporary one.
			/// </summary>
			public virtual unsafe string Mobile {
				[global::Android.Runtime.RegisterAttribute ("getMobile", "()Ljava/lang/String;", "GetGetMobileHandler")]
				get {
					const string __id = "getMobile.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[global::Android.Runtime.RegisterAttribute ("setMobile", "(Ljava/lang/String;)V", "GetSetMobile_Ljava_lang_String_Handler")]
				set {
					const string __id = "setMobile.(Ljava/lang/String;)V";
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
			/// Callback cache for the name getter.
			/// </summary>
			static Delegate cb_getName;
			static Delegate GetGetNameHandler ()
			{
				if (cb_getName == null)
					cb_getName = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetName));
				return cb_getName;
			}

			static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginInfo.LoginUser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.Name);
			}

			static Delegate cb_setName_Ljava_lang_String_;
			static Delegate GetSetName_Ljava_lang_String_Handler ()
			{
				if (cb_setName_Ljava_lang_String_ == null)
					cb_setName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetName_Ljava_lang_String_));
				return cb_setName_Ljava_lang_String_;
			}

			static void n_SetName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginInfo.LoginUser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
				__this.Name = name;
			}

			/// <summary>
			/// Name of this user. The setter copies the value into a new Java string and releases
			/// that string after the call.
			/// </summary>
			public virtual unsafe string Name {
				[global::Android.Runtime.RegisterAttribute ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
				get {
					const string __id = "getName.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[global::Android.Runtime.RegisterAttribute ("setName", "(Ljava/lang/String;)V", "GetSetName_Ljava_lang_String_Handler")]
				set {
					const string __id = "setName.(Ljava/lang/String;)V";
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
			/// Callback cache for this user's ticket getter, separate from the LoginInfo ticket
			/// callback.
			/// </summary>
			static Delegate cb_getUserTicket;
			static Delegate GetGetUserTicketHandler ()
			{
				if (cb_getUserTicket == null)
					cb_getUserTicket = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetUserTicket));
				return cb_getUserTicket;
			}

			static IntPtr n_GetUserTicket (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginInfo.LoginUser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.UserTicket);
			}

			static Delegate cb_setUserTicket_Ljava_lang_String_;
			static Delegate GetSetUserTicket_Ljava_lang_String_Handler ()
			{
				if (cb_setUserTicket_Ljava_lang_String_ == null)
					cb_setUserTicket_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetUserTicket_Ljava_lang_String_));
				return cb_setUserTicket_Ljava_lang_String_;
			}

			static void n_SetUserTicket_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userTicket)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginInfo.LoginUser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var userTicket = JNIEnv.GetString (native_userTicket, JniHandleOwnership.DoNotTransfer);
				__this.UserTicket = userTicket;
			}

			/// <summary>
			/// Ticket string of this user. LoginInfo also has a UserTicket, backed by its own Java
			/// method on the outer class.
			/// </summary>
			public virtual unsafe string UserTicket {
				[global::Android.Runtime.RegisterAttribute ("getUserTicket", "()Ljava/lang/String;", "GetGetUserTicketHandler")]
				get {
					const string __id = "getUserTicket.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[global::Android.Runtime.RegisterAttribute ("setUserTicket", "(Ljava/lang/String;)V", "GetSetUserTicket_Ljava_lang_String_Handler")]
				set {
					const string __id = "setUserTicket.(Ljava/lang/String;)V";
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
		}

		/// <summary>
		/// Member table for the outer class. Its callbacks and accessors below resolve against this
		/// Java class, not the nested one.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lanverix/logincenter/model/LoginInfo", typeof (LoginInfo));

		/// <summary>
		/// Raw Java class handle of the outer class.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the base class the outer class's member table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Same check as in LoginUser that picks between calling the Java method virtually and
		/// calling the base implementation, applied here to the account class.
		/// </summary>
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
		/// Wraps an existing Java account object when one is passed from Java into .NET.
		/// </summary>
		protected LoginInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a Java account object through its no-argument constructor; fields are then read
		/// and set through the properties.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe LoginInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Descriptor of a constructor that takes no arguments, so both creation steps below
			// get a null argument array.
			const string __id = "()V";

			// Skips creation when a handle was already attached during construction.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// The peer takes over the local reference before the Java constructor runs, so
			// callbacks made during it find this object.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Callback cache for the active-status getter.
		/// </summary>
		static Delegate cb_isActiveStatus;
		static Delegate GetIsActiveStatusHandler ()
		{
			if (cb_isActiveStatus == null)
				cb_isActiveStatus = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsActiveStatus));
			return cb_isActiveStatus;
		}

		static bool n_IsActiveStatus (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ActiveStatus;
		}

		static Delegate cb_setActiveStatus_Z;
		static Delegate GetSetActiveStatus_ZHandler ()
		{
			if (cb_setActiveStatus_Z == null)
				cb_setActiveStatus_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetActiveStatus_Z));
			return cb_setActiveStatus_Z;
		}

		/// <summary>
		/// Setter callback for the active flag; it passes the primitive straight to the managed
		/// property.
		/// </summary>
		static void n_SetActiveStatus_Z (IntPtr jnienv, IntPtr native__this, bool activeStatus)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ActiveStatus = activeStatus;
		}

		/// <summary>
		/// Active flag of the account, read through isActiveStatus and written through
		/// setActiveStatus on the Java object.
		/// </summary>
		public virtual unsafe bool ActiveStatus {
			[global::Android.Runtime.RegisterAttribute ("isActiveStatus", "()Z", "GetIsActiveStatusHandler")]
			get {
				const string __id = "isActiveStatus.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[global::Android.Runtime.RegisterAttribute ("setActiveStatus", "(Z)V", "GetSetActiveStatus_ZHandler")]
			set {
				const string __id = "setActiveStatus.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Callback cache for the Ada getter; it follows the same pattern as the other string
		/// accessors.
		/// </summary>
		static Delegate cb_getAda;
		static Delegate GetGetAdaHandler ()
		{
			if (cb_getAda == null)
				cb_getAda = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetAda));
			return cb_getAda;
		}

		static IntPtr n_GetAda (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Ada);
		}

		static Delegate cb_setAda_Ljava_lang_String_;
		static Delegate GetSetAda_Ljava_lang_String_Handler ()
		{
			if (cb_setAda_Ljava_lang_String_ == null)
				cb_setAda_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetAda_Ljava_lang_String_));
			return cb_setAda_Ljava_lang_String_;
		}

		/// <summary>
		/// Setter callback for Ada; the incoming reference stays with the Java caller.
		/// </summary>
		static void n_SetAda_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ada)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var ada = JNIEnv.GetString (native_ada, JniHandleOwnership.DoNotTransfer);
			__this.Ada = ada;
		}

		/// <summary>
		/// String property passed straight through to the Java getAda and setAda methods. The
		/// setter frees its temporary Java string in finally.
		/// </summary>
		public virtual unsafe string Ada {
			[global::Android.Runtime.RegisterAttribute ("getAda", "()Ljava/lang/String;", "GetGetAdaHandler")]
			get {
				const string __id = "getAda.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.RegisterAttribute ("setAda", "(Ljava/lang/String;)V", "GetSetAda_Ljava_lang_String_Handler")]
			set {
				const string __id = "setAda.(Ljava/lang/String;)V";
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
		/// Phone-binding callbacks for the account itself. These static fields are separate from
		/// the fields of the same name in LoginUser, because each class has its own scope.
		/// </summary>
		static Delegate cb_isBindPhone;
		static Delegate GetIsBindPhoneHandler ()
		{
			if (cb_isBindPhone == null)
				cb_isBindPhone = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsBindPhone));
			return cb_isBindPhone;
		}

		static bool n_IsBindPhone (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BindPhone;
		}

		static Delegate cb_setBindPhone_Z;
		static Delegate GetSetBindPhone_ZHandler ()
		{
			if (cb_setBindPhone_Z == null)
				cb_setBindPhone_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetBindPhone_Z));
			return cb_setBindPhone_Z;
		}

		static void n_SetBindPhone_Z (IntPtr jnienv, IntPtr native__this, bool bindPhone)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BindPhone = bindPhone;
		}

		/// <summary>
		/// Phone-binding flag of the account, calling the outer class's isBindPhone and
		/// setBindPhone.
		/// </summary>
		public virtual unsafe bool BindPhone {
			[global::Android.Runtime.RegisterAttribute ("isBindPhone", "()Z", "GetIsBindPhoneHandler")]
			get {
				const string __id = "isBindPhone.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[global::Android.Runtime.RegisterAttribute ("setBindPhone", "(Z)V", "GetSetBindPhone_ZHandler")]
			set {
				const string __id = "setBindPhone.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Callback cache for the distributor type getter.
		/// </summary>
		static Delegate cb_getDistributorType;
		static Delegate GetGetDistributorTypeHandler ()
		{
			if (cb_getDistributorType == null)
				cb_getDistributorType = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetDistributorType));
			return cb_getDistributorType;
		}

		static IntPtr n_GetDistributorType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.DistributorType);
		}

		static Delegate cb_setDistributorType_Ljava_lang_String_;
		static Delegate GetSetDistributorType_Ljava_lang_String_Handler ()
		{
			if (cb_setDistributorType_Ljava_lang_String_ == null)
				cb_setDistributorType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetDistributorType_Ljava_lang_String_));
			return cb_setDistributorType_Ljava_lang_String_;
		}

		static void n_SetDistributorType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_distributorType)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var distributorType = JNIEnv.GetString (native_distributorType, JniHandleOwnership.DoNotTransfer);
			__this.DistributorType = distributorType;
		}

		/// <summary>
		/// Distributor type as a plain string. Its value is not checked here, so whatever the Java
		/// object holds is returned.
		/// </summary>
		public virtual unsafe string DistributorType {
			[global::Android.Runtime.RegisterAttribute ("getDistributorType", "()Ljava/lang/String;", "GetGetDistributorTypeHandler")]
			get {
				const string __id = "getDistributorType.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.RegisterAttribute ("setDistributorType", "(Ljava/lang/String;)V", "GetSetDistributorType_Ljava_lang_String_Handler")]
			set {
				const string __id = "setDistributorType.(Ljava/lang/String;)V";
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
		/// Callback cache for the spouse flag getter.
		/// </summary>
		static Delegate cb_isHasSpouse;
		static Delegate GetIsHasSpouseHandler ()
		{
			if (cb_isHasSpouse == null)
				cb_isHasSpouse = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsHasSpouse));
			return cb_isHasSpouse;
		}

		static bool n_IsHasSpouse (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasSpouse;
		}

		static Delegate cb_setHasSpouse_Z;
		static Delegate GetSetHasSpouse_ZHandler ()
		{
			if (cb_setHasSpouse_Z == null)
				cb_setHasSpouse_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetHasSpouse_Z));
			return cb_setHasSpouse_Z;
		}

		static void n_SetHasSpouse_Z (IntPtr jnienv, IntPtr native__this, bool hasSpouse)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HasSpouse = hasSpouse;
		}

		/// <summary>
		/// Spouse flag. The Java getter is isHasSpouse, and the managed name drops the is prefix.
		/// </summary>
		public virtual unsafe bool HasSpouse {
			[global::Android.Runtime.RegisterAttribute ("isHasSpouse", "()Z", "GetIsHasSpouseHandler")]
			get {
				const string __id = "isHasSpouse.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[global::Android.Runtime.RegisterAttribute ("setHasSpouse", "(Z)V", "GetSetHasSpouse_ZHandler")]
			set {
				const string __id = "setHasSpouse.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Master flag callbacks for the account, separate from those of the user.
		/// </summary>
		static Delegate cb_isMaster;
		static Delegate GetIsMasterHandler ()
		{
			if (cb_isMaster == null)
				cb_isMaster = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsMaster));
			return cb_isMaster;
		}

		static bool n_IsMaster (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Master;
		}

		static Delegate cb_setMaster_Z;
		static Delegate GetSetMaster_ZHandler ()
		{
			if (cb_setMaster_Z == null)
				cb_setMaster_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetMaster_Z));
			return cb_setMaster_Z;
		}

		static void n_SetMaster_Z (IntPtr jnienv, IntPtr native__this, bool master)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Master = master;
		}

		/// <summary>
		/// Master flag of the account, passed through as a primitive like the other booleans.
		/// </summary>
		public virtual unsafe bool Master {
			[global::Android.Runtime.RegisterAttribute ("isMaster", "()Z", "GetIsMasterHandler")]
			get {
				const string __id = "isMaster.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[global::Android.Runtime.RegisterAttribute ("setMaster", "(Z)V", "GetSetMaster_ZHandler")]
			set {
				const string __id = "setMaster.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Callback cache for the union id getter.
		/// </summary>
		static Delegate cb_getUnionId;
		static Delegate GetGetUnionIdHandler ()
		{
			if (cb_getUnionId == null)
				cb_getUnionId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetUnionId));
			return cb_getUnionId;
		}

		static IntPtr n_GetUnionId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.UnionId);
		}

		static Delegate cb_setUnionId_Ljava_lang_String_;
		static Delegate GetSetUnionId_Ljava_lang_String_Handler ()
		{
			if (cb_setUnionId_Ljava_lang_String_ == null)
				cb_setUnionId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetUnionId_Ljava_lang_String_));
			return cb_setUnionId_Ljava_lang_String_;
		}

		static void n_SetUnionId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_unionId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var unionId = JNIEnv.GetString (native_unionId, JniHandleOwnership.DoNotTransfer);
			__this.UnionId = unionId;
		}

		/// <summary>
		/// Union id string of the account, fetched from Java on every read.
		/// </summary>
		public virtual unsafe string UnionId {
			[global::Android.Runtime.RegisterAttribute ("getUnionId", "()Ljava/lang/String;", "GetGetUnionIdHandler")]
			get {
				const string __id = "getUnionId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.RegisterAttribute ("setUnionId", "(Ljava/lang/String;)V", "GetSetUnionId_Ljava_lang_String_Handler")]
			set {
				const string __id = "setUnionId.(Ljava/lang/String;)V";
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
		/// Ticket callbacks of the account, separate from those on LoginUser.
		/// </summary>
		static Delegate cb_getUserTicket;
		static Delegate GetGetUserTicketHandler ()
		{
			if (cb_getUserTicket == null)
				cb_getUserTicket = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetUserTicket));
			return cb_getUserTicket;
		}

		static IntPtr n_GetUserTicket (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.UserTicket);
		}

		static Delegate cb_setUserTicket_Ljava_lang_String_;
		static Delegate GetSetUserTicket_Ljava_lang_String_Handler ()
		{
			if (cb_setUserTicket_Ljava_lang_String_ == null)
				cb_setUserTicket_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetUserTicket_Ljava_lang_String_));
			return cb_setUserTicket_Ljava_lang_String_;
		}

		static void n_SetUserTicket_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userTicket)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var userTicket = JNIEnv.GetString (native_userTicket, JniHandleOwnership.DoNotTransfer);
			__this.UserTicket = userTicket;
		}

		/// <summary>
		/// Ticket string of the account. Each read converts a local Java reference and frees it
		/// right after.
		/// </summary>
		public virtual unsafe string UserTicket {
			[global::Android.Runtime.RegisterAttribute ("getUserTicket", "()Ljava/lang/String;", "GetGetUserTicketHandler")]
			get {
				const string __id = "getUserTicket.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.RegisterAttribute ("setUserTicket", "(Ljava/lang/String;)V", "GetSetUserTicket_Ljava_lang_String_Handler")]
			set {
				const string __id = "setUserTicket.(Ljava/lang/String;)V";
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
		/// Callback cache for the user list getter.
		/// </summary>
		static Delegate cb_getUsersInfo;
		static Delegate GetGetUsersInfoHandler ()
		{
			if (cb_getUsersInfo == null)
				cb_getUsersInfo = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetUsersInfo));
			return cb_getUsersInfo;
		}

		/// <summary>
		/// Returns a local reference to a Java list built from the IList that the managed property
		/// returns.
		/// </summary>
		static IntPtr n_GetUsersInfo (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Lanverix.Logincenter.Model.LoginInfo.LoginUser>.ToLocalJniHandle (__this.UsersInfo);
		}

		static Delegate cb_setUsersInfo_Ljava_util_List_;
		static Delegate GetSetUsersInfo_Ljava_util_List_Handler ()
		{
			if (cb_setUsersInfo_Ljava_util_List_ == null)
				cb_setUsersInfo_Ljava_util_List_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetUsersInfo_Ljava_util_List_));
			return cb_setUsersInfo_Ljava_util_List_;
		}

		/// <summary>
		/// Setter callback: wraps the incoming Java list as a JavaList of LoginUser without taking
		/// over the reference, then assigns it through the managed property.
		/// </summary>
		static void n_SetUsersInfo_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_usersInfo)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var usersInfo = global::Android.Runtime.JavaList<global::Com.Lanverix.Logincenter.Model.LoginInfo.LoginUser>.FromJniHandle (native_usersInfo, JniHandleOwnership.DoNotTransfer);
			__this.UsersInfo = usersInfo;
		}

		/// <summary>
		/// List of linked users, exposed as an IList of LoginUser wrappers over the Java list's
		/// elements.
		/// </summary>
		public virtual unsafe IList<global::Com.Lanverix.Logincenter.Model.LoginInfo.LoginUser> UsersInfo {
			[global::Android.Runtime.RegisterAttribute ("getUsersInfo", "()Ljava/util/List;", "GetGetUsersInfoHandler")]
			get {
				const string __id = "getUsersInfo.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The local list reference is handed to the JavaList wrapper under
				// TransferLocalRef, so this getter does not free it.
				return global::Android.Runtime.JavaList<global::Com.Lanverix.Logincenter.Model.LoginInfo.LoginUser>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.RegisterAttribute ("setUsersInfo", "(Ljava/util/List;)V", "GetSetUsersInfo_Ljava_util_List_Handler")]
			set {
				const string __id = "setUsersInfo.(Ljava/util/List;)V";
				// Converts the managed list to a local Java list reference for the call.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Lanverix.Logincenter.Model.LoginInfo.LoginUser>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Frees the local list reference even if the Java setter throws.
					JNIEnv.DeleteLocalRef (native_value);
					// Keeps the managed list alive until the Java call has finished with the
					// handle made from it.
					global::System.GC.KeepAlive (value);
				}
			}
		}
	}
}
