/*
 * Exposes the Java UserModule singleton's user fields as managed properties, and its cleanInfo
 * method. Each property reads and writes the Java instance field directly through JNI, using a key
 * made of the field name and its JNI type. The string getters take ownership of the returned local
 * reference and copy it into a managed string. The string setters build a temporary Java string,
 * store it, and then delete the local reference. CleanInfo is a virtual call into Java; its
 * handler and n_CleanInfo route calls coming from Java back to the managed method, and the same
 * Instance object serves both reads and CleanInfo.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Logincenter.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lanverix.logincenter.data']/class[@name='UserModule']"
	[global::Android.Runtime.Register ("com/lanverix/logincenter/data/UserModule", DoNotGenerateAcw=true)]
	public class UserModule : global::Java.Lang.Object {
		/// <summary>
		/// Built lazily in GetCleanInfoHandler and then reused for every native registration of
		/// cleanInfo.
		/// </summary>
		static Delegate cb_cleanInfo;
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lanverix/logincenter/data/UserModule", typeof (UserModule));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.data']/class[@name='UserModule']/field[@name='headPhotoPath']"
		[Register ("headPhotoPath")]
		public string? HeadPhotoPath {
			get {
				// The key is the field name plus its JNI type; a mismatch with the Java field
				// makes the lookup fail at first access.
				const string __id = "headPhotoPath.Ljava/lang/String;";
				try {
					var __rm = _members.InstanceFields.GetObjectValue (__id, this);
					// TransferLocalRef lets GetString free the local reference after copying the
					// text, so repeated reads do not pile up local references.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			set {
				const string __id = "headPhotoPath.Ljava/lang/String;";
				// The Java string exists only as a local reference; the field keeps its own
				// reference to the string, so deleting the local reference in finally leaves the
				// stored value in place.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.data']/class[@name='UserModule']/field[@name='loginPhone']"
		[Register ("loginPhone")]
		public string? LoginPhone {
			get {
				// Same read pattern as HeadPhotoPath, on the loginPhone field.
				const string __id = "loginPhone.Ljava/lang/String;";
				try {
					var __rm = _members.InstanceFields.GetObjectValue (__id, this);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			set {
				// Same write pattern as HeadPhotoPath, on the loginPhone field.
				const string __id = "loginPhone.Ljava/lang/String;";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.data']/class[@name='UserModule']/field[@name='name']"
		[Register ("name")]
		public string? Name {
			get {
				// Reads the name field with the same key format and ownership transfer as the
				// other string properties.
				const string __id = "name.Ljava/lang/String;";
				try {
					var __rm = _members.InstanceFields.GetObjectValue (__id, this);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			set {
				const string __id = "name.Ljava/lang/String;";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.data']/class[@name='UserModule']/field[@name='token']"
		[Register ("token")]
		public string? Token {
			get {
				// Reads the token field as a plain Java String field, with no conversion beyond
				// copying it to a managed string.
				const string __id = "token.Ljava/lang/String;";
				try {
					var __rm = _members.InstanceFields.GetObjectValue (__id, this);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			set {
				// Writes the token field directly; no Java setter or method runs, so any Java-side
				// logic around the field is bypassed.
				const string __id = "token.Ljava/lang/String;";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.data']/class[@name='UserModule']/field[@name='userId']"
		[Register ("userId")]
		public long UserId {
			get {
				// J is the JNI code for a 64-bit long, which matches the C# long and
				// GetInt64Value; no string conversion or reference cleanup is needed.
				const string __id = "userId.J";
				long __ret = _members.InstanceFields.GetInt64Value (__id, this);
				return __ret;
			}
			set {
				const string __id = "userId.J";
				// A primitive value is passed straight through, so no local reference is created
				// or deleted.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected UserModule (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.data']/class[@name='UserModule']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.Lanverix.Logincenter.Data.UserModule? Instance {
			[Register ("getInstance", "()Lcom/lanverix/logincenter/data/UserModule;", "")]
			get {
				// Calls the static getInstance on each access and wraps the returned local
				// reference; a null from Java gives a null result.
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Data.UserModule> (_members.StaticMethods.InvokeObjectMethod ("getInstance.()Lcom/lanverix/logincenter/data/UserModule;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetCleanInfoHandler ()
		{
			// Lazy initialisation without a lock; the delegate that is stored last is the one that
			// stays cached.
			if (cb_cleanInfo == null)
				cb_cleanInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CleanInfo);
			return cb_cleanInfo;
		}

		static void n_CleanInfo (IntPtr jnienv, IntPtr native__this)
		{
			// The receiver handle belongs to the Java caller (DoNotTransfer); the null-forgiving
			// operator only silences warnings.
			global::Com.Lanverix.Logincenter.Data.UserModule __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Data.UserModule> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CleanInfo ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.data']/class[@name='UserModule']/method[@name='cleanInfo' and count(parameter)=0]"
		[Register ("cleanInfo", "()V", "GetCleanInfoHandler")]
		public virtual unsafe void CleanInfo ()
		{
			// A virtual call with no arguments, so no argument array is allocated.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("cleanInfo.()V", this, null);
		}

	}
}
