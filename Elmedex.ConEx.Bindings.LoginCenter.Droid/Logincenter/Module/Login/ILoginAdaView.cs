/*
 * Declares the managed form of the Java interface ILoginAdaView: two void callbacks, each taking
 * two strings and a model object. The interface attribute names ILoginAdaViewInvoker as the type
 * that wraps Java objects implementing it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Logincenter.Module.Login {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/interface[@name='ILoginAdaView']"
	[global::Android.Runtime.Register ("com/lanverix/logincenter/module/login/ILoginAdaView", "", "Com.Lanverix.Logincenter.Module.Login.ILoginAdaViewInvoker")]
	public partial interface ILoginAdaView : IJavaObject, IJavaPeerable {

		/// <summary>
		/// The JNI signature is String, String, UserInfo, returning void. The connector names the
		/// invoker's handler method that supplies the delegate for calls coming from Java.
		/// </summary>
		[global::Android.Runtime.Register ("loginByPhoneData", "(Ljava/lang/String;Ljava/lang/String;Lcom/lanverix/logincenter/model/UserInfo;)V", "GetLoginByPhoneData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_Handler:Com.Lanverix.Logincenter.Module.Login.ILoginAdaViewInvoker, Elmedex.ConEx.Bindings.LoginCenter.Droid")]
		void LoginByPhoneData (string p0, string p1, global::Com.Lanverix.Logincenter.Model.UserInfo p2);

		/// <summary>
		/// Same shape, but the third parameter is LoginInfo. Name and signature must both match the
		/// Java method for calls to reach it.
		/// </summary>
		[global::Android.Runtime.Register ("loginData", "(Ljava/lang/String;Ljava/lang/String;Lcom/lanverix/logincenter/model/LoginInfo;)V", "GetLoginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_LoginInfo_Handler:Com.Lanverix.Logincenter.Module.Login.ILoginAdaViewInvoker, Elmedex.ConEx.Bindings.LoginCenter.Droid")]
		void LoginData (string p0, string p1, global::Com.Lanverix.Logincenter.Model.LoginInfo p2);

	}
}
