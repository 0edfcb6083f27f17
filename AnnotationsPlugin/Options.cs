/*
 * Binds the abstract Java options class that AnnotationManager.Create accepts; this part holds
 * only the JNI peer plumbing.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mapbox.Mapboxsdk.Plugins.Annotation {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Options']"
	[global::Android.Runtime.Register ("com/mapbox/mapboxsdk/plugins/annotation/Options", DoNotGenerateAcw=true)]
	public abstract partial class Options : global::Java.Lang.Object {

		/// <summary>
		/// Maps this type to the Java class name; ThresholdClass and class_ref both read its
		/// handle.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mapbox/mapboxsdk/plugins/annotation/Options", typeof (Options));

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
		/// Wraps an existing Java options object; transfer states who owns the reference.
		/// </summary>
		protected Options (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
