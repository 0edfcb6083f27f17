/*
 * Declares the managed face of the Java interface ILoginView, with seven void callbacks, each
 * mapped onto a Java method by name and JNI signature. Every Register attribute names a handler on
 * ILoginViewInvoker, the type the interface attribute names for wrapping Java objects. Most
 * callbacks take two strings and a model object, two take fewer arguments, and one adds a boolean.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Logincenter.Module.Login {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/interface[@name='ILoginView']"
	[global::Android.Runtime.Register ("com/lanverix/logincenter/module/login/ILoginView", "", "Com.Lanverix.Logincenter.Module.Login.ILoginViewInvoker")]
	public partial interface ILoginView : IJavaObject, IJavaPeerable {

		/// <summary>
		/// Signature (String, String, LoginInfo)V; binding depends on the Java name
		/// doWechatLoginByCodeInfo matching exactly.
		/// </summary>
		[global::Android.Runtime.Register ("doWechatLoginByCodeInfo", "(Ljava/lang/String;Ljava/lang/String;Lcom/lanverix/logincenter/model/LoginInfo;)V", "GetDoWechatLoginByCodeInfo_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_LoginInfo_Handler:Com.Lanverix.Logincenter.Module.Login.ILoginViewInvoker, Elmedex.ConEx.Bindings.LoginCenter.Droid")]
		void DoWechatLoginByCodeInfo (string p0, string p1, global::Com.Lanverix.Logincenter.Model.LoginInfo p2);

		/// <summary>
		/// Same three-argument shape, with UserInfo as the third parameter.
		/// </summary>
		[global::Android.Runtime.Register ("getJWTBack", "(Ljava/lang/String;Ljava/lang/String;Lcom/lanverix/logincenter/model/UserInfo;)V", "GetGetJWTBack_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_Handler:Com.Lanverix.Logincenter.Module.Login.ILoginViewInvoker, Elmedex.ConEx.Bindings.LoginCenter.Droid")]
		void GetJWTBack (string p0, string p1, global::Com.Lanverix.Logincenter.Model.UserInfo p2);

		/// <summary>
		/// Takes a single String and returns void, the shortest signature in this interface.
		/// </summary>
		[global::Android.Runtime.Register ("getJWTPublicKeyBack", "(Ljava/lang/String;)V", "GetGetJWTPublicKeyBack_Ljava_lang_String_Handler:Com.Lanverix.Logincenter.Module.Login.ILoginViewInvoker, Elmedex.ConEx.Bindings.LoginCenter.Droid")]
		void GetJWTPublicKeyBack (string p0);

		/// <summary>
		/// A String, then an AccessTokenInfo, in the same order in the Java signature and the
		/// managed method.
		/// </summary>
		[global::Android.Runtime.Register ("getLoginToken", "(Ljava/lang/String;Lcom/lanverix/logincenter/model/AccessTokenInfo;)V", "GetGetLoginToken_Ljava_lang_String_Lcom_lanverix_logincenter_model_AccessTokenInfo_Handler:Com.Lanverix.Logincenter.Module.Login.ILoginViewInvoker, Elmedex.ConEx.Bindings.LoginCenter.Droid")]
		void GetLoginToken (string p0, global::Com.Lanverix.Logincenter.Model.AccessTokenInfo p1);

		/// <summary>
		/// Three-argument loginData; the overload below shares the Java name, so only the signature
		/// tells the two apart.
		/// </summary>
		[global::Android.Runtime.Register ("loginData", "(Ljava/lang/String;Ljava/lang/String;Lcom/lanverix/logincenter/model/UserInfo;)V", "GetLoginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_Handler:Com.Lanverix.Logincenter.Module.Login.ILoginViewInvoker, Elmedex.ConEx.Bindings.LoginCenter.Droid")]
		void LoginData (string p0, string p1, global::Com.Lanverix.Logincenter.Model.UserInfo p2);

		/// <summary>
		/// The trailing Z in the signature is a Java boolean, mapped to p3. The connector keeps
		/// this handler apart from the one above by the _Z before Handler.
		/// </summary>
		[global::Android.Runtime.Register ("loginData", "(Ljava/lang/String;Ljava/lang/String;Lcom/lanverix/logincenter/model/UserInfo;Z)V", "GetLoginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_ZHandler:Com.Lanverix.Logincenter.Module.Login.ILoginViewInvoker, Elmedex.ConEx.Bindings.LoginCenter.Droid")]
		void LoginData (string p0, string p1, global::Com.Lanverix.Logincenter.Model.UserInfo p2, bool p3);

		/// <summary>
		/// The name regAcount is used as written, since the registered name must equal the Java
		/// method name.
		/// </summary>
		[global::Android.Runtime.Register ("regAcount", "(Ljava/lang/String;Ljava/lang/String;Lcom/lanverix/logincenter/model/UserInfo;)V", "GetRegAcount_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_Handler:Com.Lanverix.Logincenter.Module.Login.ILoginViewInvoker, Elmedex.ConEx.Bindings.LoginCenter.Droid")]
		void RegAcount (string p0, string p1, global::Com.Lanverix.Logincenter.Model.UserInfo p2);

	}
}
