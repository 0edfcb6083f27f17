/*
 * Binds a sealed Java class and its nested member-less interface IMediaObject. With only an
 * internal wrapping constructor, code outside this assembly cannot create one and gets instances
 * only as wrappers around existing Java objects.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.MM.Opensdk.Modelmsg {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/class[@name='WXMediaMessage']"
	[global::Android.Runtime.Register ("com/tencent/mm/opensdk/modelmsg/WXMediaMessage", DoNotGenerateAcw=true)]
	public sealed partial class WXMediaMessage : global::Java.Lang.Object {

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.mm.opensdk.modelmsg']/interface[@name='WXMediaMessage.IMediaObject']"
		[Register ("com/tencent/mm/opensdk/modelmsg/WXMediaMessage$IMediaObject", "", "")]
		public partial interface IMediaObject : IJavaObject, IJavaPeerable {
		}

		/// <summary>
		/// Covers only the outer Java class; the nested interface is registered under its own
		/// $-separated Java name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/mm/opensdk/modelmsg/WXMediaMessage", typeof (WXMediaMessage));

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
		/// Internal, because the class is sealed and this wrapping constructor is the only one, so
		/// only this assembly can attach a wrapper to an existing Java handle.
		/// </summary>
		internal WXMediaMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
