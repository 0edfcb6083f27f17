/*
 * Exposes a Java line-annotation manager to C# by forwarding every constructor, property and
 * method across JNI to the Java peer object named in the Register attribute. Calls from C# go
 * through the shared static _members table, which resolves Java methods by "name.signature"
 * strings and invokes them on this object's handle. Calls the other way arrive in the static n_
 * methods, which find the managed wrapper for the incoming Java reference and run the matching
 * virtual member, so a managed subclass can override Java behaviour. Each Get...Handler method
 * builds its callback delegate once, caches it in a cb_ field and returns it to the runtime.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Mapbox.Mapboxsdk.Plugins.Annotation {
	
	/// <java-name>
	/// com/mapbox/mapboxsdk/plugins/annotation/LineManager
	/// </java-name>
	[global::Android.Runtime.Register ("com/mapbox/mapboxsdk/plugins/annotation/LineManager", DoNotGenerateAcw=true)]
	public class LineManager : global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.AnnotationManager {
		/// <summary>
		/// Handle of the Java class object, read from the shared peer-member table; the class
		/// itself is resolved once when _members is created.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The base class dispatches its own JNI calls through this table, so returning this
		/// class's _members makes inherited members resolve against the LineManager Java class
		/// rather than the base one.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Java class handle the runtime compares against when deciding how to dispatch a call on
		/// an instance; it is the same handle class_ref returns.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass; a managed subclass of LineManager will report a
		/// different runtime type than this, which is how the runtime can tell a derived managed
		/// object from a plain wrapper.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer tells the base class whether to take
		/// over the incoming reference or just copy it. No Java constructor runs on this path.
		/// </summary>
		protected LineManager (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Single per-type lookup table shared by every instance, keyed on the JNI class path and
		/// the managed type; every forwarding member below resolves its Java method through it, so
		/// the class path here must match the Register attribute exactly.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =              new global::Android.Runtime.XAPeerMembers ("com/mapbox/mapboxsdk/plugins/annotation/LineManager", typeof (LineManager));

		//
		// Constructors
		//

		[global::Android.Runtime.Register (".ctor", "(Lcom/mapbox/mapboxsdk/maps/MapView;Lcom/mapbox/mapboxsdk/maps/MapboxMap;Lcom/mapbox/mapboxsdk/maps/Style;)V", "")]
		public unsafe LineManager (global::Com.Mapbox.Mapboxsdk.Maps.MapView mapView, global::Com.Mapbox.Mapboxsdk.Maps.MapboxMap mapboxMap, global::Com.Mapbox.Mapboxsdk.Maps.Style style) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached to this wrapper, so
			// returning here prevents a second Java instance from being built.
			if (Handle != IntPtr.Zero)
				return;

			// The try/finally exists so the argument wrappers stay reachable until the Java
			// constructor has finished, even if it throws.
			try {
				// Three slots, one per Java constructor parameter, allocated on the stack so
				// nothing needs freeing afterwards.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				// A null managed argument is passed as IntPtr.Zero, which Java receives as null;
				// the same rule applies to the next two arguments.
				__args [0] = new global::Java.Interop.JniArgumentValue ((mapView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mapView).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((mapboxMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mapboxMap).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue ((style == null) ? IntPtr.Zero : ((global::Java.Lang.Object) style).Handle);
				// GetType() rather than typeof(LineManager) is passed so that, for a managed
				// subclass, the Java object created is the subclass's own Java class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/mapbox/mapboxsdk/maps/MapView;Lcom/mapbox/mapboxsdk/maps/MapboxMap;Lcom/mapbox/mapboxsdk/maps/Style;)V", GetType (), __args);
				// The handle is stored before the Java constructor body runs, so any callback made
				// into managed code during construction can already find this wrapper;
				// TransferLocalRef makes the wrapper owner of the local reference.
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor matching the signature on the object reserved above;
				// the signature string must be identical to the one passed to StartCreateInstance.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/mapbox/mapboxsdk/maps/MapView;Lcom/mapbox/mapboxsdk/maps/MapboxMap;Lcom/mapbox/mapboxsdk/maps/Style;)V", this, __args);
			} finally {
				// Keeps the managed wrappers, and so their Java references, alive until the JNI
				// call has returned; without these the collector could release them while Java is
				// still using the raw handles.
				global::System.GC.KeepAlive (mapView);
				global::System.GC.KeepAlive (mapboxMap);
				global::System.GC.KeepAlive (style);
			}
		}

		/// <summary>
		/// Same construction path as the three-argument overload, with belowLayerId added as a
		/// fourth Java string argument.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Lcom/mapbox/mapboxsdk/maps/MapView;Lcom/mapbox/mapboxsdk/maps/MapboxMap;Lcom/mapbox/mapboxsdk/maps/Style;Ljava/lang/String;)V", "")]
		public unsafe LineManager (global::Com.Mapbox.Mapboxsdk.Maps.MapView mapView, global::Com.Mapbox.Mapboxsdk.Maps.MapboxMap mapboxMap, global::Com.Mapbox.Mapboxsdk.Maps.Style style, string belowLayerId) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java construction when a Java object is already attached, as in the other
			// constructors.
			if (Handle != IntPtr.Zero)
				return;

			// The C# string is turned into a new Java string local reference before the try, so
			// the finally below always has a reference to delete.
			IntPtr native_belowLayerId = global::Android.Runtime.JNIEnv.NewString (belowLayerId);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue ((mapView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mapView).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((mapboxMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mapboxMap).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue ((style == null) ? IntPtr.Zero : ((global::Java.Lang.Object) style).Handle);
				// The string is passed as its raw local reference; unlike the object arguments it
				// needs no null check here because the reference was made just above.
				__args [3] = new global::Java.Interop.JniArgumentValue (native_belowLayerId);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/mapbox/mapboxsdk/maps/MapView;Lcom/mapbox/mapboxsdk/maps/MapboxMap;Lcom/mapbox/mapboxsdk/maps/Style;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/mapbox/mapboxsdk/maps/MapView;Lcom/mapbox/mapboxsdk/maps/MapboxMap;Lcom/mapbox/mapboxsdk/maps/Style;Ljava/lang/String;)V", this, __args);
			} finally {
				// The Java string was created by this constructor and is not owned by anyone else,
				// so its local reference is deleted here on both success and failure.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_belowLayerId);
				global::System.GC.KeepAlive (mapView);
				global::System.GC.KeepAlive (mapboxMap);
				global::System.GC.KeepAlive (style);
			}
		}

		/// <summary>
		/// Five-argument overload: adds a GeoJsonOptions object after belowLayerId; the ordering of
		/// the five slots below must match this signature.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Lcom/mapbox/mapboxsdk/maps/MapView;Lcom/mapbox/mapboxsdk/maps/MapboxMap;Lcom/mapbox/mapboxsdk/maps/Style;Ljava/lang/String;Lcom/mapbox/mapboxsdk/style/sources/GeoJsonOptions;)V", "")]
		public unsafe LineManager (global::Com.Mapbox.Mapboxsdk.Maps.MapView mapView, global::Com.Mapbox.Mapboxsdk.Maps.MapboxMap mapboxMap, global::Com.Mapbox.Mapboxsdk.Maps.Style style, string belowLayerId, global::Com.Mapbox.Mapboxsdk.Style.Sources.GeoJsonOptions geoJsonOptions) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Created before the try for the same reason as in the four-argument constructor: the
			// finally deletes it unconditionally.
			IntPtr native_belowLayerId = global::Android.Runtime.JNIEnv.NewString (belowLayerId);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [5];
				__args [0] = new global::Java.Interop.JniArgumentValue ((mapView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mapView).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((mapboxMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mapboxMap).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue ((style == null) ? IntPtr.Zero : ((global::Java.Lang.Object) style).Handle);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_belowLayerId);
				// geoJsonOptions follows the same null-to-IntPtr.Zero rule as the map arguments.
				__args [4] = new global::Java.Interop.JniArgumentValue ((geoJsonOptions == null) ? IntPtr.Zero : ((global::Java.Lang.Object) geoJsonOptions).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/mapbox/mapboxsdk/maps/MapView;Lcom/mapbox/mapboxsdk/maps/MapboxMap;Lcom/mapbox/mapboxsdk/maps/Style;Ljava/lang/String;Lcom/mapbox/mapboxsdk/style/sources/GeoJsonOptions;)V", GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/mapbox/mapboxsdk/maps/MapView;Lcom/mapbox/mapboxsdk/maps/MapboxMap;Lcom/mapbox/mapboxsdk/maps/Style;Ljava/lang/String;Lcom/mapbox/mapboxsdk/style/sources/GeoJsonOptions;)V", this, __args);
			} finally {
				// Frees the temporary Java string; the four object arguments are only kept alive,
				// not freed, because their references belong to their own wrappers.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_belowLayerId);
				global::System.GC.KeepAlive (mapView);
				global::System.GC.KeepAlive (mapboxMap);
				global::System.GC.KeepAlive (style);
				// geoJsonOptions must stay alive for the whole call just like the map arguments,
				// since Java received only its raw handle.
				global::System.GC.KeepAlive (geoJsonOptions);
			}
		}

		/// <summary>
		/// Cache for the getFilter callback delegate; it starts null and is filled on first request
		/// from the runtime.
		/// </summary>
		static Delegate cb_getFilter;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the Filter getter; the runtime calls it to get the
		/// native entry point used when Java invokes getFilter on a managed subclass.
		/// </summary>
		static Delegate GetGetFilterHandler ()
		{
			if (cb_getFilter == null)
				cb_getFilter = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFilter);
			return cb_getFilter;
		}

		/// <summary>
		/// Entry point for a Java call to getFilter: resolves the wrapper, reads the possibly
		/// overridden managed Filter and hands the result back as a new local JNI handle.
		/// </summary>
		static IntPtr n_GetFilter (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the incoming this reference belongs to the Java caller; the
			// wrapper must not delete it.
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The expression is returned as a local reference, which the JNI caller releases when
			// its frame ends.
			return JNIEnv.ToLocalJniHandle (__this.Filter);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setFilter callback delegate, filled lazily like the other cb_ fields.
		/// </summary>
		static Delegate cb_setFilter_Lcom_mapbox_mapboxsdk_style_expressions_Expression_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the delegate for n_SetFilter; repeated calls return the same
		/// delegate.
		/// </summary>
		static Delegate GetSetFilter_Lcom_mapbox_mapboxsdk_style_expressions_Expression_Handler ()
		{
			if (cb_setFilter_Lcom_mapbox_mapboxsdk_style_expressions_Expression_ == null)
				cb_setFilter_Lcom_mapbox_mapboxsdk_style_expressions_Expression_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFilter_Lcom_mapbox_mapboxsdk_style_expressions_Expression_);
			return cb_setFilter_Lcom_mapbox_mapboxsdk_style_expressions_Expression_;
		}

		/// <summary>
		/// Entry point for a Java call to setFilter: wraps both references without taking ownership
		/// and assigns through the virtual managed setter.
		/// </summary>
		static void n_SetFilter_Lcom_mapbox_mapboxsdk_style_expressions_Expression_ (IntPtr jnienv, IntPtr native__this, IntPtr native_expression)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The expression reference is owned by the Java caller, so DoNotTransfer is used here
			// too.
			global::Com.Mapbox.Mapboxsdk.Style.Expressions.Expression expression = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Style.Expressions.Expression> (native_expression, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Filter = expression;
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards to the Java getFilter and setFilter; a managed override of this property is
		/// what n_GetFilter and n_SetFilter reach when Java calls them.
		/// </summary>
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Style.Expressions.Expression Filter {
			[Register ("getFilter", "()Lcom/mapbox/mapboxsdk/style/expressions/Expression;", "GetGetFilterHandler")]
			get {
				const string __id = "getFilter.()Lcom/mapbox/mapboxsdk/style/expressions/Expression;";
				// Passing null for the argument block is valid because getFilter takes no
				// parameters.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef gives ownership of the returned local reference to the wrapper
				// lookup, so it is released without a separate DeleteLocalRef.
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Style.Expressions.Expression> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setFilter", "(Lcom/mapbox/mapboxsdk/style/expressions/Expression;)V", "GetSetFilter_Lcom_mapbox_mapboxsdk_style_expressions_Expression_Handler")]
			set {
				const string __id = "setFilter.(Lcom/mapbox/mapboxsdk/style/expressions/Expression;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Assigning null sends a Java null to setFilter.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the expression wrapper alive until setFilter returns, since Java holds
					// only its raw handle during the call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getLineCap callback.
		/// </summary>
		static Delegate cb_getLineCap;
#pragma warning disable 0169
		/// <summary>
		/// Returns the cached delegate for n_GetLineCap, creating it on the first call.
		/// </summary>
		static Delegate GetGetLineCapHandler ()
		{
			if (cb_getLineCap == null)
				cb_getLineCap = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLineCap);
			return cb_getLineCap;
		}

		/// <summary>
		/// Java-side entry for getLineCap on a managed subclass; the managed string result is
		/// converted into a new Java string reference.
		/// </summary>
		static IntPtr n_GetLineCap (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// A fresh Java string is built from whatever the managed LineCap returns; the caller's
			// JNI frame owns it afterwards.
			return JNIEnv.NewString (__this.LineCap);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the setLineCap callback.
		/// </summary>
		static Delegate cb_setLineCap_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetLineCap_Ljava_lang_String_Handler ()
		{
			if (cb_setLineCap_Ljava_lang_String_ == null)
				cb_setLineCap_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLineCap_Ljava_lang_String_);
			return cb_setLineCap_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-side entry for setLineCap: converts the Java string argument to a C# string and
		/// runs the managed setter.
		/// </summary>
		static void n_SetLineCap_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves the caller's string reference intact, since the caller still
			// owns it.
			string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.LineCap = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineManager']/property[@name='lineCap']"
		public virtual unsafe string LineCap {
			// LineCap is carried across JNI as a plain string in both directions.
			[Register ("getLineCap", "()Ljava/lang/String;", "GetGetLineCapHandler")]
			get {
				const string __id = "getLineCap.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the returned Java string to C# and, through TransferLocalRef, frees the
				// local reference in the same call.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setLineCap", "(Ljava/lang/String;)V", "GetSetLineCap_Ljava_lang_String_Handler")]
			set {
				const string __id = "setLineCap.(Ljava/lang/String;)V";
				// Creates a temporary Java string for the argument; it is deleted in the finally
				// below whether or not the call throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deletes the temporary string reference so repeated assignments do not
					// accumulate local references.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getLineMiterLimit callback.
		/// </summary>
		static Delegate cb_getLineMiterLimit;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the native delegate for n_GetLineMiterLimit.
		/// </summary>
		static Delegate GetGetLineMiterLimitHandler ()
		{
			if (cb_getLineMiterLimit == null)
				cb_getLineMiterLimit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLineMiterLimit);
			return cb_getLineMiterLimit;
		}

		/// <summary>
		/// Java-side entry for getLineMiterLimit; the boxed Java Float returned by the managed
		/// property is passed back as a local handle.
		/// </summary>
		static IntPtr n_GetLineMiterLimit (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// LineMiterLimit is a Java Float object, not a C# float, so it crosses JNI as an
			// object reference.
			return JNIEnv.ToLocalJniHandle (__this.LineMiterLimit);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the setLineMiterLimit callback.
		/// </summary>
		static Delegate cb_setLineMiterLimit_Ljava_lang_Float_;
#pragma warning disable 0169
		static Delegate GetSetLineMiterLimit_Ljava_lang_Float_Handler ()
		{
			if (cb_setLineMiterLimit_Ljava_lang_Float_ == null)
				cb_setLineMiterLimit_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLineMiterLimit_Ljava_lang_Float_);
			return cb_setLineMiterLimit_Ljava_lang_Float_;
		}

		/// <summary>
		/// Java-side entry for setLineMiterLimit: wraps the incoming Float reference and hands it
		/// to the managed setter.
		/// </summary>
		static void n_SetLineMiterLimit_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The Float reference stays owned by the Java caller, so it is wrapped with
			// DoNotTransfer.
			global::Java.Lang.Float value = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.LineMiterLimit = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineManager']/property[@name='lineMiterLimit']"
		public virtual unsafe global::Java.Lang.Float LineMiterLimit {
			// Typed as a boxed Java Float, so a null value can be read and written, unlike a C#
			// float.
			[Register ("getLineMiterLimit", "()Ljava/lang/Float;", "GetGetLineMiterLimitHandler")]
			get {
				const string __id = "getLineMiterLimit.()Ljava/lang/Float;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned Float and releases the local reference through
				// TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setLineMiterLimit", "(Ljava/lang/Float;)V", "GetSetLineMiterLimit_Ljava_lang_Float_Handler")]
			set {
				const string __id = "setLineMiterLimit.(Ljava/lang/Float;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null Float is sent to Java as null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getLineRoundLimit callback; the members down to LineRoundLimit
		/// mirror the LineMiterLimit pattern.
		/// </summary>
		static Delegate cb_getLineRoundLimit;
#pragma warning disable 0169
		static Delegate GetGetLineRoundLimitHandler ()
		{
			if (cb_getLineRoundLimit == null)
				cb_getLineRoundLimit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLineRoundLimit);
			return cb_getLineRoundLimit;
		}

		/// <summary>
		/// Java-side entry for getLineRoundLimit, returning the managed Float as a local handle.
		/// </summary>
		static IntPtr n_GetLineRoundLimit (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.LineRoundLimit);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the setLineRoundLimit callback.
		/// </summary>
		static Delegate cb_setLineRoundLimit_Ljava_lang_Float_;
#pragma warning disable 0169
		static Delegate GetSetLineRoundLimit_Ljava_lang_Float_Handler ()
		{
			if (cb_setLineRoundLimit_Ljava_lang_Float_ == null)
				cb_setLineRoundLimit_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLineRoundLimit_Ljava_lang_Float_);
			return cb_setLineRoundLimit_Ljava_lang_Float_;
		}

		/// <summary>
		/// Java-side entry for setLineRoundLimit; wraps the Float without taking ownership and
		/// calls the managed setter.
		/// </summary>
		static void n_SetLineRoundLimit_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Float value = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.LineRoundLimit = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineManager']/property[@name='lineRoundLimit']"
		public virtual unsafe global::Java.Lang.Float LineRoundLimit {
			// Boxed Java Float forwarded to getLineRoundLimit and setLineRoundLimit, with null
			// passed through as Java null.
			[Register ("getLineRoundLimit", "()Ljava/lang/Float;", "GetGetLineRoundLimitHandler")]
			get {
				const string __id = "getLineRoundLimit.()Ljava/lang/Float;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setLineRoundLimit", "(Ljava/lang/Float;)V", "GetSetLineRoundLimit_Ljava_lang_Float_Handler")]
			set {
				const string __id = "setLineRoundLimit.(Ljava/lang/Float;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the Float wrapper reachable for the length of the Java call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getLineTranslateAnchor callback; this property follows the same
		/// string pattern as LineCap.
		/// </summary>
		static Delegate cb_getLineTranslateAnchor;
#pragma warning disable 0169
		static Delegate GetGetLineTranslateAnchorHandler ()
		{
			if (cb_getLineTranslateAnchor == null)
				cb_getLineTranslateAnchor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLineTranslateAnchor);
			return cb_getLineTranslateAnchor;
		}

		/// <summary>
		/// Java-side entry for getLineTranslateAnchor; the managed string result becomes a new Java
		/// string.
		/// </summary>
		static IntPtr n_GetLineTranslateAnchor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.LineTranslateAnchor);
		}
#pragma warning restore 0169

		static Delegate cb_setLineTranslateAnchor_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetLineTranslateAnchor_Ljava_lang_String_Handler ()
		{
			if (cb_setLineTranslateAnchor_Ljava_lang_String_ == null)
				cb_setLineTranslateAnchor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLineTranslateAnchor_Ljava_lang_String_);
			return cb_setLineTranslateAnchor_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-side entry for setLineTranslateAnchor, converting the Java string argument before
		/// calling the managed setter.
		/// </summary>
		static void n_SetLineTranslateAnchor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.LineTranslateAnchor = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineManager']/property[@name='lineTranslateAnchor']"
		public virtual unsafe string LineTranslateAnchor {
			// String property forwarded to getLineTranslateAnchor and setLineTranslateAnchor.
			[Register ("getLineTranslateAnchor", "()Ljava/lang/String;", "GetGetLineTranslateAnchorHandler")]
			get {
				const string __id = "getLineTranslateAnchor.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setLineTranslateAnchor", "(Ljava/lang/String;)V", "GetSetLineTranslateAnchor_Ljava_lang_String_Handler")]
			set {
				const string __id = "setLineTranslateAnchor.(Ljava/lang/String;)V";
				// Temporary Java string for the argument, deleted in the finally below.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for the FeatureCollection overload of create.
		/// </summary>
		static Delegate cb_create_Lcom_mapbox_geojson_FeatureCollection_;
#pragma warning disable 0169
		static Delegate GetCreate_Lcom_mapbox_geojson_FeatureCollection_Handler ()
		{
			if (cb_create_Lcom_mapbox_geojson_FeatureCollection_ == null)
				cb_create_Lcom_mapbox_geojson_FeatureCollection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Create_Lcom_mapbox_geojson_FeatureCollection_);
			return cb_create_Lcom_mapbox_geojson_FeatureCollection_;
		}

		/// <summary>
		/// Java-side entry for create(FeatureCollection): runs the managed Create and converts its
		/// IList result into a Java list handle.
		/// </summary>
		static IntPtr n_Create_Lcom_mapbox_geojson_FeatureCollection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_featureCollection)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Mapbox.Geojson.FeatureCollection featureCollection = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Geojson.FeatureCollection> (native_featureCollection, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// JavaList.ToLocalJniHandle turns the managed list of Line objects into a Java list
			// reference that the JNI caller receives.
			return global::Android.Runtime.JavaList<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Line>.ToLocalJniHandle (__this.Create (featureCollection));
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature selects the FeatureCollection overload; the other create overload differs only
		/// in taking a JSON string.
		/// </summary>
		[Register ("create", "(Lcom/mapbox/geojson/FeatureCollection;)Ljava/util/List;", "GetCreate_Lcom_mapbox_geojson_FeatureCollection_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Line> Create (global::Com.Mapbox.Geojson.FeatureCollection featureCollection)
		{
			const string __id = "create.(Lcom/mapbox/geojson/FeatureCollection;)Ljava/util/List;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null collection is passed as a Java null; what Java does with it is up to the
				// Java method.
				__args [0] = new JniArgumentValue ((featureCollection == null) ? IntPtr.Zero : ((global::Java.Lang.Object) featureCollection).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned Java list is exposed as an IList of Line wrappers, with ownership
				// of the local reference given to the list wrapper.
				return global::Android.Runtime.JavaList<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Line>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the collection wrapper alive until create returns.
				global::System.GC.KeepAlive (featureCollection);
			}
		}

		/// <summary>
		/// Delegate cache for the string overload of create.
		/// </summary>
		static Delegate cb_create_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCreate_Ljava_lang_String_Handler ()
		{
			if (cb_create_Ljava_lang_String_ == null)
				cb_create_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Create_Ljava_lang_String_);
			return cb_create_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-side entry for create(String): converts the JSON argument to C# and returns the
		/// managed result as a Java list handle.
		/// </summary>
		static IntPtr n_Create_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_json)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The JSON reference stays owned by the Java caller.
			string json = JNIEnv.GetString (native_json, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Line>.ToLocalJniHandle (__this.Create (json));
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards a JSON text to Java create(String); the text is passed unchanged and parsing
		/// happens on the Java side.
		/// </summary>
		[Register ("create", "(Ljava/lang/String;)Ljava/util/List;", "GetCreate_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Line> Create (string json)
		{
			const string __id = "create.(Ljava/lang/String;)Ljava/util/List;";
			// Temporary Java string for the JSON text, deleted in the finally.
			IntPtr native_json = JNIEnv.NewString (json);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_json);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the Java list result as an IList of Line, taking ownership of the returned
				// local reference.
				return global::Android.Runtime.JavaList<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Line>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the temporary JSON string after the call, including when it throws.
				JNIEnv.DeleteLocalRef (native_json);
			}
		}

		/// <summary>
		/// Delegate cache for the getLineDasharray callback.
		/// </summary>
		static Delegate cb_getLineDasharray;
#pragma warning disable 0169
		static Delegate GetGetLineDasharrayHandler ()
		{
			if (cb_getLineDasharray == null)
				cb_getLineDasharray = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLineDasharray);
			return cb_getLineDasharray;
		}

		/// <summary>
		/// Java-side entry for getLineDasharray: the managed array result is converted into a new
		/// Java Float array.
		/// </summary>
		static IntPtr n_GetLineDasharray (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// JNIEnv.NewArray builds a Java array from the managed Float array returned by the
			// possibly overridden method.
			return JNIEnv.NewArray (__this.GetLineDasharray ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Exposed as a method rather than a property, paired with SetLineDasharray further down.
		/// </summary>
		[Register ("getLineDasharray", "()[Ljava/lang/Float;", "GetGetLineDasharrayHandler")]
		public virtual unsafe global::Java.Lang.Float[] GetLineDasharray ()
		{
			const string __id = "getLineDasharray.()[Ljava/lang/Float;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray converts the returned Java array into a managed Float array; the element
			// type argument is needed because the JNI result carries no managed type.
			return (global::Java.Lang.Float[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Java.Lang.Float));
		}

		/// <summary>
		/// Delegate cache for the getLineTranslate callback; the members down to GetLineTranslate
		/// mirror the dash-array getter.
		/// </summary>
		static Delegate cb_getLineTranslate;
#pragma warning disable 0169
		static Delegate GetGetLineTranslateHandler ()
		{
			if (cb_getLineTranslate == null)
				cb_getLineTranslate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLineTranslate);
			return cb_getLineTranslate;
		}

		static IntPtr n_GetLineTranslate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Converts the managed Float array from GetLineTranslate into a Java array for the
			// Java caller.
			return JNIEnv.NewArray (__this.GetLineTranslate ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the line translate values as a managed array of boxed Java Floats.
		/// </summary>
		[Register ("getLineTranslate", "()[Ljava/lang/Float;", "GetGetLineTranslateHandler")]
		public virtual unsafe global::Java.Lang.Float[] GetLineTranslate ()
		{
			const string __id = "getLineTranslate.()[Ljava/lang/Float;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Same array conversion as GetLineDasharray, with the local reference released through
			// TransferLocalRef.
			return (global::Java.Lang.Float[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Java.Lang.Float));
		}

		/// <summary>
		/// Delegate cache for the setDataDrivenPropertyIsUsed callback.
		/// </summary>
		static Delegate cb_setDataDrivenPropertyIsUsed_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetDataDrivenPropertyIsUsed_Ljava_lang_String_Handler ()
		{
			if (cb_setDataDrivenPropertyIsUsed_Ljava_lang_String_ == null)
				cb_setDataDrivenPropertyIsUsed_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDataDrivenPropertyIsUsed_Ljava_lang_String_);
			return cb_setDataDrivenPropertyIsUsed_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-side entry for setDataDrivenPropertyIsUsed; lets Java reach a managed override of
		/// the protected method.
		/// </summary>
		static void n_SetDataDrivenPropertyIsUsed_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_property)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string property = JNIEnv.GetString (native_property, JniHandleOwnership.DoNotTransfer);
			// Dispatches through the virtual method, so a managed subclass override runs instead
			// of the Java one.
			__this.SetDataDrivenPropertyIsUsed (property);
		}
#pragma warning restore 0169

		/// <summary>
		/// Protected override of the base manager's hook; it forwards the property name to the Java
		/// setDataDrivenPropertyIsUsed as a string.
		/// </summary>
		[Register ("setDataDrivenPropertyIsUsed", "(Ljava/lang/String;)V", "GetSetDataDrivenPropertyIsUsed_Ljava_lang_String_Handler")]
		protected override unsafe void SetDataDrivenPropertyIsUsed (string property)
		{
			const string __id = "setDataDrivenPropertyIsUsed.(Ljava/lang/String;)V";
			// Temporary Java string for the property name, released in the finally.
			IntPtr native_property = JNIEnv.NewString (property);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_property);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_property);
			}
		}

		/// <summary>
		/// Delegate cache for the setLineDasharray callback.
		/// </summary>
		static Delegate cb_setLineDasharray_arrayLjava_lang_Float_;
#pragma warning disable 0169
		static Delegate GetSetLineDasharray_arrayLjava_lang_Float_Handler ()
		{
			if (cb_setLineDasharray_arrayLjava_lang_Float_ == null)
				cb_setLineDasharray_arrayLjava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLineDasharray_arrayLjava_lang_Float_);
			return cb_setLineDasharray_arrayLjava_lang_Float_;
		}

		/// <summary>
		/// Java-side entry for setLineDasharray: converts the Java array, runs the managed setter,
		/// then writes the managed elements back into the Java array.
		/// </summary>
		static void n_SetLineDasharray_arrayLjava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The Java array is converted into a managed array; the incoming reference remains
			// owned by the Java caller.
			global::Java.Lang.Float[] value = (global::Java.Lang.Float[]) JNIEnv.GetArray (native_value, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Float));
			__this.SetLineDasharray (value);
			// Copying back makes any element changes made by a managed override visible in the
			// Java caller's array; a null array has nothing to copy.
			if (value != null)
				global::Android.Runtime.JNIEnv.CopyArray (value, native_value);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineManager']/method[@name='setLineDasharray' and count(parameter)=1 and parameter[1][@type='java.lang.Float[]']]"
		[Register ("setLineDasharray", "([Ljava/lang/Float;)V", "GetSetLineDasharray_arrayLjava_lang_Float_Handler")]
		public virtual unsafe void SetLineDasharray (global::Java.Lang.Float[] value)
		{
			const string __id = "setLineDasharray.([Ljava/lang/Float;)V";
			// Builds a Java array from the managed Float array for the duration of the call.
			IntPtr native_value = JNIEnv.NewArray (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				// setLineDasharray returns nothing; only the array argument can carry changes
				// back, which the finally handles.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The copy-back and the reference delete run only for a non-null managed array,
				// the case in which a Java array was built above.
				if (value != null) {
					// Copies the Java array's elements back into the caller's managed array, so
					// element changes made during the Java call are visible to C#; it must run
					// before the reference is deleted.
					JNIEnv.CopyArray (native_value, value);
					JNIEnv.DeleteLocalRef (native_value);
				}
				// Keeps the managed array alive until the call and copy-back are done.
				global::System.GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Delegate cache for the setLineTranslate callback; the remaining members mirror the
		/// dash-array setter.
		/// </summary>
		static Delegate cb_setLineTranslate_arrayLjava_lang_Float_;
#pragma warning disable 0169
		static Delegate GetSetLineTranslate_arrayLjava_lang_Float_Handler ()
		{
			if (cb_setLineTranslate_arrayLjava_lang_Float_ == null)
				cb_setLineTranslate_arrayLjava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLineTranslate_arrayLjava_lang_Float_);
			return cb_setLineTranslate_arrayLjava_lang_Float_;
		}

		/// <summary>
		/// Java-side entry for setLineTranslate, running the managed setter and copying elements
		/// back to the Java array afterwards.
		/// </summary>
		static void n_SetLineTranslate_arrayLjava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Float[] value = (global::Java.Lang.Float[]) JNIEnv.GetArray (native_value, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Float));
			__this.SetLineTranslate (value);
			// Writes the managed elements back into the caller's Java array, skipped when the
			// array is null.
			if (value != null)
				global::Android.Runtime.JNIEnv.CopyArray (value, native_value);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineManager']/method[@name='setLineTranslate' and count(parameter)=1 and parameter[1][@type='java.lang.Float[]']]"
		[Register ("setLineTranslate", "([Ljava/lang/Float;)V", "GetSetLineTranslate_arrayLjava_lang_Float_Handler")]
		public virtual unsafe void SetLineTranslate (global::Java.Lang.Float[] value)
		{
			// Sends the translate values to Java as a temporary Java Float array.
			const string __id = "setLineTranslate.([Ljava/lang/Float;)V";
			IntPtr native_value = JNIEnv.NewArray (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copies the Java array back into the managed array and then deletes the local
				// reference, only when the managed array is non-null.
				if (value != null) {
					JNIEnv.CopyArray (native_value, value);
					JNIEnv.DeleteLocalRef (native_value);
				}
				global::System.GC.KeepAlive (value);
			}
		}
	}
}
