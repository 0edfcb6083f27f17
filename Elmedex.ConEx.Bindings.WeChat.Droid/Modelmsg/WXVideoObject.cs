/*
 * Binds a Java class with no public managed constructor, so C# code can only wrap Java instances
 * that already exist.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.MM.Opensdk.Modelmsg {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/class[@name='WXVideoObject']"
	[global::Android.Runtime.Register ("com/tencent/mm/opensdk/modelmsg/WXVideoObject", DoNotGenerateAcw=true)]
	public partial class WXVideoObject : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/mm/opensdk/modelmsg/WXVideoObject", typeof (WXVideoObject));

		internal static IntPtr class_ref {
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
		/// Wraps an existing handle and adopts or copies the reference according to transfer; only
		/// subclasses can reach it.
		/// </summary>
		protected WXVideoObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
