/*
 * Exposes a Java fill annotation to managed code: its fill color, outline color, opacity, pattern
 * and nested coordinate lists. Each property reads or writes through the Java getter or setter
 * found in _members by its name and JNI signature. Every bound Java method also has a static n_
 * callback, a cached delegate field and a Get...Handler that creates the delegate on first use;
 * the Register attribute names that handler so Java calls can reach managed overrides. Colors can
 * be set as strings through properties or as ints through SetFillColor and SetFillOutlineColor.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Mapbox.Mapboxsdk.Plugins.Annotation {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Fill']"
	[global::Android.Runtime.Register ("com/mapbox/mapboxsdk/plugins/annotation/Fill", DoNotGenerateAcw=true)]
	public class Fill : global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Annotation {
		/// <summary>
		/// Hides the base Annotation.class_ref and returns the handle of this class's own Java
		/// type. That handle is held by the _members field declared at the end.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hidden from IntelliSense and from debugger displays.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java fill; transfer tells whether the wrapper takes over that
		/// reference.
		/// </summary>
		protected Fill (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		
		/// <summary>
		/// Holds the getFillColor callback delegate once GetGetFillColorHandler has built it; it
		/// stays null until then.
		/// </summary>
		static Delegate? cb_getFillColor;
		#pragma warning disable 0169
		/// <summary>
		/// Called when Java invokes getFillColor. It finds the managed peer without taking Java's
		/// reference, reads the virtual FillColor and returns it as a new Java string.
		/// </summary>
		static IntPtr n_GetFillColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Fill __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Fill> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.FillColor);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Builds the delegate on the first call only and returns the cached one afterwards. The
		/// delegate type in the cast must match n_GetFillColor's parameters and return type.
		/// </summary>
		static Delegate GetGetFillColorHandler ()
		{
			if (cb_getFillColor == null)
				cb_getFillColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFillColor);
			return cb_getFillColor;
		}

		static Delegate? cb_setFillColor_Ljava_lang_String_;
		#pragma warning disable 0169
		/// <summary>
		/// Called when Java invokes setFillColor(String). It reads the string without releasing
		/// Java's reference, then assigns it through the virtual property.
		/// </summary>
		static void n_SetFillColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_color)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Fill __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Fill> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The ! only silences nullable warnings; a null Java string still arrives here as
			// null.
			string? color = JNIEnv.GetString (native_color, JniHandleOwnership.DoNotTransfer);
			__this.FillColor = color!;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Built once, like the getter's delegate. The cast fits a callback with a void result.
		/// </summary>
		static Delegate GetSetFillColor_Ljava_lang_String_Handler ()
		{
			if (cb_setFillColor_Ljava_lang_String_ == null)
				cb_setFillColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFillColor_Ljava_lang_String_);
			return cb_setFillColor_Ljava_lang_String_;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Fill']/method[@name='getFillColor' and count(parameter)=0]"
		public unsafe virtual string? FillColor {
			[Register ("getFillColor", "()Ljava/lang/String;", "GetGetFillColorHandler")]
			get {
				// The key joins the Java method name and its JNI signature; "()Ljava/lang/String;"
				// means no arguments and a String result.
				const string __id = "getFillColor.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString turns the Java string into a .NET string and releases the local
				// reference; a Java null gives null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// This setter shares the Java name setFillColor with the int overload. The signature
			// "(Ljava/lang/String;)V" (one String argument, void result) selects this one.
			[Register ("setFillColor", "(Ljava/lang/String;)V", "GetSetFillColor_Ljava_lang_String_Handler")] set {
				// NewString creates a local reference that this setter owns and must delete.
				IntPtr native_color = JNIEnv.NewString (value);
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_color);
				try {
					const string __id = "setFillColor.(Ljava/lang/String;)V";
					 _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Freed in finally so the local reference is released even when the Java call
					// throws. Otherwise each set would leave one behind in the current JNI frame.
					JNIEnv.DeleteLocalRef (native_color);
				}
			}
		}

		static Delegate? cb_getFillColorAsInt;
		#pragma warning disable 0169
		/// <summary>
		/// Ints cross JNI as plain values, so no reference is created or released on this path.
		/// </summary>
		static int n_GetFillColorAsInt (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Fill __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Fill> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.FillColorAsInt;
		}
		#pragma warning restore 0169

		static Delegate GetGetFillColorAsIntHandler ()
		{
			if (cb_getFillColorAsInt == null)
				cb_getFillColorAsInt = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetFillColorAsInt);
			return cb_getFillColorAsInt;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Fill']/method[@name='getFillColorAsInt' and count(parameter)=0]"
		public unsafe virtual int FillColorAsInt {
			// Read-only, because a property cannot take both a string and an int; the int form is
			// written through SetFillColor(int).
			[Register ("getFillColorAsInt", "()I", "GetGetFillColorAsIntHandler")]
			get {
				const string __id = "getFillColorAsInt.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_getFillOpacity;
		#pragma warning disable 0169
		static IntPtr n_GetFillOpacity (IntPtr jnienv, IntPtr native__this)
		{
			// Fetched with DoNotTransfer, as in every n_ callback here, since the reference to the
			// Java object belongs to the caller.
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Fill __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Fill> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the boxed Java Float to the Java caller as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.FillOpacity);
		}
		#pragma warning restore 0169

		static Delegate GetGetFillOpacityHandler ()
		{
			if (cb_getFillOpacity == null)
				cb_getFillOpacity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFillOpacity);
			return cb_getFillOpacity;
		}

		static Delegate? cb_setFillOpacity_Ljava_lang_Float_;
		#pragma warning disable 0169
		static void n_SetFillOpacity_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Fill __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Fill> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Opacity arrives as a boxed Java Float, which may be null.
			var value = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_value, JniHandleOwnership.DoNotTransfer);
			// Assigns through the virtual FillOpacity setter, which passes the value back to Java
			// unless it is overridden.
			__this.FillOpacity = value!;
		}
		#pragma warning restore 0169

		static Delegate GetSetFillOpacity_Ljava_lang_Float_Handler ()
		{
			if (cb_setFillOpacity_Ljava_lang_Float_ == null)
				cb_setFillOpacity_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFillOpacity_Ljava_lang_Float_);
			return cb_setFillOpacity_Ljava_lang_Float_;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Fill']/method[@name='getFillOpacity' and count(parameter)=0]"
		public unsafe virtual global::Java.Lang.Float? FillOpacity {
			// Typed as a nullable Java.Lang.Float instead of float, so a Java null can be read and
			// written.
			[Register ("getFillOpacity", "()Ljava/lang/Float;", "GetGetFillOpacityHandler")]
			get {
				const string __id = "getFillOpacity.()Ljava/lang/Float;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setFillOpacity", "(Ljava/lang/Float;)V", "GetSetFillOpacity_Ljava_lang_Float_Handler")] set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the Float wrapper's own handle rather than a new local reference. That is
				// why the finally block only keeps the wrapper alive instead of deleting anything.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				try {
					const string __id = "setFillOpacity.(Ljava/lang/Float;)V";
					 _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		static Delegate? cb_getFillOutlineColor;
		#pragma warning disable 0169
		static IntPtr n_GetFillOutlineColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Fill __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Fill> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Follows the same path as n_GetFillColor, for the outline color.
			return JNIEnv.NewString (__this.FillOutlineColor);
		}
		#pragma warning restore 0169

		static Delegate GetGetFillOutlineColorHandler ()
		{
			if (cb_getFillOutlineColor == null)
				cb_getFillOutlineColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFillOutlineColor);
			return cb_getFillOutlineColor;
		}

		static Delegate? cb_setFillOutlineColor_Ljava_lang_String_;
		#pragma warning disable 0169
		static void n_SetFillOutlineColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_color)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Fill __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Fill> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? color = JNIEnv.GetString (native_color, JniHandleOwnership.DoNotTransfer);
			// As with the fill color, the ! changes no value, so null passes through.
			__this.FillOutlineColor = color!;
		}
		#pragma warning restore 0169

		static Delegate GetSetFillOutlineColor_Ljava_lang_String_Handler ()
		{
			if (cb_setFillOutlineColor_Ljava_lang_String_ == null)
				cb_setFillOutlineColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFillOutlineColor_Ljava_lang_String_);
			return cb_setFillOutlineColor_Ljava_lang_String_;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Fill']/method[@name='getFillOutlineColor' and count(parameter)=0]"
		public unsafe virtual string? FillOutlineColor {
			[Register ("getFillOutlineColor", "()Ljava/lang/String;", "GetGetFillOutlineColorHandler")]
			get {
				const string __id = "getFillOutlineColor.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Matched to the String overload of setFillOutlineColor by its signature;
			// SetFillOutlineColor(int) uses "(I)V".
			[Register ("setFillOutlineColor", "(Ljava/lang/String;)V", "GetSetFillOutlineColor_Ljava_lang_String_Handler")] set {
				IntPtr native_color = JNIEnv.NewString (value);
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_color);
				try {
					const string __id = "setFillOutlineColor.(Ljava/lang/String;)V";
					 _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deleted in finally, as in the FillColor setter.
					JNIEnv.DeleteLocalRef (native_color);
				}
			}
		}

		static Delegate? cb_getFillOutlineColorAsInt;
		#pragma warning disable 0169
		static int n_GetFillOutlineColorAsInt (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Fill __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Fill> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.FillOutlineColorAsInt;
		}
		#pragma warning restore 0169

		static Delegate GetGetFillOutlineColorAsIntHandler ()
		{
			if (cb_getFillOutlineColorAsInt == null)
				cb_getFillOutlineColorAsInt = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetFillOutlineColorAsInt);
			return cb_getFillOutlineColorAsInt;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Fill']/method[@name='getFillOutlineColorAsInt' and count(parameter)=0]"
		public unsafe virtual int FillOutlineColorAsInt {
			// Read-only, like FillColorAsInt. The int value is written through
			// SetFillOutlineColor.
			[Register ("getFillOutlineColorAsInt", "()I", "GetGetFillOutlineColorAsIntHandler")]
			get {
				// The signature "()I" means no arguments and an int result.
				const string __id = "getFillOutlineColorAsInt.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// This delegate cache follows the same lazy pattern as the color ones.
		/// </summary>
		static Delegate? cb_getFillPattern;
		#pragma warning disable 0169
		static IntPtr n_GetFillPattern (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Fill __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Fill> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed pattern string into a new Java string local reference, which is
			// handed back to the caller.
			return JNIEnv.NewString (__this.FillPattern);
		}
		#pragma warning restore 0169

		static Delegate GetGetFillPatternHandler ()
		{
			if (cb_getFillPattern == null)
				cb_getFillPattern = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFillPattern);
			return cb_getFillPattern;
		}

		static Delegate? cb_setFillPattern_Ljava_lang_String_;
		#pragma warning disable 0169
		/// <summary>
		/// Java-to-managed path for setFillPattern, with the same steps as the color setters.
		/// </summary>
		static void n_SetFillPattern_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Fill __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Fill> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.FillPattern = value!;
		}
		#pragma warning restore 0169

		static Delegate GetSetFillPattern_Ljava_lang_String_Handler ()
		{
			if (cb_setFillPattern_Ljava_lang_String_ == null)
				cb_setFillPattern_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFillPattern_Ljava_lang_String_);
			return cb_setFillPattern_Ljava_lang_String_;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Fill']/method[@name='getFillPattern' and count(parameter)=0]"
		public unsafe virtual string? FillPattern {
			[Register ("getFillPattern", "()Ljava/lang/String;", "GetGetFillPatternHandler")]
			get {
				const string __id = "getFillPattern.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setFillPattern", "(Ljava/lang/String;)V", "GetSetFillPattern_Ljava_lang_String_Handler")] set {
				// Uses the same create, call, delete order as the color setters.
				IntPtr native_value = JNIEnv.NewString (value);
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				try {
					const string __id = "setFillPattern.(Ljava/lang/String;)V";
					 _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache for the getLatLngs callback; JavaList marshals the nested list type in both
		/// directions.
		/// </summary>
		static Delegate? cb_getLatLngs;
		#pragma warning disable 0169
		static IntPtr n_GetLatLngs (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Fill __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Fill> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the nested managed list into a Java list local reference for the Java
			// caller.
			return global::Android.Runtime.JavaList<global::System.Collections.Generic.IList<global::Com.Mapbox.Mapboxsdk.Geometry.LatLng>>.ToLocalJniHandle (__this.LatLngs);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Lazily creates and caches the getLatLngs delegate, like the other handler getters.
		/// </summary>
		static Delegate GetGetLatLngsHandler ()
		{
			if (cb_getLatLngs == null)
				cb_getLatLngs = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLatLngs);
			return cb_getLatLngs;
		}

		static Delegate? cb_setLatLngs_Ljava_util_List_;
		#pragma warning disable 0169
		/// <summary>
		/// Called when Java invokes setLatLngs. The managed list is built over Java's list and
		/// assigned through the virtual property.
		/// </summary>
		static void n_SetLatLngs_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_latLngs)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Fill __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Fill> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// FromJniHandle with DoNotTransfer wraps the caller's list as a list of LatLng lists
			// and leaves the caller's reference untouched.
			global::System.Collections.Generic.IList<global::System.Collections.Generic.IList<global::Com.Mapbox.Mapboxsdk.Geometry.LatLng>> latLngs = global::Android.Runtime.JavaList<global::System.Collections.Generic.IList<global::Com.Mapbox.Mapboxsdk.Geometry.LatLng>>.FromJniHandle (native_latLngs, JniHandleOwnership.DoNotTransfer)!;
			__this.LatLngs = latLngs;
		}
		#pragma warning restore 0169

		static Delegate GetSetLatLngs_Ljava_util_List_Handler ()
		{
			if (cb_setLatLngs_Ljava_util_List_ == null)
				cb_setLatLngs_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLatLngs_Ljava_util_List_);
			return cb_setLatLngs_Ljava_util_List_;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Fill']/method[@name='getLatLngs' and count(parameter)=0]"
		public unsafe virtual global::System.Collections.Generic.IList<global::System.Collections.Generic.IList<global::Com.Mapbox.Mapboxsdk.Geometry.LatLng>>? LatLngs {
			// The Java signature only says java.util.List; the nested LatLng element type comes
			// from the managed declaration.
			[Register ("getLatLngs", "()Ljava/util/List;", "GetGetLatLngsHandler")]
			get {
				const string __id = "getLatLngs.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets the wrapper take over the returned list reference.
				return global::Android.Runtime.JavaList<global::System.Collections.Generic.IList<global::Com.Mapbox.Mapboxsdk.Geometry.LatLng>>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setLatLngs", "(Ljava/util/List;)V", "GetSetLatLngs_Ljava_util_List_Handler")] set {
				// ToLocalJniHandle produces a Java list local reference from the managed value,
				// owned by this setter.
				IntPtr native_latLngs = global::Android.Runtime.JavaList<global::System.Collections.Generic.IList<global::Com.Mapbox.Mapboxsdk.Geometry.LatLng>>.ToLocalJniHandle (value);
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_latLngs);
				try {
					const string __id = "setLatLngs.(Ljava/util/List;)V";
					 _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Both steps are needed: the local reference made above is freed here, and
					// value stays reachable until Java has finished with the call.
					JNIEnv.DeleteLocalRef (native_latLngs);
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for the int setFillColor callback. It is kept apart from the String
		/// setter's cache because the two Java overloads have different signatures.
		/// </summary>
		static Delegate? cb_setFillColor_I;
		#pragma warning disable 0169
		static void n_SetFillColor_I (IntPtr jnienv, IntPtr native__this, int color)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Fill __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Fill> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Routes a Java call of setFillColor(int) to the managed virtual method, so a managed
			// override runs.
			__this.SetFillColor (color);
		}
		#pragma warning restore 0169

		static Delegate GetSetFillColor_IHandler ()
		{
			if (cb_setFillColor_I == null)
				cb_setFillColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetFillColor_I);
			return cb_setFillColor_I;
		}

		/// <summary>
		/// The signature "(I)V" means one int argument and no result; this separates it from the
		/// String setter of the same Java name.
		/// </summary>
		[Register ("setFillColor", "(I)V", "GetSetFillColor_IHandler")]
		public unsafe virtual void SetFillColor (int color)
		{
			const string __id = "setFillColor.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The int goes straight into the argument slot. No reference is created, so there is
			// no finally block.
			__args [0] = new JniArgumentValue (color);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_setFillOutlineColor_I;
		#pragma warning disable 0169
		/// <summary>
		/// Routes a Java setFillOutlineColor(int) call to the managed virtual method.
		/// </summary>
		static void n_SetFillOutlineColor_I (IntPtr jnienv, IntPtr native__this, int color)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Fill __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Fill> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetFillOutlineColor (color);
		}
		#pragma warning restore 0169

		static Delegate GetSetFillOutlineColor_IHandler ()
		{
			if (cb_setFillOutlineColor_I == null)
				cb_setFillOutlineColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetFillOutlineColor_I);
			return cb_setFillOutlineColor_I;
		}

		/// <summary>
		/// Int counterpart of the FillOutlineColor setter, built the same way as SetFillColor.
		/// </summary>
		[Register ("setFillOutlineColor", "(I)V", "GetSetFillOutlineColor_IHandler")]
		public unsafe virtual void SetFillOutlineColor (int color)
		{
			const string __id = "setFillOutlineColor.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (color);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// As a static readonly field, it is initialized before any member above can use it,
		/// despite its position at the end. It ties every __id lookup in this class to the Java
		/// Fill class.
		/// </summary>
		private static readonly global::Java.Interop.JniPeerMembers _members =
			new global::Android.Runtime.XAPeerMembers ("com/mapbox/mapboxsdk/plugins/annotation/Fill", typeof (Fill));

	}
}
