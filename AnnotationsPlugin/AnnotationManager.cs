/*
 * Gives managed code access to the Java annotation manager: adding click listeners, creating
 * annotations from options, and deleting one or all of them. Each method builds a one-slot
 * argument array on the stack, looks the Java method up in _members by its "name.signature" key
 * and invokes it on this object. Annotations go in and come back typed as Java.Lang.Object, so
 * callers cast to the concrete annotation type. Subclasses must implement
 * SetDataDrivenPropertyIsUsed.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mapbox.Mapboxsdk.Plugins.Annotation {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='AnnotationManager']"
	[global::Android.Runtime.Register ("com/mapbox/mapboxsdk/plugins/annotation/AnnotationManager", DoNotGenerateAcw=true)]
	public abstract partial class AnnotationManager : global::Java.Lang.Object {

		/// <summary>
		/// Keyed by the Java class name. Method IDs are found per __id string; for example
		/// "deleteAll.()V" means no arguments and a void result.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mapbox/mapboxsdk/plugins/annotation/AnnotationManager", typeof (AnnotationManager));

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
		/// Used when wrapping a Java object that already exists; transfer tells whether this
		/// wrapper owns the passed reference.
		/// </summary>
		protected AnnotationManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='AnnotationManager']/method[@name='addClickListener' and count(parameter)=1 and parameter[1][@type='com.mapbox.mapboxsdk.plugins.annotation.OnAnnotationClickListener']]"
		[Register ("addClickListener", "(Lcom/mapbox/mapboxsdk/plugins/annotation/OnAnnotationClickListener;)V", "")]
		public virtual unsafe void AddClickListener (global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.IOnAnnotationClickListener u)
		{
			const string __id = "addClickListener.(Lcom/mapbox/mapboxsdk/plugins/annotation/OnAnnotationClickListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener is passed to Java as null. A non-null listener must derive from
				// Java.Lang.Object, or the cast throws InvalidCastException.
				__args [0] = new JniArgumentValue ((u == null) ? IntPtr.Zero : ((global::Java.Lang.Object) u).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener wrapper reachable until the Java call returns, so its handle
				// is not collected mid-call.
				global::System.GC.KeepAlive (u);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='AnnotationManager']/method[@name='create' and count(parameter)=1 and parameter[1][@type='S']]"
		[Register ("create", "(Lcom/mapbox/mapboxsdk/plugins/annotation/Options;)Lcom/mapbox/mapboxsdk/plugins/annotation/Annotation;", "")]
		public virtual unsafe global::Java.Lang.Object Create (global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Options options)
		{
			// The signature means one Options argument and an Annotation result.
			const string __id = "create.(Lcom/mapbox/mapboxsdk/plugins/annotation/Options;)Lcom/mapbox/mapboxsdk/plugins/annotation/Annotation;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((options == null) ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result is typed Java.Lang.Object rather than Annotation. GetObject takes
				// over the local reference, and a Java null comes back as null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (options);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='AnnotationManager']/method[@name='delete' and count(parameter)=1 and parameter[1][@type='T']]"
		[Register ("delete", "(Lcom/mapbox/mapboxsdk/plugins/annotation/Annotation;)V", "")]
		public virtual unsafe void Delete (global::Java.Lang.Object annotation)
		{
			const string __id = "delete.(Lcom/mapbox/mapboxsdk/plugins/annotation/Annotation;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null annotation is passed to Java as null; any other value goes through the
				// same cast as in AddClickListener.
				__args [0] = new JniArgumentValue ((annotation == null) ? IntPtr.Zero : ((global::Java.Lang.Object) annotation).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (annotation);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='AnnotationManager']/method[@name='deleteAll' and count(parameter)=0]"
		[Register ("deleteAll", "()V", "")]
		public virtual unsafe void DeleteAll ()
		{
			const string __id = "deleteAll.()V";
			// There are no arguments, so the argument pointer is null and nothing needs keeping
			// alive.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='AnnotationManager']/method[@name='setDataDrivenPropertyIsUsed' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setDataDrivenPropertyIsUsed", "(Ljava/lang/String;)V", "GetSetDataDrivenPropertyIsUsed_Ljava_lang_String_Handler")]
		protected abstract void SetDataDrivenPropertyIsUsed (string property);
	}
}
