/*
 * Binds the Java class CircleOptions as a managed subclass of Options, with no members of its own
 * beyond binding plumbing. Each property below resolves the JNI class handle or managed type
 * through one shared static peer-members object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mapbox.Mapboxsdk.Plugins.Annotation {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='CircleOptions']"
	[global::Android.Runtime.Register ("com/mapbox/mapboxsdk/plugins/annotation/CircleOptions", DoNotGenerateAcw=true)]
	public partial class CircleOptions : global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Options {

		/// <summary>
		/// Built once per type from the Java class path and this managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mapbox/mapboxsdk/plugins/annotation/CircleOptions", typeof (CircleOptions));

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
		/// Wraps an existing Java object; transfer tells the base how the handle is owned.
		/// </summary>
		protected CircleOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
