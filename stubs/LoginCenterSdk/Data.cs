// Stands in for the login-center SDK's Java classes (com.lanverix.logincenter.data): the SDK
// entry points the login-center binding (Elmedex.ConEx.Bindings.LoginCenter.Droid) calls through JNI. It answers as a working, signed-out service:
// registration is kept, and no user is signed in until the SDK's own login pages run.
using Android.Runtime;

namespace LoginCenterSdk
{
	[JavaClass ("com/lanverix/logincenter/data/LCAPIFactory")]
	public sealed class LCAPIFactory
	{
		static readonly LCAPIFactory instance = new LCAPIFactory ();

		public static LCAPIFactory getInstance () => instance;

		public object Application { get; private set; }
		public bool IsDebug { get; private set; }
		public string AppId { get; private set; }
		public string AppSecret { get; private set; }
		public string ChannelId { get; private set; }
		public int ShowType { get; private set; }
		public bool WechatLoginEnabled { get; private set; }
		public int PageThemes { get; private set; }

		public void registerLoginSDK (object application, bool isDebug, string appId, string appSecret, string channelId, int showType, bool enableWechatLogin, int pageThemes)
		{
			Application = application;
			IsDebug = isDebug;
			AppId = appId;
			AppSecret = appSecret;
			ChannelId = channelId;
			ShowType = showType;
			WechatLoginEnabled = enableWechatLogin;
			PageThemes = pageThemes;
		}
	}

	[JavaClass ("com/lanverix/logincenter/data/UserModule")]
	public sealed class UserModule
	{
		static readonly UserModule instance = new UserModule ();

		public static UserModule getInstance () => instance;

		// The signed-in user's token, set by the SDK's login pages; none here until then.
		public string AccessToken { get; set; }

		public void cleanInfo () => AccessToken = null;
	}
}
