/*
 * Managed peer for the Java SqlInfo class of the same database layer, carrying only the members
 * the binding runtime needs to resolve the class and wrap its instances.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Afinal.DB.Sqlite {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lanverix.afinal.db.sqlite']/class[@name='SqlInfo']"
	[global::Android.Runtime.Register ("com/lanverix/afinal/db/sqlite/SqlInfo", DoNotGenerateAcw=true)]
	public partial class SqlInfo : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lanverix/afinal/db/sqlite/SqlInfo", typeof (SqlInfo));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the shared peer members.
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

		/// <summary>
		/// Used by the runtime to wrap an existing handle rather than to create a Java object.
		/// </summary>
		protected SqlInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
