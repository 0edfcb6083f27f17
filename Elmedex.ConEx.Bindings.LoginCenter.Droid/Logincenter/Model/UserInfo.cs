/*
 * Managed peer for the Java UserInfo class, used as the third argument of several login callbacks.
 * It only wraps a JNI handle. Each override reads from the single static _members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Logincenter.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='UserInfo']"
	[global::Android.Runtime.Register ("com/lanverix/logincenter/model/UserInfo", DoNotGenerateAcw=true)]
	public partial class UserInfo : global::Java.Lang.Object {

		/// <summary>
		/// The JNI class path here must match the Java class, since every handle below is looked up
		/// through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lanverix/logincenter/model/UserInfo", typeof (UserInfo));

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
		/// Takes over or borrows the given reference, as transfer directs.
		/// </summary>
		protected UserInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
