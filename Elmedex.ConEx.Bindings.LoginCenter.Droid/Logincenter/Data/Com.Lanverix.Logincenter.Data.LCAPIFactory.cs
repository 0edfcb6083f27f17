/*
 * Wraps the Java LCAPIFactory singleton and carries calls to registerLoginSDK in both directions.
 * Managed callers get the shared instance through Instance and call RegisterLoginSDK, which turns
 * its arguments into JNI values and makes a virtual call into Java. Java callers reach managed
 * code through the handler that the Register attribute names: it lazily builds one cached delegate
 * for n_RegisterLoginSDK, which turns the raw handles back into managed objects and strings and
 * then calls the virtual managed method. The argument order and the JNI descriptor must match in
 * all three places.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Logincenter.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lanverix.logincenter.data']/class[@name='LCAPIFactory']"
	[global::Android.Runtime.Register ("com/lanverix/logincenter/data/LCAPIFactory", DoNotGenerateAcw=true)]
	public class LCAPIFactory : global::Java.Lang.Object {
		/// <summary>
		/// Stays null until the handler is first requested; after that the same delegate is
		/// returned on every call.
		/// </summary>
		static Delegate? cb_registerLoginSDK_Landroid_app_Application_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_IZI;
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lanverix/logincenter/data/LCAPIFactory", typeof (LCAPIFactory));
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

		protected LCAPIFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		/// <summary>
		/// The Register attribute on RegisterLoginSDK names this method as the connector that
		/// supplies the native callback for the Java registerLoginSDK.
		/// </summary>
		static Delegate GetRegisterLoginSDK_Landroid_app_Application_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_IZIHandler ()
		{
			// Nothing is locked here, so two concurrent first calls can each create a delegate;
			// the one written last is the one cached.
			if (cb_registerLoginSDK_Landroid_app_Application_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_IZI == null)
				cb_registerLoginSDK_Landroid_app_Application_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_IZI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZLLLIZI_V) n_RegisterLoginSDK_Landroid_app_Application_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_IZI);
			return cb_registerLoginSDK_Landroid_app_Application_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_IZI;
		}

		/// <summary>
		/// Parameter order mirrors the descriptor (Application, boolean, three Strings, int,
		/// boolean, int), after the JNI environment and the receiver.
		/// </summary>
		static void n_RegisterLoginSDK_Landroid_app_Application_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_IZI (IntPtr jnienv, IntPtr native__this, IntPtr native_application, bool isDebug, IntPtr native_APP_ID, IntPtr native_APP_SECRET, IntPtr native_APP_CHANNEL_ID, int showType, bool enableWechatLogin, int pageThemes)
		{
			// DoNotTransfer leaves the caller as owner of these references, so the wrappers never
			// delete them; the null-forgiving operators only silence warnings and pass nulls
			// through.
			global::Com.Lanverix.Logincenter.Data.LCAPIFactory __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Data.LCAPIFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.App.Application? application = global::Java.Lang.Object.GetObject<global::Android.App.Application> (native_application, JniHandleOwnership.DoNotTransfer);
			string? APP_ID = JNIEnv.GetString (native_APP_ID, JniHandleOwnership.DoNotTransfer);
			string? APP_SECRET = JNIEnv.GetString (native_APP_SECRET, JniHandleOwnership.DoNotTransfer);
			string? APP_CHANNEL_ID = JNIEnv.GetString (native_APP_CHANNEL_ID, JniHandleOwnership.DoNotTransfer);
			// Dispatches virtually, so a managed override of RegisterLoginSDK receives calls that
			// come from Java.
			__this.RegisterLoginSDK (application!, isDebug, APP_ID!, APP_SECRET!, APP_CHANNEL_ID!, showType, enableWechatLogin, pageThemes);
		}

		public static unsafe global::Com.Lanverix.Logincenter.Data.LCAPIFactory? Instance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.data']/class[@name='LCAPIFactory']/method[@name='getInstance' and count(parameter)=0]"
			[Register ("getInstance", "()Lcom/lanverix/logincenter/data/LCAPIFactory;", "")]
			get {
				// TransferLocalRef gives the wrapper ownership of the local reference that
				// getInstance returns; if Java returns null, the result is null.
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Data.LCAPIFactory> (_members.StaticMethods.InvokeObjectMethod ("getInstance.()Lcom/lanverix/logincenter/data/LCAPIFactory;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.data']/class[@name='LCAPIFactory']/method[@name='registerLoginSDK' and count(parameter)=8 and parameter[1][@type='android.app.Application'] and parameter[2][@type='boolean'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='int'] and parameter[7][@type='boolean'] and parameter[8][@type='int']]"
		[Register ("registerLoginSDK", "(Landroid/app/Application;ZLjava/lang/String;Ljava/lang/String;Ljava/lang/String;IZI)V", "GetRegisterLoginSDK_Landroid_app_Application_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_IZIHandler")]
		public virtual unsafe void RegisterLoginSDK (global::Android.App.Application application, bool isDebug, string APP_ID, string APP_SECRET, string APP_CHANNEL_ID, int showType, bool enableWechatLogin, int pageThemes)
		{
			// The three strings become Java local references here; the finally block releases them
			// after the call, whether it returns or throws.
			IntPtr native_APP_ID = JNIEnv.NewString (APP_ID);
			IntPtr native_APP_SECRET = JNIEnv.NewString (APP_SECRET);
			IntPtr native_APP_CHANNEL_ID = JNIEnv.NewString (APP_CHANNEL_ID);
			try {
				// Eight slots, one for each parameter in the descriptor, in the same order; a
				// count or order that differs from the signature would misread the arguments on
				// the Java side.
				JniArgumentValue* __args = stackalloc JniArgumentValue [8];
				// A null application is passed to Java as a null reference and is not rejected
				// here.
				__args [0] = new JniArgumentValue (application == null ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
				__args [1] = new JniArgumentValue (isDebug);
				__args [2] = new JniArgumentValue (native_APP_ID);
				__args [3] = new JniArgumentValue (native_APP_SECRET);
				__args [4] = new JniArgumentValue (native_APP_CHANNEL_ID);
				__args [5] = new JniArgumentValue (showType);
				__args [6] = new JniArgumentValue (enableWechatLogin);
				__args [7] = new JniArgumentValue (pageThemes);
				// The lookup key joins the method name and its JNI signature with a dot, and it
				// must match the Java method exactly.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("registerLoginSDK.(Landroid/app/Application;ZLjava/lang/String;Ljava/lang/String;Ljava/lang/String;IZI)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_APP_ID);
				JNIEnv.DeleteLocalRef (native_APP_SECRET);
				JNIEnv.DeleteLocalRef (native_APP_CHANNEL_ID);
				// Keeps the application wrapper reachable until the Java call has finished, so its
				// handle stays valid for the whole call.
				GC.KeepAlive (application);
			}
		}

	}
}
