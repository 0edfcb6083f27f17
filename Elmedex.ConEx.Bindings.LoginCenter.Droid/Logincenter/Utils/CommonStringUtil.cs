/*
 * Mirrors a Java class of fixed strings: response codes, storage and result keys, base addresses
 * and relative URL templates. All but one are C# constants, so their values are compiled into
 * every caller and stay the same if the Java side changes, until callers are rebuilt. BASE_URL is
 * the exception: it is a mutable Java static field. The BaseUrl property reads and writes it
 * through JNI on every access, so Java code and managed code share that one value.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Logincenter.Utils;

/// <summary>
/// DoNotGenerateAcw=true means no Java wrapper class is generated, so the registered name must
/// match an existing Java class for member lookups to succeed.
/// </summary>
[Register("com/lanverix/logincenter/utils/CommonStringUtil", DoNotGenerateAcw=true)]
public class CommonStringUtil : Java.Lang.Object
{

	[Register ("ACCESS_TOKEN")]
	public const string AccessToken = "access_token";
	/// <summary>
	/// Nothing is cached here: each get fetches the current Java static and each set replaces it,
	/// so a value written from Java is seen on the next read.
	/// </summary>
	[Register ("BASE_URL")]
	public static string BaseUrl {
		get {
			// The key is the field name, a dot, then the JNI type descriptor; a descriptor that
			// does not match the field's declared Java type makes the lookup fail.
			var __rm = _members.StaticFields.GetObjectValue ("BASE_URL.Ljava/lang/String;");
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} set {
			// The managed string becomes a new Java local reference, and the finally block deletes
			// it even when SetValue throws, so repeated sets do not fill the local reference
			// table.
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				_members.StaticFields.SetValue ("BASE_URL.Ljava/lang/String;", new JniObjectReference (native_value));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	[Register ("CHANGE_IMAGE_PATH")]
	public const string ChangeImagePath = "/lanverix/logincenter/cache/img/";

	/// <summary>
	/// Response codes are strings, so callers compare them as strings. The two success values,
	/// CodeResponseSuccess and CodeResponseSuccessCommon, are distinct, and a check against one
	/// does not match the other.
	/// </summary>
	[Register ("CODE_RESPONSE_FAIL")]
	public const string CodeResponseFail = "406";

	[Register ("CODE_RESPONSE_NETWOEK_FAIL")]
	public const string CodeResponseNetwoekFail = "606";

	[Register ("CODE_RESPONSE_SUCCESS")]
	public const string CodeResponseSuccess = "200";

	[Register ("CODE_RESPONSE_SUCCESS_COMMON")]
	public const string CodeResponseSuccessCommon = "0";

	[Register ("CODE_RESPONSE_TOKEN_TIME_OUT")]
	public const string CodeResponseTokenTimeOut = "401";

	[Register ("DATA_LOGIN_JWT_REFRESH_TOKEN")]
	public const string DataLoginJwtRefreshToken = "data_login_jwt_refresh_token";

	[Register ("DATA_LOGIN_JWT_TOKEN")]
	public const string DataLoginJwtToken = "data_login_jwt_token";

	[Register ("DEBUG_BASE_IMAGE_URL")]
	public const string DebugBaseImageUrl = "http://203.0.113.10/";

	[Register ("DEBUG_BASE_URL")]
	public const string DebugBaseUrl = "https://qa.login.example/";

	[Register ("DEBUG_URL_LOGIN_CONTENT")]
	public const string DebugUrlLoginContent = "https://info.example/pages/14032601.html";

	[Register ("DEBUG_URL_LOGIN_PRIVATE")]
	public const string DebugUrlLoginPrivate = "https://info.example/pages/14032608.html";

	[Register ("REFRESH_TOKEN")]
	public const string RefreshToken = "refresh_token";

	[Register ("RELEASE_BASE_IMAGE_URL")]
	public const string ReleaseBaseImageUrl = "https://login.example/";

	[Register ("RELEASE_BASE_URL")]
	public const string ReleaseBaseUrl = "https://login.example/";

	[Register ("RELEASE_URL_LOGIN_CONTENT")]
	public const string ReleaseUrlLoginContent = "https://info.example/pages/14032601.html";

	[Register ("RELEASE_URL_LOGIN_PRIVATE")]
	public const string ReleaseUrlLoginPrivate = "https://info.example/pages/14032608.html";

	[Register ("TAG_LOGIN_ADA")]
	public const string TagLoginAda = "tag_login_ada";

	[Register ("TAG_LOGIN_NAME")]
	public const string TagLoginName = "tag_login_name";

	[Register ("TAG_LOGIN_PASSWORD")]
	public const string TagLoginPassword = "tag_login_password";

	[Register ("TAG_LOGIN_PHONE")]
	public const string TagLoginPhone = "tag_login_phone";

	[Register ("TAG_LOGIN_TOKEN")]
	public const string TagLoginToken = "tag_login_token";

	[Register ("TAG_RESULT_USER_INFO")]
	public const string TagResultUserInfo = "tag_result_user_info";

	[Register ("TAG_UUID")]
	public const string TagUuid = "tag_uuid";

	[Register ("TAG_WEB_RESULT_ADA")]
	public const string TagWebResultAda = "tag_web_result_ada";

	[Register ("TAG_WEB_RESULT_PHONE")]
	public const string TagWebResultPhone = "tag_web_result_phone";

	[Register ("TAG_WEB_RESULT_USER_TICKET")]
	public const string TagWebResultUserTicket = "tag_web_result_user_ticket";

	[Register ("TOKEN_EXPIRE_TIME")]
	public const string TokenExpireTime = "expire_time";

	/// <summary>
	/// The templates use Java positional specifiers such as %1$s and %3$d, which .NET string.Format
	/// does not replace, so they need Java-style formatting; a %d slot takes an integer argument.
	/// </summary>
	[Register ("URL_BIND_ADA")]
	public const string UrlBindAda = "alc/bindphone/binding?channel=%1$s&token=%2$s&userType=%3$d";

	/// <summary>
	/// Templates that end in channelId= take the channel id by plain concatenation rather than
	/// through a format slot.
	/// </summary>
	[Register ("URL_FORGET_ADA")]
	public const string UrlForgetAda = "alc/forget/adaNoByPhoneNum?redirectUrl=setAcountNum&channelId=";

	[Register ("URL_FORGET_PASSWORD")]
	public const string UrlForgetPassword = "alc/forget/passwordByCode?redirectUrl=setAcountNum&channelId=";

	[Register ("URL_PFOA_REG")]
	public const string UrlPfoaReg = "alc/forget/PFOARegister?redirectUrl=setAcountNum&channelId=%1$s&mobileNumber=%2$s";

	[Register ("URL_WECHAT_BIND_ADA")]
	public const string UrlWechatBindAda = "alc/bindphone/bindingForWeChat?channel=%1$s&token=%2$s&userType=%3$d&unionId=%4$s&bindUserticket=%5$s&isNeedBindWechat=%6$s";

	internal static IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	protected CommonStringUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// Built once per type, this caches JNI lookups keyed by the name and signature strings used in
	/// this class, so the class path must match the Java class exactly.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/lanverix/logincenter/utils/CommonStringUtil", typeof (CommonStringUtil));

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lanverix.logincenter.utils']/class[@name='CommonStringUtil']/constructor[@name='CommonStringUtil' and count(parameter)=0]"
	[Register (".ctor", "()V", "")]
	public CommonStringUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Handle is already set when this wrapper is being attached to a Java object that exists,
		// so the Java constructor is not run a second time.
		if (Handle != IntPtr.Zero)
			return;

		unsafe {
			JniArgumentValue* __args = stackalloc JniArgumentValue [0];
			// StartCreateInstance allocates the Java object and SetHandle binds it to this
			// wrapper. FinishCreateInstance then runs the no-argument Java constructor on that
			// same bound object, which is why this order is needed.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
		}
	}
}
