/*
 * Wraps a Java enum type. The class derives from Java.Lang.Enum and is sealed, so its instances
 * stand for the Java enum's values and it cannot be subclassed in managed code.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Logincenter.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='ModalDirection']"
	[global::Android.Runtime.Register ("com/lanverix/logincenter/model/ModalDirection", DoNotGenerateAcw=true)]
	public sealed partial class ModalDirection : global::Java.Lang.Enum {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lanverix/logincenter/model/ModalDirection", typeof (ModalDirection));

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
		/// Internal rather than protected, matching the sealed class: only this assembly's code can
		/// wrap a handle with it.
		/// </summary>
		internal ModalDirection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
