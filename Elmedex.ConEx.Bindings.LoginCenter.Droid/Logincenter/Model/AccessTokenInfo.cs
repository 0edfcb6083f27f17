/*
 * Wraps the Java AccessTokenInfo model of the login-center library so that Java instances can
 * cross into managed code as this type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Logincenter.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='AccessTokenInfo']"
	[global::Android.Runtime.Register ("com/lanverix/logincenter/model/AccessTokenInfo", DoNotGenerateAcw=true)]
	public partial class AccessTokenInfo : global::Java.Lang.Object {

		/// <summary>
		/// Static, so the Java class is looked up only once for the whole type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lanverix/logincenter/model/AccessTokenInfo", typeof (AccessTokenInfo));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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

		/// <summary>
		/// Transfer states who owns the incoming JNI reference, for example whether the wrapper
		/// takes over a local reference.
		/// </summary>
		protected AccessTokenInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
