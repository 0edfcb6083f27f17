/*
 * Declares the managed form of the Java interface ILoginPhoneView, with two void methods that take
 * two strings and a model object. ILoginPhoneViewInvoker, named in the interface attribute, wraps
 * Java objects implementing it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Logincenter.Module.Login {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/interface[@name='ILoginPhoneView']"
	[global::Android.Runtime.Register ("com/lanverix/logincenter/module/login/ILoginPhoneView", "", "Com.Lanverix.Logincenter.Module.Login.ILoginPhoneViewInvoker")]
	public partial interface ILoginPhoneView : IJavaObject, IJavaPeerable {

		/// <summary>
		/// Signature (String, String, SmsInfo)V; calls from Java reach GetAuthCode through the
		/// handler that the connector names.
		/// </summary>
		[global::Android.Runtime.Register ("getAuthCode", "(Ljava/lang/String;Ljava/lang/String;Lcom/lanverix/logincenter/model/SmsInfo;)V", "GetGetAuthCode_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_SmsInfo_Handler:Com.Lanverix.Logincenter.Module.Login.ILoginPhoneViewInvoker, Elmedex.ConEx.Bindings.LoginCenter.Droid")]
		void GetAuthCode (string p0, string p1, global::Com.Lanverix.Logincenter.Model.SmsInfo p2);

		/// <summary>
		/// Third parameter is UserInfo here. The Java name loginData is bound together with this
		/// exact signature.
		/// </summary>
		[global::Android.Runtime.Register ("loginData", "(Ljava/lang/String;Ljava/lang/String;Lcom/lanverix/logincenter/model/UserInfo;)V", "GetLoginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_Handler:Com.Lanverix.Logincenter.Module.Login.ILoginPhoneViewInvoker, Elmedex.ConEx.Bindings.LoginCenter.Droid")]
		void LoginData (string p0, string p1, global::Com.Lanverix.Logincenter.Model.UserInfo p2);

	}
}
