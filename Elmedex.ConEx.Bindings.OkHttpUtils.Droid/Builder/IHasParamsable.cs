/*
 * Declares two managed interfaces bound to Java interfaces: one that adds request parameters and
 * returns the request builder, and one for a cookie store's removeAll. Each Register attribute
 * ties a member to a Java method by name and JNI signature. It also names the handler getter, and
 * the invoker type and assembly, that supply the Java-to-managed delegate.
 */
namespace Com.Zhy.Http.Okhttp.Builder
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.zhy.http.okhttp.builder']/interface[@name='HasParamsable']"
	[global::Android.Runtime.Register ("com/zhy/http/okhttp/builder/HasParamsable", "", "Com.Zhy.Http.Okhttp.Builder.IHasParamsableInvoker")]
	public interface IHasParamsable : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// Takes two Java strings and returns the builder, so calls can be chained. After the
		/// colon, the third argument gives the invoker type and the assembly that hold the handler
		/// getter.
		/// </summary>
		[global::Android.Runtime.Register ("addParams", "(Ljava/lang/String;Ljava/lang/String;)Lcom/zhy/http/okhttp/builder/OkHttpRequestBuilder;", "GetAddParams_Ljava_lang_String_Ljava_lang_String_Handler:Com.Zhy.Http.Okhttp.Builder.IHasParamsableInvoker, Elmedex.ConEx.Bindings.OkHttpUtils.Droid")]
		global::Com.Zhy.Http.Okhttp.Builder.OkHttpRequestBuilder AddParams (string p0, string p1);

		/// <summary>
		/// The string dictionary stands for the java.util.Map in the JNI signature. Like AddParams,
		/// it returns the builder.
		/// </summary>
		[global::Android.Runtime.Register ("params", "(Ljava/util/Map;)Lcom/zhy/http/okhttp/builder/OkHttpRequestBuilder;", "GetParams_Ljava_util_Map_Handler:Com.Zhy.Http.Okhttp.Builder.IHasParamsableInvoker, Elmedex.ConEx.Bindings.OkHttpUtils.Droid")]
		global::Com.Zhy.Http.Okhttp.Builder.OkHttpRequestBuilder Params (global::System.Collections.Generic.IDictionary<string, string> p0);

	}
}

namespace Com.Zhy.Http.Okhttp.Cookie.Store
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.zhy.http.okhttp.cookie.store']/interface[@name='CookieStore']"
	[global::Android.Runtime.Register ("com/zhy/http/okhttp/cookie/store/CookieStore", "", "Com.Zhy.Http.Okhttp.Cookie.Store.ICookieStoreInvoker")]
	public partial interface ICookieStore : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp.cookie.store']/interface[@name='CookieStore']/method[@name='removeAll' and count(parameter)=0]"
		[global::Android.Runtime.Register ("removeAll", "()Z", "GetRemoveAllHandler:Com.Zhy.Http.Okhttp.Cookie.Store.ICookieStoreInvoker, Elmedex.ConEx.Bindings.OkHttpUtils.Droid")]
		bool RemoveAll ();

	}
}
