/*
 * Wraps an existing Java SmsInfo object so managed code can hold and pass it; it has no members
 * beyond JNI plumbing. The one static _members instance supplies every class handle and type that
 * the overrides below return.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Logincenter.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='SmsInfo']"
	[global::Android.Runtime.Register ("com/lanverix/logincenter/model/SmsInfo", DoNotGenerateAcw=true)]
	public partial class SmsInfo : global::Java.Lang.Object {

		/// <summary>
		/// Binds the JNI class name to this managed type, so the name must equal the Java class
		/// path.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lanverix/logincenter/model/SmsInfo", typeof (SmsInfo));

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
		/// Wraps an existing reference; transfer says whether ownership of it passes to this
		/// object.
		/// </summary>
		protected SmsInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
