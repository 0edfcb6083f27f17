/*
 * Lets managed code hold an instance of the abstract Java annotation class and read the data
 * attached to it. Each call is routed through a JNI method lookup in the shared _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mapbox.Mapboxsdk.Plugins.Annotation {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Annotation']"
	[global::Android.Runtime.Register ("com/mapbox/mapboxsdk/plugins/annotation/Annotation", DoNotGenerateAcw=true)]
	public abstract partial class Annotation : global::Java.Lang.Object {

		/// <summary>
		/// Resolves methods on this Java class by name plus JNI signature. Every accessor below
		/// reads from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mapbox/mapboxsdk/plugins/annotation/Annotation", typeof (Annotation));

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
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the given reference.
		/// </summary>
		protected Annotation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public virtual unsafe global::GoogleGson.JsonElement Data {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Annotation']/method[@name='getData' and count(parameter)=0]"
			[Register ("getData", "()Lcom/google/gson/JsonElement;", "")]
			get {
				const string __id = "getData.()Lcom/google/gson/JsonElement;";
				// The argument pointer is null because getData takes no arguments. The returned
				// local reference is handed to GetObject, which releases it after wrapping.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::GoogleGson.JsonElement> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
