/*
 * Exposes a Java logging interface to .NET: each member is bound by its Register attribute to the
 * same-letter Java method taking two strings, with Java-side calls dispatched through handlers on
 * ILogInvoker.
 */
namespace Com.Tencent.MM.Opensdk.Utils
{
	using System;

	using Android.Runtime;
	using Java.Interop;

	/// <summary>
	/// The third argument names the invoker type used to wrap Java objects implementing this
	/// interface.
	/// </summary>
	[global::Android.Runtime.Register ("com/tencent/mm/opensdk/utils/ILog", "", "Com.Tencent.MM.Opensdk.Utils.ILogInvoker")]
	public interface ILog : IJavaObject, IDisposable, IJavaPeerable {

		/// <summary>
		/// The signature means two Java String arguments and a void return; the handler name must
		/// match a static method on ILogInvoker in this assembly.
		/// </summary>
		[global::Android.Runtime.Register ("d", "(Ljava/lang/String;Ljava/lang/String;)V", "GetD_Ljava_lang_String_Ljava_lang_String_Handler:Com.Tencent.MM.Opensdk.Utils.ILogInvoker, Elmedex.ConEx.Bindings.WeChat.Droid")]
		void D (string p0, string p1);

		[global::Android.Runtime.Register ("e", "(Ljava/lang/String;Ljava/lang/String;)V", "GetE_Ljava_lang_String_Ljava_lang_String_Handler:Com.Tencent.MM.Opensdk.Utils.ILogInvoker, Elmedex.ConEx.Bindings.WeChat.Droid")]
		void E (string p0, string p1);

		[global::Android.Runtime.Register ("i", "(Ljava/lang/String;Ljava/lang/String;)V", "GetI_Ljava_lang_String_Ljava_lang_String_Handler:Com.Tencent.MM.Opensdk.Utils.ILogInvoker, Elmedex.ConEx.Bindings.WeChat.Droid")]
		void I (string p0, string p1);

		[global::Android.Runtime.Register ("v", "(Ljava/lang/String;Ljava/lang/String;)V", "GetV_Ljava_lang_String_Ljava_lang_String_Handler:Com.Tencent.MM.Opensdk.Utils.ILogInvoker, Elmedex.ConEx.Bindings.WeChat.Droid")]
		void V (string p0, string p1);

		/// <summary>
		/// As with the other members, changing the signature or handler string breaks dispatch from
		/// Java.
		/// </summary>
		[global::Android.Runtime.Register ("w", "(Ljava/lang/String;Ljava/lang/String;)V", "GetW_Ljava_lang_String_Ljava_lang_String_Handler:Com.Tencent.MM.Opensdk.Utils.ILogInvoker, Elmedex.ConEx.Bindings.WeChat.Droid")]
		void W (string p0, string p1);

	}
}
