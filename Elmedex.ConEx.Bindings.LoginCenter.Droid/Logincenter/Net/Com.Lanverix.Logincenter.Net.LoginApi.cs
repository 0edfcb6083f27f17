/*
 * Exposes the static string fields of the Java LoginApi class to managed code as read-write
 * properties, each naming one login-service endpoint (password, SMS, registration, WeChat, token
 * key lookups). Every property goes through the shared _members table, which resolves the Java
 * class and caches field ids by their "NAME.signature" strings. Reads and writes therefore hit the
 * live Java statics rather than a managed copy, so a write changes the value every later Java or
 * managed reader sees. The class can also be instantiated, but only through the parameterless Java
 * constructor, and it holds no instance state of its own.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Logincenter.Net {
	/// <summary>
	/// <para>/** * 登录登出接口 */</para>
	/// </summary>
	/// <java-name>
	/// com/lanverix/logincenter/net/LoginApi
	/// </java-name>
	[global::Android.Runtime.Register ("com/lanverix/logincenter/net/LoginApi", DoNotGenerateAcw=true)]
	public class LoginApi : global::Java.Lang.Object {

		/// <summary>
		/// Maps to the Java static field URL_ADA_PWD. Every URL property below repeats this exact
		/// get/set pattern with only the field name changed, so a change to the pattern belongs in
		/// all of them.
		/// </summary>
		[global::Android.Runtime.Register ("URL_ADA_PWD")]
		public static string UrlAdaPwd {
			get {
				// The id is the Java field name, a dot, and the JNI type descriptor for
				// java.lang.String. A mistake in either half only shows up when the field lookup
				// fails at first use, not at build time.
				const string __id = "URL_ADA_PWD.Ljava/lang/String;";
				// Reads the field's current value on every access and returns a JNI local
				// reference, which the next line takes over.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef lets GetString copy the Java characters into a .NET string and
				// then release the local reference, so repeated reads do not pile up local
				// references.
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "URL_ADA_PWD.Ljava/lang/String;";
				// Builds a new Java string from the managed value; this setter owns the resulting
				// local reference.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					// Wraps the raw handle without taking ownership and stores it in the static
					// field; the Java field keeps its own reference to the string.
					_members.StaticFields.SetValue (__id, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					// Runs in finally so the local reference is freed even when SetValue throws,
					// for example when the field id cannot be resolved.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("URL_BIND_WECHAT")]
		public static string UrlBindWechat {
			get {
				const string __id = "URL_BIND_WECHAT.Ljava/lang/String;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "URL_BIND_WECHAT.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue (__id, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The id string must match the Java field name character for character. Renaming only the
		/// C# property is harmless; changing the string breaks the lookup.
		/// </summary>
		[global::Android.Runtime.Register ("URL_GET_JWKS_BY_USERTICKET")]
		public static string UrlGetJwksByUserticket {
			get {
				const string __id = "URL_GET_JWKS_BY_USERTICKET.Ljava/lang/String;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "URL_GET_JWKS_BY_USERTICKET.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue (__id, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The id is kept exactly as the Java field is spelled; the property name follows that
		/// spelling.
		/// </summary>
		[global::Android.Runtime.Register ("URL_GET_JWT_BY_USER_TIKET")]
		public static string UrlGetJwtByUserTiket {
			get {
				const string __id = "URL_GET_JWT_BY_USER_TIKET.Ljava/lang/String;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "URL_GET_JWT_BY_USER_TIKET.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue (__id, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same read-on-access and write-through behaviour as UrlAdaPwd, for
		/// URL_GET_USER_TIKET_BY_ADA.
		/// </summary>
		[global::Android.Runtime.Register ("URL_GET_USER_TIKET_BY_ADA")]
		public static string UrlGetUserTiketByAda {
			get {
				const string __id = "URL_GET_USER_TIKET_BY_ADA.Ljava/lang/String;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "URL_GET_USER_TIKET_BY_ADA.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue (__id, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("URL_GET_WECHAT_INFO")]
		public static string UrlGetWechatInfo {
			get {
				const string __id = "URL_GET_WECHAT_INFO.Ljava/lang/String;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "URL_GET_WECHAT_INFO.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue (__id, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Reads URL_JWKS itself. UrlGetJwksByUserticket and UrlRefreshJwks are separate fields and
		/// are not derived from this value.
		/// </summary>
		[global::Android.Runtime.Register ("URL_JWKS")]
		public static string UrlJwks {
			get {
				const string __id = "URL_JWKS.Ljava/lang/String;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "URL_JWKS.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue (__id, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same pattern as UrlAdaPwd; a write here replaces the Java static for every caller in the
		/// process.
		/// </summary>
		[global::Android.Runtime.Register ("URL_PHONE_PWD")]
		public static string UrlPhonePwd {
			get {
				const string __id = "URL_PHONE_PWD.Ljava/lang/String;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "URL_PHONE_PWD.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue (__id, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("URL_PHONE_REGISTER")]
		public static string UrlPhoneRegister {
			get {
				const string __id = "URL_PHONE_REGISTER.Ljava/lang/String;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "URL_PHONE_REGISTER.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue (__id, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// URL_PHONE_SMS and URL_PHONE_SMS_LOGIN are distinct fields, each read and written
		/// independently.
		/// </summary>
		[global::Android.Runtime.Register ("URL_PHONE_SMS")]
		public static string UrlPhoneSms {
			get {
				const string __id = "URL_PHONE_SMS.Ljava/lang/String;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "URL_PHONE_SMS.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue (__id, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("URL_PHONE_SMS_LOGIN")]
		public static string UrlPhoneSmsLogin {
			get {
				const string __id = "URL_PHONE_SMS_LOGIN.Ljava/lang/String;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "URL_PHONE_SMS_LOGIN.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue (__id, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("URL_REFRESH_JWKS")]
		public static string UrlRefreshJwks {
			get {
				const string __id = "URL_REFRESH_JWKS.Ljava/lang/String;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "URL_REFRESH_JWKS.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue (__id, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// URL_WECHAT_LOGIN and URL_WECHAT_LOGIN_CODE_INFO are distinct fields, with the same
		/// access pattern as the others.
		/// </summary>
		[global::Android.Runtime.Register ("URL_WECHAT_LOGIN")]
		public static string UrlWechatLogin {
			get {
				const string __id = "URL_WECHAT_LOGIN.Ljava/lang/String;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "URL_WECHAT_LOGIN.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue (__id, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("URL_WECHAT_LOGIN_CODE_INFO")]
		public static string UrlWechatLoginCodeInfo {
			get {
				const string __id = "URL_WECHAT_LOGIN_CODE_INFO.Ljava/lang/String;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "URL_WECHAT_LOGIN_CODE_INFO.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue (__id, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Internal, so only code in this assembly can use it. It returns the Java class handle
		/// already resolved by _members instead of looking the class up again.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object the same per-type member table, which it uses for its
		/// own JNI calls on this instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark LoginApi as the boundary the base uses when
		/// choosing between virtual and non-virtual JNI dispatch for subclasses.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when an existing Java LoginApi object must be wrapped. transfer says whether this
		/// wrapper takes over the passed reference.
		/// </summary>
		protected LoginApi (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Created once per type and shared by all instances and static properties. It resolves the
		/// Java class by its JNI name and caches field and method ids by their id strings.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/lanverix/logincenter/net/LoginApi", typeof (LoginApi));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lanverix.logincenter.net']/class[@name='LoginApi']/constructor[@name='LoginApi' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe LoginApi () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java side created the object first and the runtime has
			// already bound it, so allocating a second Java object here is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Allocates the Java object for GetType(), so a managed subclass gets its own Java
			// class. The Java constructor has not run yet.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is bound before the constructor runs, so any callback from the Java
			// constructor into an override finds this managed peer.
			SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Runs the parameterless Java constructor on the object allocated above.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
