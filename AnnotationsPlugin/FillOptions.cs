/*
 * Exposes the Java class registered as com/mapbox/mapboxsdk/plugins/annotation/FillOptions to .NET
 * through JNI, so managed code can read and set fill annotation settings: data, draggable, fill
 * color, opacity, outline color, pattern, polygon geometry and nested LatLng lists. Calls into
 * Java go one way: the getters and the With* methods build JNI arguments, call the Java method
 * through the shared static _members table, and wrap the returned local reference. Calls from Java
 * come the other way: each Register attribute names a Get…Handler, which lazily builds a delegate
 * to an n_ method. That n_ method finds the managed peer, calls the virtual managed member so any
 * override runs, and turns the result back into a JNI value.
 */
using Android.Runtime;
using Com.Mapbox.Geojson;
using Com.Mapbox.Mapboxsdk.Geometry;
using GoogleGson;
using Java.Interop;
using Java.Lang;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Mapbox.Mapboxsdk.Plugins.Annotation {
	/// <summary>
	/// The Register attribute binds this managed type to the Java class name. DoNotGenerateAcw=true
	/// tells the Android build not to emit a Java callable wrapper for this type, because the Java
	/// class it binds to is used directly.
	/// </summary>
	[global::Android.Runtime.Register ("com/mapbox/mapboxsdk/plugins/annotation/FillOptions", DoNotGenerateAcw=true)]
	public class FillOptions : global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Options {
		/// <summary>
		/// Calls Java getData and wraps the returned local reference. TransferLocalRef hands that
		/// reference to the wrapper, so the caller must not delete it; a null Java result gives
		/// null.
		/// </summary>
		public virtual unsafe global::GoogleGson.JsonElement Data {
			// The third Register argument names the static handler that Java uses to reach this
			// getter when a managed subclass overrides it.
			[Register ("getData", "()Lcom/google/gson/JsonElement;", "GetGetDataHandler")]
			get {
				// The key is the method name plus its JNI signature, joined by a dot. _members
				// resolves the Java method ID from this key, so the key has to match the Java
				// method exactly or the call fails to resolve.
				const string __id = "getData.()Lcom/google/gson/JsonElement;";
				// This is a virtual invocation, so an override in a Java subclass of the wrapped
				// object runs, not only the base Java method.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::GoogleGson.JsonElement> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Reads the Java boolean getDraggable. A primitive result comes back by value, so there is
		/// no handle to wrap or release.
		/// </summary>
		public virtual unsafe bool Draggable {
			[Register ("getDraggable", "()Z", "GetGetDraggableHandler")]
			get {
				const string __id = "getDraggable.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Converts the Java String result into a .NET string. TransferLocalRef lets GetString free
		/// the local reference once the text has been copied out.
		/// </summary>
		public virtual unsafe string FillColor {
			[Register ("getFillColor", "()Ljava/lang/String;", "GetGetFillColorHandler")]
			get {
				const string __id = "getFillColor.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Returns a boxed java.lang.Float object, not a float. A null Java value therefore comes
		/// back as null instead of a number, and callers must check for it before unboxing.
		/// </summary>
		public virtual unsafe global::Java.Lang.Float FillOpacity {
			[Register ("getFillOpacity", "()Ljava/lang/Float;", "GetGetFillOpacityHandler")]
			get {
				const string __id = "getFillOpacity.()Ljava/lang/Float;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same string marshalling as FillColor, applied to getFillOutlineColor.
		/// </summary>
		public virtual unsafe string FillOutlineColor {
			[Register ("getFillOutlineColor", "()Ljava/lang/String;", "GetGetFillOutlineColorHandler")]
			get {
				const string __id = "getFillOutlineColor.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same string marshalling as FillColor, applied to getFillPattern.
		/// </summary>
		public virtual unsafe string FillPattern {
			[Register ("getFillPattern", "()Ljava/lang/String;", "GetGetFillPatternHandler")]
			get {
				const string __id = "getFillPattern.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Wraps the Java Polygon returned by getGeometry; the wrapper takes ownership of the local
		/// reference.
		/// </summary>
		public virtual unsafe global::Com.Mapbox.Geojson.Polygon Geometry {
			[Register ("getGeometry", "()Lcom/mapbox/geojson/Polygon;", "GetGetGeometryHandler")]
			get {
				const string __id = "getGeometry.()Lcom/mapbox/geojson/Polygon;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Geojson.Polygon> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The Java signature is just java/util/List, so JNI checks no element types. The nested
		/// IList&lt;IList&lt;LatLng&gt;&gt; shape is stated only on the managed side, and a
		/// mismatched Java list would surface when its elements are read.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::System.Collections.Generic.IList<global::Com.Mapbox.Mapboxsdk.Geometry.LatLng>> LatLngs {
			[Register ("getLatLngs", "()Ljava/util/List;", "GetGetLatLngsHandler")]
			get {
				const string __id = "getLatLngs.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::System.Collections.Generic.IList<global::Com.Mapbox.Mapboxsdk.Geometry.LatLng>>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Gives the JNI class handle held by _members. The new modifier hides the base class
		/// member of the same name, so code in this type resolves against FillOptions, not Options.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands base-class code this type's own member table, so methods invoked through the base
		/// resolve against the FillOptions Java class.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return _members;			}
		}

		/// <summary>
		/// Reports this class's JNI handle to the base runtime, which compares it with
		/// ThresholdType when deciding how to dispatch calls on a managed subclass.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			[global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass, taken from the same _members table so the two
		/// stay consistent.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle without creating a new one. transfer says whether
		/// the wrapper takes over the reference or leaves it with its current owner.
		/// </summary>
		protected FillOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java FillOptions through its no-argument constructor. The base is given
		/// IntPtr.Zero, so no Java object exists when the body starts.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe FillOptions () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the base construction already attached a Java object, return early so that a
			// second Java instance is not created for the same managed object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Passes the runtime type instead of typeof(FillOptions). A managed subclass is then
			// constructed through its own Java peer class rather than through plain FillOptions.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The new local reference is attached before FinishCreateInstance runs, because that
			// step invokes the Java constructor on this object's handle.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Caches the JNI callback delegate for getData; it stays null until the first handler
		/// request.
		/// </summary>
		static Delegate cb_getData;
#pragma warning disable 0169
		/// <summary>
		/// Java-side registration calls this, through the name given in the Register attribute, to
		/// get the native entry point for getData.
		/// </summary>
		static Delegate GetGetDataHandler ()
		{
			if (cb_getData == null)
				cb_getData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetData);
			return cb_getData;
		}

		/// <summary>
		/// Entry from Java: finds the managed peer for native__this and reads the virtual Data
		/// property, so an override runs, then returns a new local reference. DoNotTransfer is used
		/// because the incoming this reference belongs to the calling JNI frame.
		/// </summary>
		static IntPtr n_GetData (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle ( Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Data);
		}
#pragma warning restore 0169

		static Delegate cb_getDraggable;
#pragma warning disable 0169
		static Delegate GetGetDraggableHandler ()
		{
			if (cb_getDraggable == null)
				cb_getDraggable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetDraggable);
			return cb_getDraggable;
		}

		/// <summary>
		/// The boolean passes back to Java by value, so unlike the object getters nothing needs
		/// converting to a handle.
		/// </summary>
		static bool n_GetDraggable (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Draggable;
		}
#pragma warning restore 0169

		static Delegate cb_getFillColor;
#pragma warning disable 0169
		static Delegate GetGetFillColorHandler ()
		{
			if (cb_getFillColor == null)
				cb_getFillColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFillColor);
			return cb_getFillColor;
		}

		/// <summary>
		/// NewString creates a fresh Java string local reference, which becomes the return value
		/// that Java receives.
		/// </summary>
		static IntPtr n_GetFillColor (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString ( Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).FillColor);
		}
#pragma warning restore 0169

		static Delegate cb_getFillOpacity;
#pragma warning disable 0169
		static Delegate GetGetFillOpacityHandler ()
		{
			if (cb_getFillOpacity == null)
				cb_getFillOpacity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFillOpacity);
			return cb_getFillOpacity;
		}

		/// <summary>
		/// Returns the boxed Float as a local handle, so a null managed value reaches Java as a
		/// null reference.
		/// </summary>
		static IntPtr n_GetFillOpacity (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle ( Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).FillOpacity);
		}
#pragma warning restore 0169

		static Delegate cb_getFillOutlineColor;
#pragma warning disable 0169
		static Delegate GetGetFillOutlineColorHandler ()
		{
			if (cb_getFillOutlineColor == null)
				cb_getFillOutlineColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFillOutlineColor);
			return cb_getFillOutlineColor;
		}

		/// <summary>
		/// Same conversion as n_GetFillColor, for the outline color.
		/// </summary>
		static IntPtr n_GetFillOutlineColor (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString ( Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).FillOutlineColor);
		}
#pragma warning restore 0169

		static Delegate cb_getFillPattern;
#pragma warning disable 0169
		static Delegate GetGetFillPatternHandler ()
		{
			if (cb_getFillPattern == null)
				cb_getFillPattern = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFillPattern);
			return cb_getFillPattern;
		}

		/// <summary>
		/// Same conversion as n_GetFillColor, for the pattern.
		/// </summary>
		static IntPtr n_GetFillPattern (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString ( Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).FillPattern);
		}
#pragma warning restore 0169

		static Delegate cb_getGeometry;
#pragma warning disable 0169
		static Delegate GetGetGeometryHandler ()
		{
			if (cb_getGeometry == null)
				cb_getGeometry = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGeometry);
			return cb_getGeometry;
		}

		/// <summary>
		/// Returns the Polygon wrapper's handle as a new local reference.
		/// </summary>
		static IntPtr n_GetGeometry (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle ( Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Geometry);
		}
#pragma warning restore 0169

		static Delegate cb_getLatLngs;
#pragma warning disable 0169
		static Delegate GetGetLatLngsHandler ()
		{
			if (cb_getLatLngs == null)
				cb_getLatLngs = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLatLngs);
			return cb_getLatLngs;
		}

		/// <summary>
		/// JavaList.ToLocalJniHandle turns the managed nested list into a Java list handle that the
		/// caller receives.
		/// </summary>
		static IntPtr n_GetLatLngs (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JavaList<global::System.Collections.Generic.IList<global::Com.Mapbox.Mapboxsdk.Geometry.LatLng>>.ToLocalJniHandle ( Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).LatLngs);
		}
#pragma warning restore 0169

		static Delegate cb_withData_Lcom_google_gson_JsonElement_;
#pragma warning disable 0169
		static Delegate GetWithData_Lcom_google_gson_JsonElement_Handler ()
		{
			if (cb_withData_Lcom_google_gson_JsonElement_ == null)
				cb_withData_Lcom_google_gson_JsonElement_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithData_Lcom_google_gson_JsonElement_);
			return cb_withData_Lcom_google_gson_JsonElement_;
		}

		/// <summary>
		/// Entry from Java for withData: wraps both this and the argument without taking ownership,
		/// since both references belong to the caller, calls the managed WithData, and returns its
		/// result as a local reference.
		/// </summary>
		static IntPtr n_WithData_Lcom_google_gson_JsonElement_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jsonElement)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::GoogleGson.JsonElement jsonElement = global::Java.Lang.Object.GetObject<global::GoogleGson.JsonElement> (native_jsonElement, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle ( __this.WithData (jsonElement));
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes the JsonElement's handle, or IntPtr.Zero for null, to Java withData. It returns
		/// whatever FillOptions the Java method gives back, wrapped by GetObject, without assuming
		/// it is this object.
		/// </summary>
		[Register ("withData", "(Lcom/google/gson/JsonElement;)Lcom/mapbox/mapboxsdk/plugins/annotation/FillOptions;", "GetWithData_Lcom_google_gson_JsonElement_Handler")]
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillOptions WithData (global::GoogleGson.JsonElement jsonElement)
		{
			const string __id = "withData.(Lcom/google/gson/JsonElement;)Lcom/mapbox/mapboxsdk/plugins/annotation/FillOptions;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((jsonElement == null) ? IntPtr.Zero : ((global::Java.Lang.Object) jsonElement).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the raw handle went to Java, so KeepAlive keeps the managed wrapper from
				// being collected, and its handle released, before the Java call returns.
				GC.KeepAlive (jsonElement);
			}
		}

		static Delegate cb_withDraggable_Z;
#pragma warning disable 0169
		static Delegate GetWithDraggable_ZHandler ()
		{
			if (cb_withDraggable_Z == null)
				cb_withDraggable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_WithDraggable_Z);
			return cb_withDraggable_Z;
		}

		/// <summary>
		/// Entry from Java for withDraggable; the boolean arrives by value and needs no conversion.
		/// </summary>
		static IntPtr n_WithDraggable_Z (IntPtr jnienv, IntPtr native__this, bool draggable)
		{
			return JNIEnv.ToLocalJniHandle ( Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).WithDraggable (draggable));
		}
#pragma warning restore 0169

		/// <summary>
		/// The argument is a primitive boolean, so no handle is created and no try/finally cleanup
		/// is needed.
		/// </summary>
		[Register ("withDraggable", "(Z)Lcom/mapbox/mapboxsdk/plugins/annotation/FillOptions;", "GetWithDraggable_ZHandler")]
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillOptions WithDraggable (bool draggable)
		{
			const string __id = "withDraggable.(Z)Lcom/mapbox/mapboxsdk/plugins/annotation/FillOptions;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (draggable);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_withFillColor_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetWithFillColor_Ljava_lang_String_Handler ()
		{
			if (cb_withFillColor_Ljava_lang_String_ == null)
				cb_withFillColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithFillColor_Ljava_lang_String_);
			return cb_withFillColor_Ljava_lang_String_;
		}

		/// <summary>
		/// GetString copies the Java string argument into a .NET string without taking its
		/// reference, which still belongs to the Java caller.
		/// </summary>
		static IntPtr n_WithFillColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fillColor)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string fillColor = JNIEnv.GetString (native_fillColor, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle ( __this.WithFillColor (fillColor));
		}
#pragma warning restore 0169

		/// <summary>
		/// Converts the .NET string into a Java string, calls withFillColor, and wraps the
		/// FillOptions that Java returns.
		/// </summary>
		[Register ("withFillColor", "(Ljava/lang/String;)Lcom/mapbox/mapboxsdk/plugins/annotation/FillOptions;", "GetWithFillColor_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillOptions WithFillColor (string fillColor)
		{
			const string __id = "withFillColor.(Ljava/lang/String;)Lcom/mapbox/mapboxsdk/plugins/annotation/FillOptions;";
			// This local reference is created here and owned by this method, so it must be deleted
			// after the call.
			IntPtr native_fillColor = JNIEnv.NewString (fillColor);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_fillColor);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even if the Java call throws. Without it each call would leave one more
				// entry in the JNI local reference table, which has a limited size.
				JNIEnv.DeleteLocalRef (native_fillColor);
			}
		}

		static Delegate cb_withFillOpacity_Ljava_lang_Float_;
#pragma warning disable 0169
		static Delegate GetWithFillOpacity_Ljava_lang_Float_Handler ()
		{
			if (cb_withFillOpacity_Ljava_lang_Float_ == null)
				cb_withFillOpacity_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithFillOpacity_Ljava_lang_Float_);
			return cb_withFillOpacity_Ljava_lang_Float_;
		}

		/// <summary>
		/// Entry from Java for withFillOpacity; the Float argument may be null and is then wrapped
		/// as null.
		/// </summary>
		static IntPtr n_WithFillOpacity_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fillOpacity)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Float fillOpacity = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_fillOpacity, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle ( __this.WithFillOpacity (fillOpacity));
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends the boxed Float's handle, or a null reference when fillOpacity is null, to Java
		/// withFillOpacity.
		/// </summary>
		[Register ("withFillOpacity", "(Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/FillOptions;", "GetWithFillOpacity_Ljava_lang_Float_Handler")]
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillOptions WithFillOpacity (global::Java.Lang.Float fillOpacity)
		{
			const string __id = "withFillOpacity.(Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/FillOptions;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((fillOpacity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fillOpacity).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Float wrapper alive until Java has finished with its handle.
				GC.KeepAlive (fillOpacity);
			}
		}

		static Delegate cb_withFillOutlineColor_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetWithFillOutlineColor_Ljava_lang_String_Handler ()
		{
			if (cb_withFillOutlineColor_Ljava_lang_String_ == null)
				cb_withFillOutlineColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithFillOutlineColor_Ljava_lang_String_);
			return cb_withFillOutlineColor_Ljava_lang_String_;
		}

		/// <summary>
		/// Same pattern as n_WithFillColor_Ljava_lang_String_, for the outline color.
		/// </summary>
		static IntPtr n_WithFillOutlineColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fillOutlineColor)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string fillOutlineColor = JNIEnv.GetString (native_fillOutlineColor, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle ( __this.WithFillOutlineColor (fillOutlineColor));
		}
#pragma warning restore 0169

		/// <summary>
		/// Same string marshalling and local reference cleanup as WithFillColor, for
		/// withFillOutlineColor.
		/// </summary>
		[Register ("withFillOutlineColor", "(Ljava/lang/String;)Lcom/mapbox/mapboxsdk/plugins/annotation/FillOptions;", "GetWithFillOutlineColor_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillOptions WithFillOutlineColor (string fillOutlineColor)
		{
			const string __id = "withFillOutlineColor.(Ljava/lang/String;)Lcom/mapbox/mapboxsdk/plugins/annotation/FillOptions;";
			IntPtr native_fillOutlineColor = JNIEnv.NewString (fillOutlineColor);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_fillOutlineColor);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_fillOutlineColor);
			}
		}

		static Delegate cb_withFillPattern_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetWithFillPattern_Ljava_lang_String_Handler ()
		{
			if (cb_withFillPattern_Ljava_lang_String_ == null)
				cb_withFillPattern_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithFillPattern_Ljava_lang_String_);
			return cb_withFillPattern_Ljava_lang_String_;
		}

		/// <summary>
		/// Same pattern as n_WithFillColor_Ljava_lang_String_, for the fill pattern.
		/// </summary>
		static IntPtr n_WithFillPattern_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fillPattern)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string fillPattern = JNIEnv.GetString (native_fillPattern, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle ( __this.WithFillPattern (fillPattern));
		}
#pragma warning restore 0169

		/// <summary>
		/// Same string marshalling and local reference cleanup as WithFillColor, for
		/// withFillPattern.
		/// </summary>
		[Register ("withFillPattern", "(Ljava/lang/String;)Lcom/mapbox/mapboxsdk/plugins/annotation/FillOptions;", "GetWithFillPattern_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillOptions WithFillPattern (string fillPattern)
		{
			const string __id = "withFillPattern.(Ljava/lang/String;)Lcom/mapbox/mapboxsdk/plugins/annotation/FillOptions;";
			IntPtr native_fillPattern = JNIEnv.NewString (fillPattern);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_fillPattern);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_fillPattern);
			}
		}

		static Delegate cb_withGeometry_Lcom_mapbox_geojson_Polygon_;
#pragma warning disable 0169
		static Delegate GetWithGeometry_Lcom_mapbox_geojson_Polygon_Handler ()
		{
			if (cb_withGeometry_Lcom_mapbox_geojson_Polygon_ == null)
				cb_withGeometry_Lcom_mapbox_geojson_Polygon_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithGeometry_Lcom_mapbox_geojson_Polygon_);
			return cb_withGeometry_Lcom_mapbox_geojson_Polygon_;
		}

		/// <summary>
		/// Entry from Java for withGeometry; wraps the Polygon argument without taking its
		/// reference.
		/// </summary>
		static IntPtr n_WithGeometry_Lcom_mapbox_geojson_Polygon_ (IntPtr jnienv, IntPtr native__this, IntPtr native_geometry)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Mapbox.Geojson.Polygon geometry = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Geojson.Polygon> (native_geometry, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle ( __this.WithGeometry (geometry));
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes the Polygon's handle, or IntPtr.Zero for null, and keeps the wrapper alive in
		/// finally for the duration of the call.
		/// </summary>
		[Register ("withGeometry", "(Lcom/mapbox/geojson/Polygon;)Lcom/mapbox/mapboxsdk/plugins/annotation/FillOptions;", "GetWithGeometry_Lcom_mapbox_geojson_Polygon_Handler")]
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillOptions WithGeometry (global::Com.Mapbox.Geojson.Polygon geometry)
		{
			const string __id = "withGeometry.(Lcom/mapbox/geojson/Polygon;)Lcom/mapbox/mapboxsdk/plugins/annotation/FillOptions;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((geometry == null) ? IntPtr.Zero : ((global::Java.Lang.Object) geometry).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (geometry);
			}
		}

		static Delegate cb_withLatLngs_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetWithLatLngs_Ljava_util_List_Handler ()
		{
			if (cb_withLatLngs_Ljava_util_List_ == null)
				cb_withLatLngs_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithLatLngs_Ljava_util_List_);
			return cb_withLatLngs_Ljava_util_List_;
		}

		/// <summary>
		/// FromJniHandle wraps the incoming Java list as a nested IList without taking ownership of
		/// the caller's reference.
		/// </summary>
		static IntPtr n_WithLatLngs_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_latLngs)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::System.Collections.Generic.IList<global::Com.Mapbox.Mapboxsdk.Geometry.LatLng>> latLngs = global::Android.Runtime.JavaList<global::System.Collections.Generic.IList<global::Com.Mapbox.Mapboxsdk.Geometry.LatLng>>.FromJniHandle (native_latLngs, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle ( __this.WithLatLngs (latLngs));
		}
#pragma warning restore 0169

		/// <summary>
		/// Converts the nested managed list into a Java list handle, calls withLatLngs, and wraps
		/// the returned FillOptions.
		/// </summary>
		[Register ("withLatLngs", "(Ljava/util/List;)Lcom/mapbox/mapboxsdk/plugins/annotation/FillOptions;", "GetWithLatLngs_Ljava_util_List_Handler")]
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillOptions WithLatLngs (global::System.Collections.Generic.IList<global::System.Collections.Generic.IList<global::Com.Mapbox.Mapboxsdk.Geometry.LatLng>> latLngs)
		{
			const string __id = "withLatLngs.(Ljava/util/List;)Lcom/mapbox/mapboxsdk/plugins/annotation/FillOptions;";
			// ToLocalJniHandle yields a local reference that this method owns, whatever kind of
			// IList was passed in.
			IntPtr native_latLngs = global::Android.Runtime.JavaList<global::System.Collections.Generic.IList<global::Com.Mapbox.Mapboxsdk.Geometry.LatLng>>.ToLocalJniHandle (latLngs);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_latLngs);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.FillOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The list handle is deleted first, then KeepAlive holds the managed list until
				// this point, so the object behind the handle stays reachable for the whole Java
				// call.
				JNIEnv.DeleteLocalRef (native_latLngs);
				GC.KeepAlive (latLngs);
			}
		}

		/// <summary>
		/// The single per-class table behind every call in this type: it binds the Java class name
		/// to FillOptions and resolves methods from the __id keys. Being static, it is initialized
		/// before any instance member runs, even though it appears last in the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mapbox/mapboxsdk/plugins/annotation/FillOptions", typeof (FillOptions));
	}
}
