/*
 * Gives the runtime a concrete type for wrapping Java instances of the abstract builder when no
 * managed subclass is bound, so Build has a body that calls the Java method.
 */
using System;

using Android.Runtime;

using Java.Interop;

namespace Com.Zhy.Http.Okhttp.Builder
{
	[Register ("com/zhy/http/okhttp/builder/OkHttpRequestBuilder", DoNotGenerateAcw = true)]
	internal class OkHttpRequestBuilderInvoker : OkHttpRequestBuilder
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/zhy/http/okhttp/builder/OkHttpRequestBuilder", typeof (OkHttpRequestBuilderInvoker));

		public OkHttpRequestBuilderInvoker (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}

		public override JniPeerMembers JniPeerMembers => _members;

		protected override Type ThresholdType => _members.ManagedPeerType;

		[Register("build", "()Lcom/zhy/http/okhttp/request/RequestCall;", "GetBuildHandler")]
		public override unsafe Com.Zhy.Http.Okhttp.Request.RequestCall Build()
		{
			// Calls the Java build through the object's own class, so the concrete Java subclass
			// chooses the result.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("build.()Lcom/zhy/http/okhttp/request/RequestCall;", this, null);
			return Java.Lang.Object.GetObject<Com.Zhy.Http.Okhttp.Request.RequestCall> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
