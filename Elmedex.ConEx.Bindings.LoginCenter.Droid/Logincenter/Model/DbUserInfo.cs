/*
 * Managed peer for the Java DbUserInfo model. DoNotGenerateAcw in the attribute stops a Java
 * callable wrapper from being generated, because the class lives on the Java side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Logincenter.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='DbUserInfo']"
	[global::Android.Runtime.Register ("com/lanverix/logincenter/model/DbUserInfo", DoNotGenerateAcw=true)]
	public partial class DbUserInfo : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lanverix/logincenter/model/DbUserInfo", typeof (DbUserInfo));

		/// <summary>
		/// Handle of the Java class, internal to this assembly, which hides the base class's member
		/// of the same name.
		/// </summary>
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

		protected DbUserInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
