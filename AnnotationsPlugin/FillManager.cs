/*
 * Exposes the Java fill annotation manager to managed code and lets Java call back into managed
 * overrides. Each public constructor, method and property packs its arguments into JNI values,
 * calls the matching Java member through the static _members table, and converts the returned
 * reference into a managed object, string, array or list. In the other direction, each n_ method
 * receives JNI handles from Java, finds the managed peer, calls the virtual managed member and
 * hands the result back as a JNI handle. Each of these callbacks is reached through a Get…Handler
 * method named in a Register attribute, which builds its delegate once and caches it in a static
 * field. Local references created here for strings and arrays are released in finally blocks, and
 * managed wrappers passed to Java are kept alive until each call returns.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace Com.Mapbox.Mapboxsdk.Plugins.Annotation {
	/// <summary>
	/// Binds this managed type to the Java class
	/// com/mapbox/mapboxsdk/plugins/annotation/FillManager; DoNotGenerateAcw means no Java callable
	/// wrapper is produced for this type itself, so the existing Java class is used.
	/// </summary>
	[global::Android.Runtime.Register ("com/mapbox/mapboxsdk/plugins/annotation/FillManager", DoNotGenerateAcw=true)]
	public class FillManager : global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.AnnotationManager {
		/// <summary>
		/// Returns the JNI class handle held by _members, the same value ThresholdClass returns; it
		/// is resolved from the Java class name given to _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the base class this type's own member table, so every id string below is
			// looked up on this Java class and not on the base annotation manager's.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, tells the base runtime which Java class and managed
			// type this binding stands for, both taken from _members.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object the runtime already has a reference to; transfer says whether this
		/// wrapper takes ownership of javaReference or leaves it with the caller.
		/// </summary>
		protected FillManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Shared by every instance and every member below; it resolves Java methods from the
		/// "name.signature" ids passed to InstanceMethods, so each id must match the Java
		/// declaration exactly or the lookup fails at call time.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/mapbox/mapboxsdk/plugins/annotation/FillManager", typeof (FillManager));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='FillManager']/constructor[@name='FillManager' and count(parameter)=3 and parameter[1][@type='com.mapbox.mapboxsdk.maps.MapView'] and parameter[2][@type='com.mapbox.mapboxsdk.maps.MapboxMap'] and parameter[3][@type='com.mapbox.mapboxsdk.maps.Style']]"
		[Register (".ctor", "(Lcom/mapbox/mapboxsdk/maps/MapView;Lcom/mapbox/mapboxsdk/maps/MapboxMap;Lcom/mapbox/mapboxsdk/maps/Style;)V", "")]
		public unsafe FillManager (global::Com.Mapbox.Mapboxsdk.Maps.MapView mapView, global::Com.Mapbox.Mapboxsdk.Maps.MapboxMap mapboxMap, global::Com.Mapbox.Mapboxsdk.Maps.Style style) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set here means the Java object exists, as when Java creates the
			// object and the runtime builds its managed peer, so making a second Java object would
			// be wrong.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Three slots on the stack, filled in the same order as the parameters in the JNI
				// constructor signature; a different order would pass objects to the wrong
				// parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null managed wrapper becomes IntPtr.Zero, which Java sees as null; otherwise
				// the wrapper's existing handle is passed and no new reference is created.
				__args [0] = new JniArgumentValue ((mapView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mapView).Handle);
				__args [1] = new JniArgumentValue ((mapboxMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mapboxMap).Handle);
				__args [2] = new JniArgumentValue ((style == null) ? IntPtr.Zero : ((global::Java.Lang.Object) style).Handle);
				// StartCreateInstance allocates the Java object for this.GetType(), so a managed
				// subclass gets its own matching Java type. SetHandle then adopts the returned
				// local reference, and FinishCreateInstance runs the Java constructor with the
				// same arguments, so the managed peer is bound before construction code runs.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/mapbox/mapboxsdk/maps/MapView;Lcom/mapbox/mapboxsdk/maps/MapboxMap;Lcom/mapbox/mapboxsdk/maps/Style;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/mapbox/mapboxsdk/maps/MapView;Lcom/mapbox/mapboxsdk/maps/MapboxMap;Lcom/mapbox/mapboxsdk/maps/Style;)V", this, __args);
			} finally {
				// Keeps the three wrappers reachable until the JNI calls finish; without this, a
				// finalizer could release a handle still sitting in __args during the Java
				// constructor.
				global::System.GC.KeepAlive (mapView);
				global::System.GC.KeepAlive (mapboxMap);
				global::System.GC.KeepAlive (style);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='FillManager']/constructor[@name='FillManager' and count(parameter)=4 and parameter[1][@type='com.mapbox.mapboxsdk.maps.MapView'] and parameter[2][@type='com.mapbox.mapboxsdk.maps.MapboxMap'] and parameter[3][@type='com.mapbox.mapboxsdk.maps.Style'] and parameter[4][@type='java.lang.String']]"
		[Register (".ctor", "(Lcom/mapbox/mapboxsdk/maps/MapView;Lcom/mapbox/mapboxsdk/maps/MapboxMap;Lcom/mapbox/mapboxsdk/maps/Style;Ljava/lang/String;)V", "")]
		public unsafe FillManager (global::Com.Mapbox.Mapboxsdk.Maps.MapView mapView, global::Com.Mapbox.Mapboxsdk.Maps.MapboxMap mapboxMap, global::Com.Mapbox.Mapboxsdk.Maps.Style style, string belowLayerId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Makes a Java string local reference from belowLayerId; the finally block deletes it
			// whether construction succeeds or throws, so no local reference leaks.
			IntPtr native_belowLayerId = global::Android.Runtime.JNIEnv.NewString (belowLayerId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((mapView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mapView).Handle);
				__args [1] = new JniArgumentValue ((mapboxMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mapboxMap).Handle);
				__args [2] = new JniArgumentValue ((style == null) ? IntPtr.Zero : ((global::Java.Lang.Object) style).Handle);
				__args [3] = new JniArgumentValue (native_belowLayerId);
				// Same two-step creation as the three-argument constructor, with the signature
				// extended by the String parameter; the signature text must match in both calls.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/mapbox/mapboxsdk/maps/MapView;Lcom/mapbox/mapboxsdk/maps/MapboxMap;Lcom/mapbox/mapboxsdk/maps/Style;Ljava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/mapbox/mapboxsdk/maps/MapView;Lcom/mapbox/mapboxsdk/maps/MapboxMap;Lcom/mapbox/mapboxsdk/maps/Style;Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_belowLayerId);
				global::System.GC.KeepAlive (mapView);
				global::System.GC.KeepAlive (mapboxMap);
				global::System.GC.KeepAlive (style);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='FillManager']/constructor[@name='FillManager' and count(parameter)=5 and parameter[1][@type='com.mapbox.mapboxsdk.maps.MapView'] and parameter[2][@type='com.mapbox.mapboxsdk.maps.MapboxMap'] and parameter[3][@type='com.mapbox.mapboxsdk.maps.Style'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='com.mapbox.mapboxsdk.style.sources.GeoJsonOptions']]"
		[Register (".ctor", "(Lcom/mapbox/mapboxsdk/maps/MapView;Lcom/mapbox/mapboxsdk/maps/MapboxMap;Lcom/mapbox/mapboxsdk/maps/Style;Ljava/lang/String;Lcom/mapbox/mapboxsdk/style/sources/GeoJsonOptions;)V", "")]
		public unsafe FillManager (global::Com.Mapbox.Mapboxsdk.Maps.MapView mapView, global::Com.Mapbox.Mapboxsdk.Maps.MapboxMap mapboxMap, global::Com.Mapbox.Mapboxsdk.Maps.Style style, string belowLayerId, global::Com.Mapbox.Mapboxsdk.Style.Sources.GeoJsonOptions geoJsonOptions) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_belowLayerId = global::Android.Runtime.JNIEnv.NewString (belowLayerId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((mapView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mapView).Handle);
				__args [1] = new JniArgumentValue ((mapboxMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mapboxMap).Handle);
				__args [2] = new JniArgumentValue ((style == null) ? IntPtr.Zero : ((global::Java.Lang.Object) style).Handle);
				__args [3] = new JniArgumentValue (native_belowLayerId);
				// The fifth slot carries geoJsonOptions the same way as the map objects, with null
				// passed to Java as a zero handle.
				__args [4] = new JniArgumentValue ((geoJsonOptions == null) ? IntPtr.Zero : ((global::Java.Lang.Object) geoJsonOptions).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/mapbox/mapboxsdk/maps/MapView;Lcom/mapbox/mapboxsdk/maps/MapboxMap;Lcom/mapbox/mapboxsdk/maps/Style;Ljava/lang/String;Lcom/mapbox/mapboxsdk/style/sources/GeoJsonOptions;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/mapbox/mapboxsdk/maps/MapView;Lcom/mapbox/mapboxsdk/maps/MapboxMap;Lcom/mapbox/mapboxsdk/maps/Style;Ljava/lang/String;Lcom/mapbox/mapboxsdk/style/sources/GeoJsonOptions;)V", this, __args);
			} finally {
				// The string reference is released first, then all four managed wrappers are kept
				// alive to this point so their handles stay valid for the whole call.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_belowLayerId);
				global::System.GC.KeepAlive (mapView);
				global::System.GC.KeepAlive (mapboxMap);
				global::System.GC.KeepAlive (style);
				global::System.GC.KeepAlive (geoJsonOptions);
			}
		}

		/// <summary>
		/// Caches the delegate for n_GetFillAntialias; it stays null until Java first asks for the
		/// handler, then holds the same delegate for the process lifetime.
		/// </summary>
		static Delegate cb_getFillAntialias;
#pragma warning disable 0169
		static Delegate GetGetFillAntialiasHandler ()
		{
			if (cb_getFillAntialias == null)
				cb_getFillAntialias = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFillAntialias);
			return cb_getFillAntialias;
		}

		/// <summary>
		/// Entry point for Java calls: finds the managed peer without taking ownership of
		/// native__this, reads the virtual FillAntialias so a managed override runs, and returns a
		/// new local reference to the Boolean for Java.
		/// </summary>
		static IntPtr n_GetFillAntialias (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).FillAntialias);
		}
#pragma warning restore 0169

		static Delegate cb_setFillAntialias_Ljava_lang_Boolean_;
#pragma warning disable 0169
		static Delegate GetSetFillAntialias_Ljava_lang_Boolean_Handler ()
		{
			if (cb_setFillAntialias_Ljava_lang_Boolean_ == null)
				cb_setFillAntialias_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFillAntialias_Ljava_lang_Boolean_);
			return cb_setFillAntialias_Ljava_lang_Boolean_;
		}

		/// <summary>
		/// Java passes the new Boolean as a handle owned by the caller; it is wrapped with
		/// DoNotTransfer, so the wrapper never frees Java's reference.
		/// </summary>
		static void n_SetFillAntialias_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Boolean value = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.FillAntialias = value;
		}
#pragma warning restore 0169

		static Delegate cb_getFillTranslateAnchor;
#pragma warning disable 0169
		static Delegate GetGetFillTranslateAnchorHandler ()
		{
			if (cb_getFillTranslateAnchor == null)
				cb_getFillTranslateAnchor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFillTranslateAnchor);
			return cb_getFillTranslateAnchor;
		}

		/// <summary>
		/// The managed string from FillTranslateAnchor is copied into a new Java string, which is
		/// returned to Java as a local reference.
		/// </summary>
		static IntPtr n_GetFillTranslateAnchor (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.NewString (Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).FillTranslateAnchor);
		}
#pragma warning restore 0169

		static Delegate cb_setFillTranslateAnchor_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetFillTranslateAnchor_Ljava_lang_String_Handler ()
		{
			if (cb_setFillTranslateAnchor_Ljava_lang_String_ == null)
				cb_setFillTranslateAnchor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFillTranslateAnchor_Ljava_lang_String_);
			return cb_setFillTranslateAnchor_Ljava_lang_String_;
		}

		static void n_SetFillTranslateAnchor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString copies the Java string into a managed string and leaves native_value owned
			// by the Java caller.
			string value = global::Android.Runtime.JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.FillTranslateAnchor = value;
		}
#pragma warning restore 0169

		static Delegate cb_getFilter;
#pragma warning disable 0169
		static Delegate GetGetFilterHandler ()
		{
			if (cb_getFilter == null)
				cb_getFilter = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFilter);
			return cb_getFilter;
		}

		/// <summary>
		/// Returns the managed Filter expression to Java as a new local reference to its Java
		/// object.
		/// </summary>
		static IntPtr n_GetFilter (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Filter);
		}
#pragma warning restore 0169

		static Delegate cb_setFilter_Lcom_mapbox_mapboxsdk_style_expressions_Expression_;
#pragma warning disable 0169
		static Delegate GetSetFilter_Lcom_mapbox_mapboxsdk_style_expressions_Expression_Handler ()
		{
			if (cb_setFilter_Lcom_mapbox_mapboxsdk_style_expressions_Expression_ == null)
				cb_setFilter_Lcom_mapbox_mapboxsdk_style_expressions_Expression_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFilter_Lcom_mapbox_mapboxsdk_style_expressions_Expression_);
			return cb_setFilter_Lcom_mapbox_mapboxsdk_style_expressions_Expression_;
		}

		static void n_SetFilter_Lcom_mapbox_mapboxsdk_style_expressions_Expression_ (IntPtr jnienv, IntPtr native__this, IntPtr native_expression)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Mapbox.Mapboxsdk.Style.Expressions.Expression expression = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Style.Expressions.Expression> (native_expression, JniHandleOwnership.DoNotTransfer);
			// Assigning through the property runs a managed override of the Filter setter, if one
			// exists, instead of going straight to Java.
			__this.Filter = expression;
		}
#pragma warning restore 0169

		static Delegate cb_create_Lcom_mapbox_geojson_FeatureCollection_;
#pragma warning disable 0169
		static Delegate GetCreate_Lcom_mapbox_geojson_FeatureCollection_Handler ()
		{
			if (cb_create_Lcom_mapbox_geojson_FeatureCollection_ == null)
				cb_create_Lcom_mapbox_geojson_FeatureCollection_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Create_Lcom_mapbox_geojson_FeatureCollection_);
			return cb_create_Lcom_mapbox_geojson_FeatureCollection_;
		}

		static IntPtr n_Create_Lcom_mapbox_geojson_FeatureCollection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_featureCollection)
		{
			// Both handles come from the Java caller and are wrapped without ownership; the
			// managed Create overload chosen here is the one taking a FeatureCollection.
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Mapbox.Geojson.FeatureCollection featureCollection = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Geojson.FeatureCollection> (native_featureCollection, JniHandleOwnership.DoNotTransfer);
			// The IList of Fill returned by the managed Create is turned into a Java list handle,
			// which is what the Java signature returns.
			return global::Android.Runtime.JavaList<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Fill>.ToLocalJniHandle (__this.Create (featureCollection));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='FillManager']/method[@name='create' and count(parameter)=1 and parameter[1][@type='com.mapbox.geojson.FeatureCollection']]"
		[Register ("create", "(Lcom/mapbox/geojson/FeatureCollection;)Ljava/util/List;", "GetCreate_Lcom_mapbox_geojson_FeatureCollection_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Fill> Create (global::Com.Mapbox.Geojson.FeatureCollection featureCollection)
		{
			// Calls the Java create(FeatureCollection) overload; the id's signature text is what
			// picks it over create(String).
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((featureCollection == null) ? IntPtr.Zero : ((global::Java.Lang.Object) featureCollection).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("create.(Lcom/mapbox/geojson/FeatureCollection;)Ljava/util/List;", this, __args);
				// FromJniHandle wraps the returned java.util.List as a managed IList of Fill and,
				// through TransferLocalRef, takes over the local reference so the caller need not
				// free it.
				return global::Android.Runtime.JavaList<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Fill>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps featureCollection reachable until the Java call returns, so its handle in
				// __args cannot be finalized mid-call.
				global::System.GC.KeepAlive (featureCollection);
			}
		}

		static Delegate cb_create_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCreate_Ljava_lang_String_Handler ()
		{
			if (cb_create_Ljava_lang_String_ == null)
				cb_create_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Create_Ljava_lang_String_);
			return cb_create_Ljava_lang_String_;
		}

		static IntPtr n_Create_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_json)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string json = global::Android.Runtime.JNIEnv.GetString (native_json, JniHandleOwnership.DoNotTransfer);
			// Same as the FeatureCollection callback, but the Java string is first copied into a
			// managed string before the managed Create(string) runs.
			return global::Android.Runtime.JavaList<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Fill>.ToLocalJniHandle (__this.Create (json));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='FillManager']/method[@name='create' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("create", "(Ljava/lang/String;)Ljava/util/List;", "GetCreate_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Fill> Create (string json)
		{
			// The JSON text goes to Java as a new local string reference, deleted in the finally
			// block after the call whatever its outcome.
			IntPtr native_json = global::Android.Runtime.JNIEnv.NewString (json);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_json);
				// Selects the create(String) overload through the id's signature text; the result
				// is wrapped exactly as in the other Create overload.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("create.(Ljava/lang/String;)Ljava/util/List;", this, __args);
				return global::Android.Runtime.JavaList<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Fill>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_json);
			}
		}

		static Delegate cb_getFillTranslate;
#pragma warning disable 0169
		static Delegate GetGetFillTranslateHandler ()
		{
			if (cb_getFillTranslate == null)
				cb_getFillTranslate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFillTranslate);
			return cb_getFillTranslate;
		}

		static IntPtr n_GetFillTranslate (IntPtr jnienv, IntPtr native__this)
		{
			// The managed Float array from GetFillTranslate is copied into a new Java Float array,
			// returned to Java as a local reference.
			return global::Android.Runtime.JNIEnv.NewArray (Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetFillTranslate ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='FillManager']/method[@name='getFillTranslate' and count(parameter)=0]"
		[Register ("getFillTranslate", "()[Ljava/lang/Float;", "GetGetFillTranslateHandler")]
		public virtual unsafe global::Java.Lang.Float[] GetFillTranslate ()
		{
			// The method takes no arguments, so null is passed for the argument list; GetArray
			// copies the returned Java Float array into a managed array and, via TransferLocalRef,
			// releases the local reference.
			return (global::Java.Lang.Float[]) global::Android.Runtime.JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getFillTranslate.()[Ljava/lang/Float;", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Java.Lang.Float));
		}

		static Delegate cb_setDataDrivenPropertyIsUsed_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetDataDrivenPropertyIsUsed_Ljava_lang_String_Handler ()
		{
			if (cb_setDataDrivenPropertyIsUsed_Ljava_lang_String_ == null)
				cb_setDataDrivenPropertyIsUsed_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDataDrivenPropertyIsUsed_Ljava_lang_String_);
			return cb_setDataDrivenPropertyIsUsed_Ljava_lang_String_;
		}

		/// <summary>
		/// Lets Java reach the protected managed override, so a managed subclass that changes
		/// SetDataDrivenPropertyIsUsed sees calls made from Java.
		/// </summary>
		static void n_SetDataDrivenPropertyIsUsed_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_property)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string property = global::Android.Runtime.JNIEnv.GetString (native_property, JniHandleOwnership.DoNotTransfer);
			__this.SetDataDrivenPropertyIsUsed (property);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='FillManager']/method[@name='setDataDrivenPropertyIsUsed' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setDataDrivenPropertyIsUsed", "(Ljava/lang/String;)V", "GetSetDataDrivenPropertyIsUsed_Ljava_lang_String_Handler")]
		protected override unsafe void SetDataDrivenPropertyIsUsed (string property)
		{
			// The property name becomes a Java string local reference, released in the finally
			// block after the void call.
			IntPtr native_property = global::Android.Runtime.JNIEnv.NewString (property);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_property);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setDataDrivenPropertyIsUsed.(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_property);
			}
		}

		static Delegate cb_setFillTranslate_arrayLjava_lang_Float_;
#pragma warning disable 0169
		static Delegate GetSetFillTranslate_arrayLjava_lang_Float_Handler ()
		{
			if (cb_setFillTranslate_arrayLjava_lang_Float_ == null)
				cb_setFillTranslate_arrayLjava_lang_Float_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFillTranslate_arrayLjava_lang_Float_);
			return cb_setFillTranslate_arrayLjava_lang_Float_;
		}

		static void n_SetFillTranslate_arrayLjava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java array into a managed Float array before calling the managed
			// SetFillTranslate.
			global::Java.Lang.Float[] value = (global::Java.Lang.Float[]) global::Android.Runtime.JNIEnv.GetArray (native_value, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Float));
			__this.SetFillTranslate (value);
			// After the managed call, writes the managed array back into Java's array, so element
			// changes made by managed code are seen by the Java caller; skipped when Java passed
			// null.
			if (value != null)
				global::Android.Runtime.JNIEnv.CopyArray (value, native_value);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='FillManager']/method[@name='setFillTranslate' and count(parameter)=1 and parameter[1][@type='java.lang.Float...']]"
		[Register ("setFillTranslate", "([Ljava/lang/Float;)V", "GetSetFillTranslate_arrayLjava_lang_Float_Handler")]
		public virtual unsafe void SetFillTranslate (global::Java.Lang.Float[] value)
		{
			// Converts the managed array to a Java Float array local reference, the form the
			// varargs Java parameter takes.
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewArray (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setFillTranslate.([Ljava/lang/Float;)V", this, __args);
			} finally {
				// After the call, copies the Java array back into value, so element changes made
				// on the Java side reach the caller's managed array. The local reference is
				// deleted only in this non-null branch.
				if (value != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_value, value);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}

				// Keeps value reachable until all copying is done, even when the Java call throws.
				global::System.GC.KeepAlive (value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='FillManager']/method[@name='getFillAntialias' and count(parameter)=0]"
		public virtual unsafe global::Java.Lang.Boolean FillAntialias {
			[Register ("getFillAntialias", "()Ljava/lang/Boolean;", "GetGetFillAntialiasHandler")]
			get {
				// The id joins the Java method name and its signature; _members resolves the Java
				// method from this text.
				const string __id = "getFillAntialias.()Ljava/lang/Boolean;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The result is wrapped as a Java Boolean object rather than a managed bool,
					// and TransferLocalRef hands the local reference to the wrapper.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setFillAntialias", "(Ljava/lang/Boolean;)V", "GetSetFillAntialias_Ljava_lang_Boolean_Handler")]
			set {
				const string __id = "setFillAntialias.(Ljava/lang/Boolean;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is passed to Java as a zero handle, that is Java null, and is
					// not turned into false.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='FillManager']/method[@name='getFillTranslateAnchor' and count(parameter)=0]"
		public virtual unsafe string FillTranslateAnchor {
			[Register ("getFillTranslateAnchor", "()Ljava/lang/String;", "GetGetFillTranslateAnchorHandler")]
			get {
				const string __id = "getFillTranslateAnchor.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetString copies the returned Java string into a managed string and, through
					// TransferLocalRef, frees the local reference.
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setFillTranslateAnchor", "(Ljava/lang/String;)V", "GetSetFillTranslateAnchor_Ljava_lang_String_Handler")]
			set {
				const string __id = "setFillTranslateAnchor.(Ljava/lang/String;)V";
				// The new anchor text goes to Java as a local string reference, deleted in the
				// finally block once the void call returns or throws.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='FillManager']/method[@name='getFilter' and count(parameter)=0]"
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Style.Expressions.Expression Filter {
			[Register ("getFilter", "()Lcom/mapbox/mapboxsdk/style/expressions/Expression;", "GetGetFilterHandler")]
			get {
				const string __id = "getFilter.()Lcom/mapbox/mapboxsdk/style/expressions/Expression;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The returned expression handle is wrapped as a managed Expression that takes
					// over the local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Style.Expressions.Expression> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setFilter", "(Lcom/mapbox/mapboxsdk/style/expressions/Expression;)V", "GetSetFilter_Lcom_mapbox_mapboxsdk_style_expressions_Expression_Handler")]
			set {
				const string __id = "setFilter.(Lcom/mapbox/mapboxsdk/style/expressions/Expression;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null expression is passed to Java as null; otherwise the expression's
					// existing handle is used and value is kept alive until the call ends.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}
	}
}
