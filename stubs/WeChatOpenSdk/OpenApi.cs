// Stands in for the WeChat open SDK's Java classes (com.tencent.mm.opensdk.openapi): the Java code
// that the WeChat binding (Elmedex.ConEx.Bindings.WeChat.Droid) calls through JNI. This host has no WeChat app installed, so the API
// answers as the SDK does on such a phone: registration is recorded, nothing can be sent.
using Android.Runtime;

namespace WeChatOpenSdk
{
	[JavaClass ("com/tencent/mm/opensdk/openapi/WXAPIFactory")]
	public static class WXAPIFactory
	{
		public static WXApi createWXAPI (object context, string appId, bool checkSignature) => new WXApi (appId, checkSignature);
	}

	[JavaClass ("com/tencent/mm/opensdk/openapi/WXApiImplV10")]
	[JavaClass ("com/tencent/mm/opensdk/openapi/IWXAPI")]
	public sealed class WXApi
	{
		// The package a WeChat install has on a phone; none is installed on this host.
		public const string WeChatPackage = "com.tencent.mm";

		public WXApi (string appId, bool checkSignature)
		{
			AppId = appId;
			CheckSignature = checkSignature;
		}

		public string AppId { get; private set; }
		public bool CheckSignature { get; }
		public bool Registered { get; private set; }

		public bool isWXAppInstalled () => false;

		public bool registerApp (string appId)
		{
			AppId = appId ?? AppId;
			Registered = !string.IsNullOrEmpty (AppId);
			return Registered;
		}

		// A request reaches WeChat only through the installed app.
		public bool sendReq (JavaInstance req) => Registered && isWXAppInstalled ();
	}
}
