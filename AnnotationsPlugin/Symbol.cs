/*
 * Exposes a Java symbol annotation object to C# as a managed peer, with each style setting reached
 * through a property or method that forwards the call across JNI. Calls from C# go through the
 * shared _members table. It looks up the Java method by a "name.signature" key, invokes it on the
 * Java instance, and converts arguments and results between managed values and JNI references.
 * Calls from Java arrive at the static n_ callbacks, reached through the cached delegates that the
 * Get...Handler methods named in the Register attributes return. Each callback finds the managed
 * peer and re-enters the matching member, so a C# override also answers Java callers. References
 * this code creates are released in finally blocks, and returned references are taken over with
 * TransferLocalRef.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mapbox.Mapboxsdk.Plugins.Annotation {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Symbol']"
	[global::Android.Runtime.Register ("com/mapbox/mapboxsdk/plugins/annotation/Symbol", DoNotGenerateAcw=true)]
	public class Symbol : global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Annotation {
		/// <summary>
		/// The new modifier hides a same-named member from the base annotation class. Lookups made
		/// through this type therefore resolve the JNI class for the Symbol type name given to
		/// _members, not the base class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// The handle belongs to the peer type cached inside _members. Callers read it but
				// must not delete it, because every later lookup through class_ref reuses the same
				// reference.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the binding runtime the member table for this class rather than the base class's
		/// table. The two attributes hide this infrastructure member from the debugger and from
		/// code completion, so it does not show up beside the symbol's own style properties.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and the managed type at which
		/// this binding sits. Both come from _members, so they always agree with the JNI type name
		/// and typeof(Symbol) passed to its constructor.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// ManagedPeerType is the managed type recorded in _members, which is typeof(Symbol) as
			// written in the initializer at the bottom.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating a new one. The transfer argument says
		/// what happens to javaReference: with TransferLocalRef the peer consumes the local
		/// reference, and with DoNotTransfer the caller keeps it. The constructor is protected and
		/// no public constructor is declared here, so instances normally arise when the runtime
		/// turns a Java reference into a managed object, as the GetObject calls in the callbacks
		/// below do.
		/// </summary>
		protected Symbol (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Holds the delegate that wraps n_GetIconAnchor. It stays null until the handler below is
		/// first asked for it, and that one delegate is then reused for every later registration.
		/// </summary>
		static Delegate? cb_getIconAnchor;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on the IconAnchor getter names this method, so the runtime calls
		/// it by name when a managed subclass overrides IconAnchor and Java's getIconAnchor must be
		/// routed to C#. JNINativeWrapper.CreateDelegate adds exception handling at the JNI
		/// boundary around the callback. The _JniMarshal_PP_L cast fixes the native shape:
		/// environment pointer and receiver in, one reference out.
		/// </summary>
		static Delegate GetGetIconAnchorHandler ()
		{
			// The null test makes creation lazy, so classes that never override this getter never
			// build the delegate.
			if (cb_getIconAnchor == null)
				cb_getIconAnchor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIconAnchor);
			return cb_getIconAnchor;
		}

		/// <summary>
		/// Runs when Java calls getIconAnchor on an object whose peer is registered for it. It
		/// reads the managed IconAnchor, which may be a subclass override, and hands Java a newly
		/// created java.lang.String local reference. JNI frees that reference when the native frame
		/// returns.
		/// </summary>
		static IntPtr n_GetIconAnchor (IntPtr jnienv, IntPtr native__this)
		{
			// native__this is borrowed from the JNI call, so DoNotTransfer leaves its ownership
			// with Java. The null-forgiving operator asserts that a registered callback always has
			// a managed peer for its receiver.
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.IconAnchor);
		}
#pragma warning restore 0169

		/// <summary>
		/// The field name carries the JNI parameter type, java.lang.String. This keeps it apart
		/// from callbacks for setters with other parameter types, such as the int-taking
		/// setIconColor further down.
		/// </summary>
		static Delegate? cb_setIconAnchor_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPL_V means environment, receiver and one reference argument in, and nothing
		/// returned. That matches setIconAnchor(String).
		/// </summary>
		static Delegate GetSetIconAnchor_Ljava_lang_String_Handler ()
		{
			if (cb_setIconAnchor_Ljava_lang_String_ == null)
				cb_setIconAnchor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetIconAnchor_Ljava_lang_String_);
			return cb_setIconAnchor_Ljava_lang_String_;
		}

		/// <summary>
		/// The Java-to-managed path for setIconAnchor. The incoming string reference belongs to the
		/// Java caller, so it is read with DoNotTransfer and left for JNI to release. The resulting
		/// managed string, null if Java passed null, is then assigned through the property.
		/// </summary>
		static void n_SetIconAnchor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.IconAnchor = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Symbol']/method[@name='getIconAnchor' and count(parameter)=0]"
		public virtual unsafe string? IconAnchor {
			// The three Register values are the Java method name, its JNI signature and the
			// handler method name. The signature ()Ljava/lang/String; means no parameters and a
			// String result. All three must match the __id text and the handler method's name, or
			// registration cannot find them.
			[Register ("getIconAnchor", "()Ljava/lang/String;", "GetGetIconAnchorHandler")]
			get {
				// __id joins the Java method name and its signature with a dot. _members resolves
				// it to a jmethodID on first use and caches it, so only the first read of
				// IconAnchor pays for the lookup.
				const string __id = "getIconAnchor.()Ljava/lang/String;";
				// The dispatch depends on the peer's runtime type. When it is exactly Symbol, the
				// call is an ordinary virtual call. When it is a managed subclass, Symbol's Java
				// implementation is called non-virtually, so an override that reads
				// base.IconAnchor does not loop back through Java into itself. The result is a raw
				// local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets GetString copy the characters and then delete the local
				// reference, so each read leaves no reference behind. A Java null comes back as a
				// null string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// The signature (Ljava/lang/String;)V means one String argument and a void result. The
			// handler named here is the setter's own delegate factory, not the getter's.
			[Register ("setIconAnchor", "(Ljava/lang/String;)V", "GetSetIconAnchor_Ljava_lang_String_Handler")]
			set {
				// The Java string is created before the try block, so the finally clause always
				// has this handle to delete. It is a local reference owned by this setter alone.
				IntPtr native_value = JNIEnv.NewString (value);
				const string __id = "setIconAnchor.(Ljava/lang/String;)V";
				try {
					// One stack slot holds the single argument. It lives only for this call, which
					// is all the synchronous JNI invocation needs.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					// Uses the same virtual-or-nonvirtual choice as the getter, keyed by the
					// setter's own __id.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// The local reference is deleted even when the Java call throws. Without this,
					// a loop that sets IconAnchor many times from managed code, with no native
					// frame popped in between, would keep adding entries to the limited JNI local
					// reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Getter callback cache for getIconColor, filled lazily like the IconAnchor one.
		/// </summary>
		static Delegate? cb_getIconColor;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for Java's getIconColor when a subclass overrides IconColor.
		/// </summary>
		static Delegate GetGetIconColorHandler ()
		{
			if (cb_getIconColor == null)
				cb_getIconColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIconColor);
			return cb_getIconColor;
		}

		/// <summary>
		/// Hands Java a fresh String reference holding the managed peer's color text.
		/// </summary>
		static IntPtr n_GetIconColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.IconColor);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the String-argument setIconColor callback. The int overload keeps its own
		/// field, cb_setIconColor_I.
		/// </summary>
		static Delegate? cb_setIconColor_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetIconColor_Ljava_lang_String_Handler ()
		{
			if (cb_setIconColor_Ljava_lang_String_ == null)
				cb_setIconColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetIconColor_Ljava_lang_String_);
			return cb_setIconColor_Ljava_lang_String_;
		}

		/// <summary>
		/// The parameter here is named native_color rather than native_value, but the conversion is
		/// the same borrowed-reference read with DoNotTransfer.
		/// </summary>
		static void n_SetIconColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_color)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? value = JNIEnv.GetString (native_color, JniHandleOwnership.DoNotTransfer);
			__this.IconColor = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Symbol']/method[@name='getIconColor' and count(parameter)=0]"
		public virtual unsafe string? IconColor {
			// IconColor moves the color as text. The numeric form is read through IconColorAsInt
			// and written through SetIconColor(int), which call other Java methods. Writing one
			// form and reading the other is how to see how the Java side relates them.
			[Register ("getIconColor", "()Ljava/lang/String;", "GetGetIconColorHandler")]
			get {
				const string __id = "getIconColor.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Takes over the returned local reference and converts it to a managed string, or
				// null if Java returned null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setIconColor", "(Ljava/lang/String;)V", "GetSetIconColor_Ljava_lang_String_Handler")]
			set {
				// Creates the Java String argument, which the finally below deletes after the
				// call.
				IntPtr native_value = JNIEnv.NewString (value);
				const string __id = "setIconColor.(Ljava/lang/String;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Releases the String created for the argument, whether or not setIconColor
					// threw.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache for the int-returning getIconColorAsInt callback.
		/// </summary>
		static Delegate? cb_getIconColorAsInt;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PP_I means environment and receiver in and a 32-bit int out, so the delegate
		/// never touches object references.
		/// </summary>
		static Delegate GetGetIconColorAsIntHandler ()
		{
			if (cb_getIconColorAsInt == null)
				cb_getIconColorAsInt = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetIconColorAsInt);
			return cb_getIconColorAsInt;
		}

		/// <summary>
		/// Returns the managed int directly as a jint. Primitives cross JNI by value, so there is
		/// no reference to create or free.
		/// </summary>
		static int n_GetIconColorAsInt (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IconColorAsInt;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Symbol']/method[@name='getIconColorAsInt' and count(parameter)=0]"
		public virtual unsafe int IconColorAsInt {
			// The property is read-only, with only a getter registered. For example, __id
			// "getIconColorAsInt.()I" splits at the dot into the name getIconColorAsInt and the
			// signature ()I, meaning no arguments and an int result.
			[Register ("getIconColorAsInt", "()I", "GetGetIconColorAsIntHandler")]
			get {
				const string __id = "getIconColorAsInt.()I";
				// InvokeVirtualInt32Method returns the Java int unchanged. Any 32-bit value,
				// negatives included, arrives without conversion.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Getter callback cache for getIconHaloBlur, the first of the java.lang.Float style
		/// values.
		/// </summary>
		static Delegate? cb_getIconHaloBlur;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the delegate that lets Java's getIconHaloBlur reach a managed override.
		/// </summary>
		static Delegate GetGetIconHaloBlurHandler ()
		{
			if (cb_getIconHaloBlur == null)
				cb_getIconHaloBlur = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIconHaloBlur);
			return cb_getIconHaloBlur;
		}

		/// <summary>
		/// ToLocalJniHandle returns a new local reference to the Java object behind the managed
		/// Float. A null Float becomes IntPtr.Zero, so Java sees null rather than a number.
		/// </summary>
		static IntPtr n_GetIconHaloBlur (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.IconHaloBlur);
		}
#pragma warning restore 0169

		/// <summary>
		/// Setter callback cache keyed by the java.lang.Float parameter type in the field name.
		/// </summary>
		static Delegate? cb_setIconHaloBlur_Ljava_lang_Float_;
#pragma warning disable 0169
		static Delegate GetSetIconHaloBlur_Ljava_lang_Float_Handler ()
		{
			if (cb_setIconHaloBlur_Ljava_lang_Float_ == null)
				cb_setIconHaloBlur_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetIconHaloBlur_Ljava_lang_Float_);
			return cb_setIconHaloBlur_Ljava_lang_Float_;
		}

		/// <summary>
		/// Wraps the borrowed java.lang.Float reference in a managed Java.Lang.Float, or yields
		/// null when Java passed null. The reference stays owned by the Java caller.
		/// </summary>
		static void n_SetIconHaloBlur_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Float? value = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.IconHaloBlur = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Symbol']/method[@name='getIconHaloBlur' and count(parameter)=0]"
		public virtual unsafe global::Java.Lang.Float? IconHaloBlur {
			// The signature ()Ljava/lang/Float; returns the boxed Java Float, which may be null.
			// That is why the property type is the nullable Java.Lang.Float wrapper rather than
			// float.
			[Register ("getIconHaloBlur", "()Ljava/lang/Float;", "GetGetIconHaloBlurHandler")]
			get {
				const string __id = "getIconHaloBlur.()Ljava/lang/Float;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject takes over the returned local reference and produces the managed
				// wrapper, so callers get an object and never handle a raw JNI reference.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setIconHaloBlur", "(Ljava/lang/Float;)V", "GetSetIconHaloBlur_Ljava_lang_Float_Handler")]
			set {
				// Unlike the string setters, nothing is created here. The Float already has a Java
				// object, and its existing handle is passed.
				const string __id = "setIconHaloBlur.(Ljava/lang/Float;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value becomes IntPtr.Zero, which Java receives as a null Float.
					// Otherwise the cast to Java.Lang.Object reaches the Handle of the peer.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// GC.KeepAlive keeps value reachable until the Java call returns. Without it,
					// the collector could finalize the wrapper after Handle was read and release
					// the Java object while Java still uses it. No DeleteLocalRef is needed,
					// because this setter created no reference.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cache for the getIconHaloColor callback, which returns text.
		/// </summary>
		static Delegate? cb_getIconHaloColor;
#pragma warning disable 0169
		/// <summary>
		/// Created on first request and then reused, like every other handler factory in this
		/// class.
		/// </summary>
		static Delegate GetGetIconHaloColorHandler ()
		{
			if (cb_getIconHaloColor == null)
				cb_getIconHaloColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIconHaloColor);
			return cb_getIconHaloColor;
		}

		/// <summary>
		/// Converts the managed halo color string into a new Java String reference for the caller.
		/// </summary>
		static IntPtr n_GetIconHaloColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.IconHaloColor);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the String-argument setIconHaloColor callback. SetIconHaloColor(int) has its
		/// own field.
		/// </summary>
		static Delegate? cb_setIconHaloColor_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetIconHaloColor_Ljava_lang_String_Handler ()
		{
			if (cb_setIconHaloColor_Ljava_lang_String_ == null)
				cb_setIconHaloColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetIconHaloColor_Ljava_lang_String_);
			return cb_setIconHaloColor_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads the borrowed Java string and assigns it through IconHaloColor. A Java null arrives
		/// as a null string.
		/// </summary>
		static void n_SetIconHaloColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_color)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? value = JNIEnv.GetString (native_color, JniHandleOwnership.DoNotTransfer);
			__this.IconHaloColor = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Symbol']/method[@name='getIconHaloColor' and count(parameter)=0]"
		public virtual unsafe string? IconHaloColor {
			// Text form of the icon halo color. The int form is read through IconHaloColorAsInt
			// and written through SetIconHaloColor(int).
			[Register ("getIconHaloColor", "()Ljava/lang/String;", "GetGetIconHaloColorHandler")]
			get {
				const string __id = "getIconHaloColor.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef frees the returned String reference once its text has been
				// copied.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setIconHaloColor", "(Ljava/lang/String;)V", "GetSetIconHaloColor_Ljava_lang_String_Handler")]
			set {
				// Converts value before the try block so its local reference can always be
				// released.
				IntPtr native_value = JNIEnv.NewString (value);
				const string __id = "setIconHaloColor.(Ljava/lang/String;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Frees the argument string even if the Java call failed, keeping the local
					// reference table from growing.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache for the getIconHaloColorAsInt callback.
		/// </summary>
		static Delegate? cb_getIconHaloColorAsInt;
#pragma warning disable 0169
		/// <summary>
		/// Uses the int-returning delegate shape, so no reference marshaling takes place.
		/// </summary>
		static Delegate GetGetIconHaloColorAsIntHandler ()
		{
			if (cb_getIconHaloColorAsInt == null)
				cb_getIconHaloColorAsInt = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetIconHaloColorAsInt);
			return cb_getIconHaloColorAsInt;
		}

		/// <summary>
		/// Returns the overriding peer's int straight to Java.
		/// </summary>
		static int n_GetIconHaloColorAsInt (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IconHaloColorAsInt;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Symbol']/method[@name='getIconHaloColorAsInt' and count(parameter)=0]"
		public virtual unsafe int IconHaloColorAsInt {
			// Registered getter only. The key "getIconHaloColorAsInt.()I" selects the no-argument,
			// int-returning Java method.
			[Register ("getIconHaloColorAsInt", "()I", "GetGetIconHaloColorAsIntHandler")]
			get {
				const string __id = "getIconHaloColorAsInt.()I";
				// Returns the Java int result as it is.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Callback cache for getIconHaloWidth, a java.lang.Float value.
		/// </summary>
		static Delegate? cb_getIconHaloWidth;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the delegate that routes Java's getIconHaloWidth to a managed override.
		/// </summary>
		static Delegate GetGetIconHaloWidthHandler ()
		{
			if (cb_getIconHaloWidth == null)
				cb_getIconHaloWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIconHaloWidth);
			return cb_getIconHaloWidth;
		}

		/// <summary>
		/// Returns a new local reference to the Float's Java object, or IntPtr.Zero when the
		/// managed value is null.
		/// </summary>
		static IntPtr n_GetIconHaloWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.IconHaloWidth);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setIconHaloWidth(Float) callback delegate.
		/// </summary>
		static Delegate? cb_setIconHaloWidth_Ljava_lang_Float_;
#pragma warning disable 0169
		static Delegate GetSetIconHaloWidth_Ljava_lang_Float_Handler ()
		{
			if (cb_setIconHaloWidth_Ljava_lang_Float_ == null)
				cb_setIconHaloWidth_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetIconHaloWidth_Ljava_lang_Float_);
			return cb_setIconHaloWidth_Ljava_lang_Float_;
		}

		/// <summary>
		/// Wraps the incoming Float reference without taking ownership and passes it to the managed
		/// setter.
		/// </summary>
		static void n_SetIconHaloWidth_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Float? value = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.IconHaloWidth = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Symbol']/method[@name='getIconHaloWidth' and count(parameter)=0]"
		public virtual unsafe global::Java.Lang.Float? IconHaloWidth {
			// The halo width is boxed, so null can be read and written as well as numbers.
			[Register ("getIconHaloWidth", "()Ljava/lang/Float;", "GetGetIconHaloWidthHandler")]
			get {
				const string __id = "getIconHaloWidth.()Ljava/lang/Float;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Takes over the returned reference as a managed Float wrapper.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setIconHaloWidth", "(Ljava/lang/Float;)V", "GetSetIconHaloWidth_Ljava_lang_Float_Handler")]
			set {
				const string __id = "setIconHaloWidth.(Ljava/lang/Float;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the Float's existing Java handle, or IntPtr.Zero for null, as the
					// single argument.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the wrapper, and with it the Java object, alive through the
					// invocation.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cache for the getIconImage callback, which returns text.
		/// </summary>
		static Delegate? cb_getIconImage;
#pragma warning disable 0169
		/// <summary>
		/// Created once and reused after the first registration of an IconImage override.
		/// </summary>
		static Delegate GetGetIconImageHandler ()
		{
			if (cb_getIconImage == null)
				cb_getIconImage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIconImage);
			return cb_getIconImage;
		}

		/// <summary>
		/// Sends the managed image name back to Java as a new String reference.
		/// </summary>
		static IntPtr n_GetIconImage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.IconImage);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setIconImage(String) callback delegate.
		/// </summary>
		static Delegate? cb_setIconImage_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetIconImage_Ljava_lang_String_Handler ()
		{
			if (cb_setIconImage_Ljava_lang_String_ == null)
				cb_setIconImage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetIconImage_Ljava_lang_String_);
			return cb_setIconImage_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads the borrowed Java string, or null, and assigns it through the managed IconImage
		/// setter.
		/// </summary>
		static void n_SetIconImage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.IconImage = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Symbol']/method[@name='getIconImage' and count(parameter)=0]"
		public virtual unsafe string? IconImage {
			// IconImage carries an image name as text. This code only passes the string across and
			// neither loads nor checks an image.
			[Register ("getIconImage", "()Ljava/lang/String;", "GetGetIconImageHandler")]
			get {
				const string __id = "getIconImage.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The local String reference is freed by GetString after conversion.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setIconImage", "(Ljava/lang/String;)V", "GetSetIconImage_Ljava_lang_String_Handler")]
			set {
				// The argument string becomes a local reference that the finally clause deletes.
				IntPtr native_value = JNIEnv.NewString (value);
				const string __id = "setIconImage.(Ljava/lang/String;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Released on every path, including when setIconImage throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache for the getIconOffset callback, whose result is an android.graphics.PointF object.
		/// </summary>
		static Delegate? cb_getIconOffset;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the delegate that lets Java's getIconOffset reach a managed override.
		/// </summary>
		static Delegate GetGetIconOffsetHandler ()
		{
			if (cb_getIconOffset == null)
				cb_getIconOffset = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIconOffset);
			return cb_getIconOffset;
		}

		/// <summary>
		/// PointF is a Java object, not a value, so the managed peer's PointF is returned as a new
		/// local reference to that object. Null becomes IntPtr.Zero.
		/// </summary>
		static IntPtr n_GetIconOffset (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.IconOffset);
		}
#pragma warning restore 0169

		/// <summary>
		/// The field name encodes the android.graphics.PointF parameter type of setIconOffset.
		/// </summary>
		static Delegate? cb_setIconOffset_Landroid_graphics_PointF_;
#pragma warning disable 0169
		static Delegate GetSetIconOffset_Landroid_graphics_PointF_Handler ()
		{
			if (cb_setIconOffset_Landroid_graphics_PointF_ == null)
				cb_setIconOffset_Landroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetIconOffset_Landroid_graphics_PointF_);
			return cb_setIconOffset_Landroid_graphics_PointF_;
		}

		/// <summary>
		/// Wraps the borrowed PointF reference, named native_pointF here, and passes it to the
		/// managed setter. The Java caller keeps ownership of the reference.
		/// </summary>
		static void n_SetIconOffset_Landroid_graphics_PointF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pointF)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Graphics.PointF? pointF = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_pointF, JniHandleOwnership.DoNotTransfer);
			__this.IconOffset = pointF;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Symbol']/method[@name='getIconOffset' and count(parameter)=0]"
		public virtual unsafe global::Android.Graphics.PointF? IconOffset {
			// The signature ()Landroid/graphics/PointF; returns a reference type that may be null.
			// Each read yields a managed wrapper, and a new offset is applied by assigning a
			// PointF through the setter.
			[Register ("getIconOffset", "()Landroid/graphics/PointF;", "GetGetIconOffsetHandler")]
			get {
				const string __id = "getIconOffset.()Landroid/graphics/PointF;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned local reference is taken over by the managed PointF wrapper.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setIconOffset", "(Landroid/graphics/PointF;)V", "GetSetIconOffset_Landroid_graphics_PointF_Handler")]
			set {
				const string __id = "setIconOffset.(Landroid/graphics/PointF;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the PointF's existing Java handle, or null as IntPtr.Zero. No
					// conversion or copy of X and Y happens in this code.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the PointF wrapper reachable until setIconOffset has returned.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Callback cache for getIconOpacity, a java.lang.Float value.
		/// </summary>
		static Delegate? cb_getIconOpacity;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the getIconOpacity delegate.
		/// </summary>
		static Delegate GetGetIconOpacityHandler ()
		{
			if (cb_getIconOpacity == null)
				cb_getIconOpacity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIconOpacity);
			return cb_getIconOpacity;
		}

		/// <summary>
		/// Converts the managed Float to a new local reference for Java. A null value reaches Java
		/// as null.
		/// </summary>
		static IntPtr n_GetIconOpacity (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.IconOpacity);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setIconOpacity(Float) callback delegate.
		/// </summary>
		static Delegate? cb_setIconOpacity_Ljava_lang_Float_;
#pragma warning disable 0169
		static Delegate GetSetIconOpacity_Ljava_lang_Float_Handler ()
		{
			if (cb_setIconOpacity_Ljava_lang_Float_ == null)
				cb_setIconOpacity_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetIconOpacity_Ljava_lang_Float_);
			return cb_setIconOpacity_Ljava_lang_Float_;
		}

		/// <summary>
		/// Wraps the incoming Float reference without ownership and assigns it through IconOpacity.
		/// </summary>
		static void n_SetIconOpacity_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Float? value = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.IconOpacity = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Symbol']/method[@name='getIconOpacity' and count(parameter)=0]"
		public virtual unsafe global::Java.Lang.Float? IconOpacity {
			// Opacity crosses as a boxed Float, so no range is enforced in this code and any
			// Float, or null, is passed through.
			[Register ("getIconOpacity", "()Ljava/lang/Float;", "GetGetIconOpacityHandler")]
			get {
				const string __id = "getIconOpacity.()Ljava/lang/Float;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Turns the returned local reference into a managed Float wrapper.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setIconOpacity", "(Ljava/lang/Float;)V", "GetSetIconOpacity_Ljava_lang_Float_Handler")]
			set {
				const string __id = "setIconOpacity.(Ljava/lang/Float;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent as a Java null, otherwise the wrapper's handle is sent.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// The KeepAlive ends the wrapper's guaranteed lifetime only after the Java
					// call completes.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Callback cache for getIconRotate.
		/// </summary>
		static Delegate? cb_getIconRotate;
#pragma warning disable 0169
		/// <summary>
		/// Builds the getIconRotate delegate once, on first request.
		/// </summary>
		static Delegate GetGetIconRotateHandler ()
		{
			if (cb_getIconRotate == null)
				cb_getIconRotate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIconRotate);
			return cb_getIconRotate;
		}

		/// <summary>
		/// Returns the rotation Float to Java as a new local reference, or IntPtr.Zero for null.
		/// </summary>
		static IntPtr n_GetIconRotate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.IconRotate);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setIconRotate(Float) callback delegate.
		/// </summary>
		static Delegate? cb_setIconRotate_Ljava_lang_Float_;
#pragma warning disable 0169
		static Delegate GetSetIconRotate_Ljava_lang_Float_Handler ()
		{
			if (cb_setIconRotate_Ljava_lang_Float_ == null)
				cb_setIconRotate_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetIconRotate_Ljava_lang_Float_);
			return cb_setIconRotate_Ljava_lang_Float_;
		}

		/// <summary>
		/// Wraps the borrowed Float reference and hands it to the managed IconRotate setter.
		/// </summary>
		static void n_SetIconRotate_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Float? value = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.IconRotate = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Symbol']/method[@name='getIconRotate' and count(parameter)=0]"
		public virtual unsafe global::Java.Lang.Float? IconRotate {
			// Rotation is passed as a boxed Float. This code neither normalizes nor converts the
			// value.
			[Register ("getIconRotate", "()Ljava/lang/Float;", "GetGetIconRotateHandler")]
			get {
				const string __id = "getIconRotate.()Ljava/lang/Float;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned reference becomes a managed Float, and null stays null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setIconRotate", "(Ljava/lang/Float;)V", "GetSetIconRotate_Ljava_lang_Float_Handler")]
			set {
				const string __id = "setIconRotate.(Ljava/lang/Float;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the existing Java Float handle, or Java null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Holds the wrapper alive across the call so its Java object cannot be
					// released early.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Callback cache for getIconSize.
		/// </summary>
		static Delegate? cb_getIconSize;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the delegate for Java's getIconSize.
		/// </summary>
		static Delegate GetGetIconSizeHandler ()
		{
			if (cb_getIconSize == null)
				cb_getIconSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIconSize);
			return cb_getIconSize;
		}

		/// <summary>
		/// Sends the managed size Float back as a new local reference.
		/// </summary>
		static IntPtr n_GetIconSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.IconSize);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setIconSize(Float) callback delegate.
		/// </summary>
		static Delegate? cb_setIconSize_Ljava_lang_Float_;
#pragma warning disable 0169
		static Delegate GetSetIconSize_Ljava_lang_Float_Handler ()
		{
			if (cb_setIconSize_Ljava_lang_Float_ == null)
				cb_setIconSize_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetIconSize_Ljava_lang_Float_);
			return cb_setIconSize_Ljava_lang_Float_;
		}

		/// <summary>
		/// Borrowed Float in, managed setter called. The Java caller keeps the reference.
		/// </summary>
		static void n_SetIconSize_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Float? value = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.IconSize = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Symbol']/method[@name='getIconSize' and count(parameter)=0]"
		public virtual unsafe global::Java.Lang.Float? IconSize {
			// Size is a boxed Float, and this code passes it through unchanged.
			[Register ("getIconSize", "()Ljava/lang/Float;", "GetGetIconSizeHandler")]
			get {
				const string __id = "getIconSize.()Ljava/lang/Float;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Takes over the local reference and returns the managed wrapper.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setIconSize", "(Ljava/lang/Float;)V", "GetSetIconSize_Ljava_lang_Float_Handler")]
			set {
				const string __id = "setIconSize.(Ljava/lang/Float;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Sends the Float's handle, or IntPtr.Zero for null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value reachable until setIconSize has finished.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Callback cache for getLatLng, which returns a geometry LatLng object.
		/// </summary>
		static Delegate? cb_getLatLng;
#pragma warning disable 0169
		/// <summary>
		/// Builds the getLatLng delegate on first request.
		/// </summary>
		static Delegate GetGetLatLngHandler ()
		{
			if (cb_getLatLng == null)
				cb_getLatLng = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLatLng);
			return cb_getLatLng;
		}

		/// <summary>
		/// Returns a new local reference to the Java LatLng behind the managed position. A null
		/// position becomes IntPtr.Zero.
		/// </summary>
		static IntPtr n_GetLatLng (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.LatLng);
		}
#pragma warning restore 0169

		/// <summary>
		/// The field name spells out the LatLng parameter type of setLatLng.
		/// </summary>
		static Delegate? cb_setLatLng_Lcom_mapbox_mapboxsdk_geometry_LatLng_;
#pragma warning disable 0169
		static Delegate GetSetLatLng_Lcom_mapbox_mapboxsdk_geometry_LatLng_Handler ()
		{
			if (cb_setLatLng_Lcom_mapbox_mapboxsdk_geometry_LatLng_ == null)
				cb_setLatLng_Lcom_mapbox_mapboxsdk_geometry_LatLng_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLatLng_Lcom_mapbox_mapboxsdk_geometry_LatLng_);
			return cb_setLatLng_Lcom_mapbox_mapboxsdk_geometry_LatLng_;
		}

		/// <summary>
		/// Wraps the borrowed LatLng reference and assigns it through the managed LatLng setter.
		/// </summary>
		static void n_SetLatLng_Lcom_mapbox_mapboxsdk_geometry_LatLng_ (IntPtr jnienv, IntPtr native__this, IntPtr native_latLng)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Mapbox.Mapboxsdk.Geometry.LatLng? latLng = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Geometry.LatLng> (native_latLng, JniHandleOwnership.DoNotTransfer);
			__this.LatLng = latLng;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Symbol']/method[@name='getLatLng' and count(parameter)=0]"
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Geometry.LatLng? LatLng {
			// The position is a LatLng object passed by reference, so the getter returns whatever
			// LatLng the Java side hands back, wrapped as a managed peer.
			[Register ("getLatLng", "()Lcom/mapbox/mapboxsdk/geometry/LatLng;", "GetGetLatLngHandler")]
			get {
				const string __id = "getLatLng.()Lcom/mapbox/mapboxsdk/geometry/LatLng;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Takes over the returned local reference as a managed LatLng, or null.
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Geometry.LatLng> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setLatLng", "(Lcom/mapbox/mapboxsdk/geometry/LatLng;)V", "GetSetLatLng_Lcom_mapbox_mapboxsdk_geometry_LatLng_Handler")]
			set {
				const string __id = "setLatLng.(Lcom/mapbox/mapboxsdk/geometry/LatLng;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null position is sent as Java null, and otherwise the LatLng's existing
					// handle is sent.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the LatLng wrapper alive until setLatLng returns.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Callback cache for getSymbolSortKey, a java.lang.Float value.
		/// </summary>
		static Delegate? cb_getSymbolSortKey;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the getSymbolSortKey delegate.
		/// </summary>
		static Delegate GetGetSymbolSortKeyHandler ()
		{
			if (cb_getSymbolSortKey == null)
				cb_getSymbolSortKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSymbolSortKey);
			return cb_getSymbolSortKey;
		}

		/// <summary>
		/// Returns the managed sort key to Java as a new Float reference, or null.
		/// </summary>
		static IntPtr n_GetSymbolSortKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SymbolSortKey);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setSymbolSortKey(Float) callback delegate.
		/// </summary>
		static Delegate? cb_setSymbolSortKey_Ljava_lang_Float_;
#pragma warning disable 0169
		static Delegate GetSetSymbolSortKey_Ljava_lang_Float_Handler ()
		{
			if (cb_setSymbolSortKey_Ljava_lang_Float_ == null)
				cb_setSymbolSortKey_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSymbolSortKey_Ljava_lang_Float_);
			return cb_setSymbolSortKey_Ljava_lang_Float_;
		}

		/// <summary>
		/// Wraps the incoming Float without taking ownership and assigns it through SymbolSortKey.
		/// </summary>
		static void n_SetSymbolSortKey_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Float? value = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.SymbolSortKey = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Symbol']/method[@name='getSymbolSortKey' and count(parameter)=0]"
		public virtual unsafe global::Java.Lang.Float? SymbolSortKey {
			// The sort key is a boxed Float, so null is a valid value to read or write here.
			[Register ("getSymbolSortKey", "()Ljava/lang/Float;", "GetGetSymbolSortKeyHandler")]
			get {
				const string __id = "getSymbolSortKey.()Ljava/lang/Float;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the returned reference into a managed Float wrapper.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setSymbolSortKey", "(Ljava/lang/Float;)V", "GetSetSymbolSortKey_Ljava_lang_Float_Handler")]
			set {
				const string __id = "setSymbolSortKey.(Ljava/lang/Float;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the Float's handle, or IntPtr.Zero when value is null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Prevents collection of the wrapper until the Java call has completed.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Callback cache for getTextAnchor, the first of the text-side string values.
		/// </summary>
		static Delegate? cb_getTextAnchor;
#pragma warning disable 0169
		/// <summary>
		/// Creates the getTextAnchor delegate once and reuses it afterward.
		/// </summary>
		static Delegate GetGetTextAnchorHandler ()
		{
			if (cb_getTextAnchor == null)
				cb_getTextAnchor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextAnchor);
			return cb_getTextAnchor;
		}

		/// <summary>
		/// Returns the managed anchor text to Java as a new String reference.
		/// </summary>
		static IntPtr n_GetTextAnchor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.TextAnchor);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setTextAnchor(String) callback delegate.
		/// </summary>
		static Delegate? cb_setTextAnchor_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTextAnchor_Ljava_lang_String_Handler ()
		{
			if (cb_setTextAnchor_Ljava_lang_String_ == null)
				cb_setTextAnchor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextAnchor_Ljava_lang_String_);
			return cb_setTextAnchor_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads the borrowed Java string, or null, and assigns it through TextAnchor.
		/// </summary>
		static void n_SetTextAnchor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.TextAnchor = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Symbol']/method[@name='getTextAnchor' and count(parameter)=0]"
		public virtual unsafe string? TextAnchor {
			// TextAnchor passes its value as free text. No list of allowed values is checked in
			// this code.
			[Register ("getTextAnchor", "()Ljava/lang/String;", "GetGetTextAnchorHandler")]
			get {
				const string __id = "getTextAnchor.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Frees the returned String reference after copying its text.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setTextAnchor", "(Ljava/lang/String;)V", "GetSetTextAnchor_Ljava_lang_String_Handler")]
			set {
				// Creates the Java argument string, deleted in the finally below.
				IntPtr native_value = JNIEnv.NewString (value);
				const string __id = "setTextAnchor.(Ljava/lang/String;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Ensures the argument reference is freed even when setTextAnchor throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Callback cache for getTextColor.
		/// </summary>
		static Delegate? cb_getTextColor;
#pragma warning disable 0169
		/// <summary>
		/// Builds the getTextColor delegate lazily.
		/// </summary>
		static Delegate GetGetTextColorHandler ()
		{
			if (cb_getTextColor == null)
				cb_getTextColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextColor);
			return cb_getTextColor;
		}

		/// <summary>
		/// Returns the managed text color string as a new Java String reference.
		/// </summary>
		static IntPtr n_GetTextColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.TextColor);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the String-argument setTextColor callback. SetTextColor(int) uses
		/// cb_setTextColor_I.
		/// </summary>
		static Delegate? cb_setTextColor_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTextColor_Ljava_lang_String_Handler ()
		{
			if (cb_setTextColor_Ljava_lang_String_ == null)
				cb_setTextColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextColor_Ljava_lang_String_);
			return cb_setTextColor_Ljava_lang_String_;
		}

		/// <summary>
		/// The parameter is named native_color, but the handling matches the other string setters:
		/// a borrowed read with DoNotTransfer.
		/// </summary>
		static void n_SetTextColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_color)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? value = JNIEnv.GetString (native_color, JniHandleOwnership.DoNotTransfer);
			__this.TextColor = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Symbol']/method[@name='getTextColor' and count(parameter)=0]"
		public virtual unsafe string? TextColor {
			// Text form of the text color. The numeric form is read through TextColorAsInt and
			// written through SetTextColor(int).
			[Register ("getTextColor", "()Ljava/lang/String;", "GetGetTextColorHandler")]
			get {
				const string __id = "getTextColor.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString consumes the returned reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setTextColor", "(Ljava/lang/String;)V", "GetSetTextColor_Ljava_lang_String_Handler")]
			set {
				// Creates the argument string before the try block so cleanup always has a handle.
				IntPtr native_value = JNIEnv.NewString (value);
				const string __id = "setTextColor.(Ljava/lang/String;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Frees the argument string on every path.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache for the getTextColorAsInt callback.
		/// </summary>
		static Delegate? cb_getTextColorAsInt;
#pragma warning disable 0169
		/// <summary>
		/// Int-returning delegate shape, so no references are involved.
		/// </summary>
		static Delegate GetGetTextColorAsIntHandler ()
		{
			if (cb_getTextColorAsInt == null)
				cb_getTextColorAsInt = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTextColorAsInt);
			return cb_getTextColorAsInt;
		}

		/// <summary>
		/// Returns the managed int directly to Java.
		/// </summary>
		static int n_GetTextColorAsInt (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.TextColorAsInt;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Symbol']/method[@name='getTextColorAsInt' and count(parameter)=0]"
		public virtual unsafe int TextColorAsInt {
			// Only a getter is registered. Writing a numeric text color goes through
			// SetTextColor(int).
			[Register ("getTextColorAsInt", "()I", "GetGetTextColorAsIntHandler")]
			get {
				const string __id = "getTextColorAsInt.()I";
				// The jint result is returned unchanged.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Callback cache for getTextField.
		/// </summary>
		static Delegate? cb_getTextField;
#pragma warning disable 0169
		/// <summary>
		/// Builds the getTextField delegate on first request.
		/// </summary>
		static Delegate GetGetTextFieldHandler ()
		{
			if (cb_getTextField == null)
				cb_getTextField = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextField);
			return cb_getTextField;
		}

		/// <summary>
		/// Returns the managed label text as a new Java String reference.
		/// </summary>
		static IntPtr n_GetTextField (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.TextField);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setTextField(String) callback delegate.
		/// </summary>
		static Delegate? cb_setTextField_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTextField_Ljava_lang_String_Handler ()
		{
			if (cb_setTextField_Ljava_lang_String_ == null)
				cb_setTextField_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextField_Ljava_lang_String_);
			return cb_setTextField_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads the borrowed label string and assigns it through TextField. An empty Java string
		/// stays empty, and a Java null becomes null.
		/// </summary>
		static void n_SetTextField_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.TextField = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Symbol']/method[@name='getTextField' and count(parameter)=0]"
		public virtual unsafe string? TextField {
			// TextField moves the label text as a plain String. This code performs no formatting
			// or substitution on it.
			[Register ("getTextField", "()Ljava/lang/String;", "GetGetTextFieldHandler")]
			get {
				const string __id = "getTextField.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned reference is converted and released in one step.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setTextField", "(Ljava/lang/String;)V", "GetSetTextField_Ljava_lang_String_Handler")]
			set {
				// The managed label is copied into a new Java String for the call.
				IntPtr native_value = JNIEnv.NewString (value);
				const string __id = "setTextField.(Ljava/lang/String;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Frees the label string reference after the call, even on failure.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Callback cache for getTextHaloBlur.
		/// </summary>
		static Delegate? cb_getTextHaloBlur;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the getTextHaloBlur delegate.
		/// </summary>
		static Delegate GetGetTextHaloBlurHandler ()
		{
			if (cb_getTextHaloBlur == null)
				cb_getTextHaloBlur = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextHaloBlur);
			return cb_getTextHaloBlur;
		}

		/// <summary>
		/// Returns the Float as a new local reference, or Java null when the managed value is null.
		/// </summary>
		static IntPtr n_GetTextHaloBlur (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.TextHaloBlur);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setTextHaloBlur(Float) callback delegate.
		/// </summary>
		static Delegate? cb_setTextHaloBlur_Ljava_lang_Float_;
#pragma warning disable 0169
		static Delegate GetSetTextHaloBlur_Ljava_lang_Float_Handler ()
		{
			if (cb_setTextHaloBlur_Ljava_lang_Float_ == null)
				cb_setTextHaloBlur_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextHaloBlur_Ljava_lang_Float_);
			return cb_setTextHaloBlur_Ljava_lang_Float_;
		}

		/// <summary>
		/// Wraps the borrowed Float and assigns it through TextHaloBlur.
		/// </summary>
		static void n_SetTextHaloBlur_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Float? value = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.TextHaloBlur = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Symbol']/method[@name='getTextHaloBlur' and count(parameter)=0]"
		public virtual unsafe global::Java.Lang.Float? TextHaloBlur {
			// Boxed Float, so unset and zero are different values at this layer: null versus a
			// Float holding 0.
			[Register ("getTextHaloBlur", "()Ljava/lang/Float;", "GetGetTextHaloBlurHandler")]
			get {
				const string __id = "getTextHaloBlur.()Ljava/lang/Float;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Returns the managed wrapper for the returned reference.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setTextHaloBlur", "(Ljava/lang/Float;)V", "GetSetTextHaloBlur_Ljava_lang_Float_Handler")]
			set {
				const string __id = "setTextHaloBlur.(Ljava/lang/Float;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Sends the Float's handle, or IntPtr.Zero for null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the Float wrapper reachable through the Java call.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Callback cache for getTextHaloColor.
		/// </summary>
		static Delegate? cb_getTextHaloColor;
#pragma warning disable 0169
		/// <summary>
		/// Builds the getTextHaloColor delegate once.
		/// </summary>
		static Delegate GetGetTextHaloColorHandler ()
		{
			if (cb_getTextHaloColor == null)
				cb_getTextHaloColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextHaloColor);
			return cb_getTextHaloColor;
		}

		/// <summary>
		/// Returns the halo color text to Java as a new String reference.
		/// </summary>
		static IntPtr n_GetTextHaloColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.TextHaloColor);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the String-argument setTextHaloColor callback. The int overload keeps
		/// cb_setTextHaloColor_I.
		/// </summary>
		static Delegate? cb_setTextHaloColor_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTextHaloColor_Ljava_lang_String_Handler ()
		{
			if (cb_setTextHaloColor_Ljava_lang_String_ == null)
				cb_setTextHaloColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextHaloColor_Ljava_lang_String_);
			return cb_setTextHaloColor_Ljava_lang_String_;
		}

		/// <summary>
		/// Borrowed string in, with the parameter named native_color, then assigned through the
		/// managed setter.
		/// </summary>
		static void n_SetTextHaloColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_color)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? value = JNIEnv.GetString (native_color, JniHandleOwnership.DoNotTransfer);
			__this.TextHaloColor = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Symbol']/method[@name='getTextHaloColor' and count(parameter)=0]"
		public virtual unsafe string? TextHaloColor {
			// Text form of the text halo color. The numeric form is read through
			// TextHaloColorAsInt and written through SetTextHaloColor(int).
			[Register ("getTextHaloColor", "()Ljava/lang/String;", "GetGetTextHaloColorHandler")]
			get {
				const string __id = "getTextHaloColor.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts and frees the returned String reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setTextHaloColor", "(Ljava/lang/String;)V", "GetSetTextHaloColor_Ljava_lang_String_Handler")]
			set {
				// Creates the argument String that the finally block deletes.
				IntPtr native_value = JNIEnv.NewString (value);
				const string __id = "setTextHaloColor.(Ljava/lang/String;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Releases the argument reference whether or not the call succeeded.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache for the getTextHaloColorAsInt callback.
		/// </summary>
		static Delegate? cb_getTextHaloColorAsInt;
#pragma warning disable 0169
		/// <summary>
		/// Uses the int-returning delegate shape.
		/// </summary>
		static Delegate GetGetTextHaloColorAsIntHandler ()
		{
			if (cb_getTextHaloColorAsInt == null)
				cb_getTextHaloColorAsInt = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTextHaloColorAsInt);
			return cb_getTextHaloColorAsInt;
		}

		/// <summary>
		/// Returns the managed int value to Java unchanged.
		/// </summary>
		static int n_GetTextHaloColorAsInt (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.TextHaloColorAsInt;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Symbol']/method[@name='getTextHaloColorAsInt' and count(parameter)=0]"
		public virtual unsafe int TextHaloColorAsInt {
			// Read-only int view. The key "getTextHaloColorAsInt.()I" selects the no-argument Java
			// method that returns an int.
			[Register ("getTextHaloColorAsInt", "()I", "GetGetTextHaloColorAsIntHandler")]
			get {
				const string __id = "getTextHaloColorAsInt.()I";
				// Returns the Java int directly, with no reference to manage.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Callback cache for getTextHaloWidth.
		/// </summary>
		static Delegate? cb_getTextHaloWidth;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the getTextHaloWidth delegate.
		/// </summary>
		static Delegate GetGetTextHaloWidthHandler ()
		{
			if (cb_getTextHaloWidth == null)
				cb_getTextHaloWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextHaloWidth);
			return cb_getTextHaloWidth;
		}

		/// <summary>
		/// Returns the managed Float as a new local reference, or IntPtr.Zero for null.
		/// </summary>
		static IntPtr n_GetTextHaloWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.TextHaloWidth);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setTextHaloWidth(Float) callback delegate.
		/// </summary>
		static Delegate? cb_setTextHaloWidth_Ljava_lang_Float_;
#pragma warning disable 0169
		static Delegate GetSetTextHaloWidth_Ljava_lang_Float_Handler ()
		{
			if (cb_setTextHaloWidth_Ljava_lang_Float_ == null)
				cb_setTextHaloWidth_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextHaloWidth_Ljava_lang_Float_);
			return cb_setTextHaloWidth_Ljava_lang_Float_;
		}

		/// <summary>
		/// Wraps the incoming Float reference and assigns it through TextHaloWidth.
		/// </summary>
		static void n_SetTextHaloWidth_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Float? value = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.TextHaloWidth = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Symbol']/method[@name='getTextHaloWidth' and count(parameter)=0]"
		public virtual unsafe global::Java.Lang.Float? TextHaloWidth {
			// The width crosses as a nullable boxed Float.
			[Register ("getTextHaloWidth", "()Ljava/lang/Float;", "GetGetTextHaloWidthHandler")]
			get {
				const string __id = "getTextHaloWidth.()Ljava/lang/Float;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Takes over the returned reference as a managed Float.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setTextHaloWidth", "(Ljava/lang/Float;)V", "GetSetTextHaloWidth_Ljava_lang_Float_Handler")]
			set {
				const string __id = "setTextHaloWidth.(Ljava/lang/Float;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the existing handle, or Java null for a null value.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value alive until setTextHaloWidth returns.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Callback cache for getTextJustify.
		/// </summary>
		static Delegate? cb_getTextJustify;
#pragma warning disable 0169
		/// <summary>
		/// Builds the getTextJustify delegate once.
		/// </summary>
		static Delegate GetGetTextJustifyHandler ()
		{
			if (cb_getTextJustify == null)
				cb_getTextJustify = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextJustify);
			return cb_getTextJustify;
		}

		/// <summary>
		/// Returns the justification text as a new Java String reference.
		/// </summary>
		static IntPtr n_GetTextJustify (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.TextJustify);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setTextJustify(String) callback delegate.
		/// </summary>
		static Delegate? cb_setTextJustify_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTextJustify_Ljava_lang_String_Handler ()
		{
			if (cb_setTextJustify_Ljava_lang_String_ == null)
				cb_setTextJustify_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextJustify_Ljava_lang_String_);
			return cb_setTextJustify_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads the borrowed string and assigns it through TextJustify.
		/// </summary>
		static void n_SetTextJustify_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.TextJustify = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Symbol']/method[@name='getTextJustify' and count(parameter)=0]"
		public virtual unsafe string? TextJustify {
			// TextJustify passes its value as free text. No set of allowed values is checked in
			// this code.
			[Register ("getTextJustify", "()Ljava/lang/String;", "GetGetTextJustifyHandler")]
			get {
				const string __id = "getTextJustify.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies the returned text and frees its reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setTextJustify", "(Ljava/lang/String;)V", "GetSetTextJustify_Ljava_lang_String_Handler")]
			set {
				// Creates the argument string for setTextJustify.
				IntPtr native_value = JNIEnv.NewString (value);
				const string __id = "setTextJustify.(Ljava/lang/String;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Frees that string whether or not the call threw.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Callback cache for getTextLetterSpacing.
		/// </summary>
		static Delegate? cb_getTextLetterSpacing;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the getTextLetterSpacing delegate.
		/// </summary>
		static Delegate GetGetTextLetterSpacingHandler ()
		{
			if (cb_getTextLetterSpacing == null)
				cb_getTextLetterSpacing = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextLetterSpacing);
			return cb_getTextLetterSpacing;
		}

		/// <summary>
		/// Returns the spacing Float to Java as a new reference, or null.
		/// </summary>
		static IntPtr n_GetTextLetterSpacing (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.TextLetterSpacing);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setTextLetterSpacing(Float) callback delegate.
		/// </summary>
		static Delegate? cb_setTextLetterSpacing_Ljava_lang_Float_;
#pragma warning disable 0169
		static Delegate GetSetTextLetterSpacing_Ljava_lang_Float_Handler ()
		{
			if (cb_setTextLetterSpacing_Ljava_lang_Float_ == null)
				cb_setTextLetterSpacing_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextLetterSpacing_Ljava_lang_Float_);
			return cb_setTextLetterSpacing_Ljava_lang_Float_;
		}

		/// <summary>
		/// Wraps the borrowed Float and assigns it through TextLetterSpacing.
		/// </summary>
		static void n_SetTextLetterSpacing_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Float? value = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.TextLetterSpacing = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Symbol']/method[@name='getTextLetterSpacing' and count(parameter)=0]"
		public virtual unsafe global::Java.Lang.Float? TextLetterSpacing {
			// Letter spacing is a nullable boxed Float, passed through unchanged.
			[Register ("getTextLetterSpacing", "()Ljava/lang/Float;", "GetGetTextLetterSpacingHandler")]
			get {
				const string __id = "getTextLetterSpacing.()Ljava/lang/Float;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Returns the managed wrapper for the result reference.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setTextLetterSpacing", "(Ljava/lang/Float;)V", "GetSetTextLetterSpacing_Ljava_lang_Float_Handler")]
			set {
				const string __id = "setTextLetterSpacing.(Ljava/lang/Float;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the Float's handle, or IntPtr.Zero for null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the wrapper reachable until the Java call ends.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Callback cache for getTextMaxWidth.
		/// </summary>
		static Delegate? cb_getTextMaxWidth;
#pragma warning disable 0169
		/// <summary>
		/// Builds the getTextMaxWidth delegate lazily.
		/// </summary>
		static Delegate GetGetTextMaxWidthHandler ()
		{
			if (cb_getTextMaxWidth == null)
				cb_getTextMaxWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextMaxWidth);
			return cb_getTextMaxWidth;
		}

		/// <summary>
		/// Returns the maximum-width Float as a new local reference, or null.
		/// </summary>
		static IntPtr n_GetTextMaxWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.TextMaxWidth);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setTextMaxWidth(Float) callback delegate.
		/// </summary>
		static Delegate? cb_setTextMaxWidth_Ljava_lang_Float_;
#pragma warning disable 0169
		static Delegate GetSetTextMaxWidth_Ljava_lang_Float_Handler ()
		{
			if (cb_setTextMaxWidth_Ljava_lang_Float_ == null)
				cb_setTextMaxWidth_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextMaxWidth_Ljava_lang_Float_);
			return cb_setTextMaxWidth_Ljava_lang_Float_;
		}

		/// <summary>
		/// Borrowed Float in, managed TextMaxWidth setter called.
		/// </summary>
		static void n_SetTextMaxWidth_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Float? value = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.TextMaxWidth = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Symbol']/method[@name='getTextMaxWidth' and count(parameter)=0]"
		public virtual unsafe global::Java.Lang.Float? TextMaxWidth {
			// Maximum width is a nullable Float. This code applies no bounds, so any Float reaches
			// Java.
			[Register ("getTextMaxWidth", "()Ljava/lang/Float;", "GetGetTextMaxWidthHandler")]
			get {
				const string __id = "getTextMaxWidth.()Ljava/lang/Float;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the returned reference into a managed Float.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setTextMaxWidth", "(Ljava/lang/Float;)V", "GetSetTextMaxWidth_Ljava_lang_Float_Handler")]
			set {
				const string __id = "setTextMaxWidth.(Ljava/lang/Float;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Sends the handle, or Java null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Holds value alive across setTextMaxWidth.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Callback cache for getTextOffset, which returns a PointF object.
		/// </summary>
		static Delegate? cb_getTextOffset;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the getTextOffset delegate.
		/// </summary>
		static Delegate GetGetTextOffsetHandler ()
		{
			if (cb_getTextOffset == null)
				cb_getTextOffset = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextOffset);
			return cb_getTextOffset;
		}

		/// <summary>
		/// Returns a new local reference to the managed peer's PointF, or IntPtr.Zero for null.
		/// </summary>
		static IntPtr n_GetTextOffset (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.TextOffset);
		}
#pragma warning restore 0169

		/// <summary>
		/// The field name encodes the android.graphics.PointF parameter type of setTextOffset.
		/// </summary>
		static Delegate? cb_setTextOffset_Landroid_graphics_PointF_;
#pragma warning disable 0169
		static Delegate GetSetTextOffset_Landroid_graphics_PointF_Handler ()
		{
			if (cb_setTextOffset_Landroid_graphics_PointF_ == null)
				cb_setTextOffset_Landroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextOffset_Landroid_graphics_PointF_);
			return cb_setTextOffset_Landroid_graphics_PointF_;
		}

		/// <summary>
		/// Wraps the borrowed PointF, named native_pointF, and assigns it through TextOffset.
		/// </summary>
		static void n_SetTextOffset_Landroid_graphics_PointF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pointF)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Graphics.PointF? pointF = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_pointF, JniHandleOwnership.DoNotTransfer);
			__this.TextOffset = pointF;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Symbol']/method[@name='getTextOffset' and count(parameter)=0]"
		public virtual unsafe global::Android.Graphics.PointF? TextOffset {
			// Offset as a PointF object. As with IconOffset, a new offset is applied by assigning
			// a PointF through the setter.
			[Register ("getTextOffset", "()Landroid/graphics/PointF;", "GetGetTextOffsetHandler")]
			get {
				const string __id = "getTextOffset.()Landroid/graphics/PointF;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Takes over the returned reference as a managed PointF.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setTextOffset", "(Landroid/graphics/PointF;)V", "GetSetTextOffset_Landroid_graphics_PointF_Handler")]
			set {
				const string __id = "setTextOffset.(Landroid/graphics/PointF;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the PointF's existing Java handle, or Java null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the PointF wrapper alive until setTextOffset returns.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Callback cache for getTextOpacity.
		/// </summary>
		static Delegate? cb_getTextOpacity;
#pragma warning disable 0169
		/// <summary>
		/// Builds the getTextOpacity delegate on first request.
		/// </summary>
		static Delegate GetGetTextOpacityHandler ()
		{
			if (cb_getTextOpacity == null)
				cb_getTextOpacity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextOpacity);
			return cb_getTextOpacity;
		}

		/// <summary>
		/// Returns the opacity Float as a new local reference, or null.
		/// </summary>
		static IntPtr n_GetTextOpacity (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.TextOpacity);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setTextOpacity(Float) callback delegate.
		/// </summary>
		static Delegate? cb_setTextOpacity_Ljava_lang_Float_;
#pragma warning disable 0169
		static Delegate GetSetTextOpacity_Ljava_lang_Float_Handler ()
		{
			if (cb_setTextOpacity_Ljava_lang_Float_ == null)
				cb_setTextOpacity_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextOpacity_Ljava_lang_Float_);
			return cb_setTextOpacity_Ljava_lang_Float_;
		}

		/// <summary>
		/// Wraps the borrowed Float and assigns it through TextOpacity.
		/// </summary>
		static void n_SetTextOpacity_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Float? value = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.TextOpacity = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Symbol']/method[@name='getTextOpacity' and count(parameter)=0]"
		public virtual unsafe global::Java.Lang.Float? TextOpacity {
			// Text opacity is a nullable Float. This code does not clamp it to any range.
			[Register ("getTextOpacity", "()Ljava/lang/Float;", "GetGetTextOpacityHandler")]
			get {
				const string __id = "getTextOpacity.()Ljava/lang/Float;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Produces the managed Float for the returned reference.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setTextOpacity", "(Ljava/lang/Float;)V", "GetSetTextOpacity_Ljava_lang_Float_Handler")]
			set {
				const string __id = "setTextOpacity.(Ljava/lang/Float;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the handle, or IntPtr.Zero for null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value reachable through the invocation.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Callback cache for getTextRadialOffset.
		/// </summary>
		static Delegate? cb_getTextRadialOffset;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the getTextRadialOffset delegate.
		/// </summary>
		static Delegate GetGetTextRadialOffsetHandler ()
		{
			if (cb_getTextRadialOffset == null)
				cb_getTextRadialOffset = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextRadialOffset);
			return cb_getTextRadialOffset;
		}

		/// <summary>
		/// Returns the radial offset Float to Java, or null.
		/// </summary>
		static IntPtr n_GetTextRadialOffset (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.TextRadialOffset);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setTextRadialOffset(Float) callback delegate.
		/// </summary>
		static Delegate? cb_setTextRadialOffset_Ljava_lang_Float_;
#pragma warning disable 0169
		static Delegate GetSetTextRadialOffset_Ljava_lang_Float_Handler ()
		{
			if (cb_setTextRadialOffset_Ljava_lang_Float_ == null)
				cb_setTextRadialOffset_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextRadialOffset_Ljava_lang_Float_);
			return cb_setTextRadialOffset_Ljava_lang_Float_;
		}

		/// <summary>
		/// Borrowed Float in, managed TextRadialOffset setter called.
		/// </summary>
		static void n_SetTextRadialOffset_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Float? value = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.TextRadialOffset = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Symbol']/method[@name='getTextRadialOffset' and count(parameter)=0]"
		public virtual unsafe global::Java.Lang.Float? TextRadialOffset {
			// Unlike TextOffset, which is a PointF, the radial offset is a single boxed Float.
			[Register ("getTextRadialOffset", "()Ljava/lang/Float;", "GetGetTextRadialOffsetHandler")]
			get {
				const string __id = "getTextRadialOffset.()Ljava/lang/Float;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the returned reference into a managed Float.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setTextRadialOffset", "(Ljava/lang/Float;)V", "GetSetTextRadialOffset_Ljava_lang_Float_Handler")]
			set {
				const string __id = "setTextRadialOffset.(Ljava/lang/Float;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Sends the Float's handle, or Java null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the wrapper alive until setTextRadialOffset returns.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Callback cache for getTextRotate.
		/// </summary>
		static Delegate? cb_getTextRotate;
#pragma warning disable 0169
		/// <summary>
		/// Builds the getTextRotate delegate once.
		/// </summary>
		static Delegate GetGetTextRotateHandler ()
		{
			if (cb_getTextRotate == null)
				cb_getTextRotate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextRotate);
			return cb_getTextRotate;
		}

		/// <summary>
		/// Returns the rotation Float as a new local reference, or null.
		/// </summary>
		static IntPtr n_GetTextRotate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.TextRotate);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setTextRotate(Float) callback delegate.
		/// </summary>
		static Delegate? cb_setTextRotate_Ljava_lang_Float_;
#pragma warning disable 0169
		static Delegate GetSetTextRotate_Ljava_lang_Float_Handler ()
		{
			if (cb_setTextRotate_Ljava_lang_Float_ == null)
				cb_setTextRotate_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextRotate_Ljava_lang_Float_);
			return cb_setTextRotate_Ljava_lang_Float_;
		}

		/// <summary>
		/// Wraps the borrowed Float and assigns it through TextRotate.
		/// </summary>
		static void n_SetTextRotate_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Float? value = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.TextRotate = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Symbol']/method[@name='getTextRotate' and count(parameter)=0]"
		public virtual unsafe global::Java.Lang.Float? TextRotate {
			// Text rotation is a nullable Float that this code neither normalizes nor converts.
			[Register ("getTextRotate", "()Ljava/lang/Float;", "GetGetTextRotateHandler")]
			get {
				const string __id = "getTextRotate.()Ljava/lang/Float;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Takes over the returned reference as a managed Float.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setTextRotate", "(Ljava/lang/Float;)V", "GetSetTextRotate_Ljava_lang_Float_Handler")]
			set {
				const string __id = "setTextRotate.(Ljava/lang/Float;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the handle, or IntPtr.Zero for null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value reachable across setTextRotate.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Callback cache for getTextSize.
		/// </summary>
		static Delegate? cb_getTextSize;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the getTextSize delegate.
		/// </summary>
		static Delegate GetGetTextSizeHandler ()
		{
			if (cb_getTextSize == null)
				cb_getTextSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextSize);
			return cb_getTextSize;
		}

		/// <summary>
		/// Returns the text size Float to Java as a new reference, or null.
		/// </summary>
		static IntPtr n_GetTextSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.TextSize);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setTextSize(Float) callback delegate.
		/// </summary>
		static Delegate? cb_setTextSize_Ljava_lang_Float_;
#pragma warning disable 0169
		static Delegate GetSetTextSize_Ljava_lang_Float_Handler ()
		{
			if (cb_setTextSize_Ljava_lang_Float_ == null)
				cb_setTextSize_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextSize_Ljava_lang_Float_);
			return cb_setTextSize_Ljava_lang_Float_;
		}

		/// <summary>
		/// Wraps the borrowed Float and hands it to the managed TextSize setter.
		/// </summary>
		static void n_SetTextSize_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Float? value = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.TextSize = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Symbol']/method[@name='getTextSize' and count(parameter)=0]"
		public virtual unsafe global::Java.Lang.Float? TextSize {
			// Text size is a nullable boxed Float, passed through as given.
			[Register ("getTextSize", "()Ljava/lang/Float;", "GetGetTextSizeHandler")]
			get {
				const string __id = "getTextSize.()Ljava/lang/Float;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the returned reference into a managed Float.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setTextSize", "(Ljava/lang/Float;)V", "GetSetTextSize_Ljava_lang_Float_Handler")]
			set {
				const string __id = "setTextSize.(Ljava/lang/Float;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Sends the Float's handle, or Java null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the wrapper alive until setTextSize returns.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Callback cache for getTextTransform.
		/// </summary>
		static Delegate? cb_getTextTransform;
#pragma warning disable 0169
		/// <summary>
		/// Builds the getTextTransform delegate on first request.
		/// </summary>
		static Delegate GetGetTextTransformHandler ()
		{
			if (cb_getTextTransform == null)
				cb_getTextTransform = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextTransform);
			return cb_getTextTransform;
		}

		/// <summary>
		/// Returns the transform text to Java as a new String reference.
		/// </summary>
		static IntPtr n_GetTextTransform (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.TextTransform);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setTextTransform(String) callback delegate.
		/// </summary>
		static Delegate? cb_setTextTransform_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTextTransform_Ljava_lang_String_Handler ()
		{
			if (cb_setTextTransform_Ljava_lang_String_ == null)
				cb_setTextTransform_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextTransform_Ljava_lang_String_);
			return cb_setTextTransform_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads the borrowed string, or null, and assigns it through TextTransform.
		/// </summary>
		static void n_SetTextTransform_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.TextTransform = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Symbol']/method[@name='getTextTransform' and count(parameter)=0]"
		public virtual unsafe string? TextTransform {
			// TextTransform passes its value as free text. This code does not change the case of
			// anything itself.
			[Register ("getTextTransform", "()Ljava/lang/String;", "GetGetTextTransformHandler")]
			get {
				const string __id = "getTextTransform.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies the returned text and frees its reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setTextTransform", "(Ljava/lang/String;)V", "GetSetTextTransform_Ljava_lang_String_Handler")]
			set {
				// Creates the argument string that the finally block releases.
				IntPtr native_value = JNIEnv.NewString (value);
				const string __id = "setTextTransform.(Ljava/lang/String;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Frees the argument string on both the normal and the exception path.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Callback cache for getTextFont. The font list is exposed as the method pair GetTextFont
		/// and SetTextFont rather than as a property.
		/// </summary>
		static Delegate? cb_getTextFont;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PP_L again: the String[] result is a single array reference.
		/// </summary>
		static Delegate GetGetTextFontHandler ()
		{
			if (cb_getTextFont == null)
				cb_getTextFont = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextFont);
			return cb_getTextFont;
		}

		/// <summary>
		/// NewArray builds a new Java String[] with one element per managed entry and returns its
		/// local reference to the Java caller. For {"a", "b"}, Java receives a two-element array.
		/// </summary>
		static IntPtr n_GetTextFont (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetTextFont ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Symbol']/method[@name='getTextFont' and count(parameter)=0]"
		[Register ("getTextFont", "()[Ljava/lang/String;", "GetGetTextFontHandler")]
		public virtual unsafe string?[] GetTextFont ()
		{
			// The signature ()[Ljava/lang/String; means no arguments and a String array result.
			const string __id = "getTextFont.()[Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray with typeof(string) converts each Java element into a managed string in a
			// new managed array. TransferLocalRef then deletes the array reference. A Java null
			// array yields null.
			return (string?[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		/// <summary>
		/// Cache for the int overload of setIconColor, kept apart from the String overload's
		/// cb_setIconColor_Ljava_lang_String_.
		/// </summary>
		static Delegate? cb_setIconColor_I;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPI_V means environment, receiver and one int in, and nothing returned.
		/// </summary>
		static Delegate GetSetIconColor_IHandler ()
		{
			if (cb_setIconColor_I == null)
				cb_setIconColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetIconColor_I);
			return cb_setIconColor_I;
		}

		/// <summary>
		/// The int arrives by value and goes straight to the managed SetIconColor(int), which may
		/// be an override.
		/// </summary>
		static void n_SetIconColor_I (IntPtr jnienv, IntPtr native__this, int color)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetIconColor (color);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Symbol']/method[@name='setIconColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setIconColor", "(I)V", "GetSetIconColor_IHandler")]
		public virtual unsafe void SetIconColor (int color)
		{
			// The Java class has both setIconColor(String) and setIconColor(int). The (I)V
			// signature in this key is what selects the int overload, since the name alone does
			// not.
			const string __id = "setIconColor.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The int travels by value in the argument slot, with no reference to create or free
			// and so no try/finally.
			__args [0] = new JniArgumentValue (color);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cache for the int overload of setIconHaloColor.
		/// </summary>
		static Delegate? cb_setIconHaloColor_I;
#pragma warning disable 0169
		/// <summary>
		/// Builds the int-argument delegate for setIconHaloColor on first request.
		/// </summary>
		static Delegate GetSetIconHaloColor_IHandler ()
		{
			if (cb_setIconHaloColor_I == null)
				cb_setIconHaloColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetIconHaloColor_I);
			return cb_setIconHaloColor_I;
		}

		/// <summary>
		/// Passes the Java int unchanged to the managed SetIconHaloColor.
		/// </summary>
		static void n_SetIconHaloColor_I (IntPtr jnienv, IntPtr native__this, int color)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetIconHaloColor (color);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Symbol']/method[@name='setIconHaloColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setIconHaloColor", "(I)V", "GetSetIconHaloColor_IHandler")]
		public virtual unsafe void SetIconHaloColor (int color)
		{
			// The key "setIconHaloColor.(I)V" picks the int overload over the String one used by
			// the IconHaloColor setter.
			const string __id = "setIconHaloColor.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (color);
			// A primitive argument needs no cleanup, so the call is made without a finally block.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cache for the int overload of setTextColor.
		/// </summary>
		static Delegate? cb_setTextColor_I;
#pragma warning disable 0169
		/// <summary>
		/// Builds the int-argument delegate for setTextColor.
		/// </summary>
		static Delegate GetSetTextColor_IHandler ()
		{
			if (cb_setTextColor_I == null)
				cb_setTextColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTextColor_I);
			return cb_setTextColor_I;
		}

		/// <summary>
		/// Passes the Java int unchanged to the managed SetTextColor.
		/// </summary>
		static void n_SetTextColor_I (IntPtr jnienv, IntPtr native__this, int color)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetTextColor (color);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Symbol']/method[@name='setTextColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setTextColor", "(I)V", "GetSetTextColor_IHandler")]
		public virtual unsafe void SetTextColor (int color)
		{
			// The (I)V signature distinguishes this from the String setter behind the TextColor
			// property.
			const string __id = "setTextColor.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (color);
			// Called with the single int slot filled above.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cache for the setTextFont(String[]) callback. The "array" in the field name stands for
		/// the [ in the JNI signature.
		/// </summary>
		static Delegate? cb_setTextFont_arrayLjava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The array is one reference argument, so the delegate uses the same _JniMarshal_PPL_V
		/// shape as the single-object setters.
		/// </summary>
		static Delegate GetSetTextFont_arrayLjava_lang_String_Handler ()
		{
			if (cb_setTextFont_arrayLjava_lang_String_ == null)
				cb_setTextFont_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextFont_arrayLjava_lang_String_);
			return cb_setTextFont_arrayLjava_lang_String_;
		}

		/// <summary>
		/// Copies the borrowed Java String[] into a new managed array, runs the managed
		/// SetTextFont, which may be an override, and then copies the managed elements back into
		/// the Java array. If the override replaced value[0], the Java caller's array shows that
		/// change afterwards. The copy-back is skipped when Java passed null.
		/// </summary>
		static void n_SetTextFont_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer leaves the array reference owned by the Java caller. GetArray yields
			// null for a Java null array.
			string?[]? value = (string?[]?) JNIEnv.GetArray (native_value, JniHandleOwnership.DoNotTransfer, typeof (string));
			__this.SetTextFont (value);
			if (value != null)
				JNIEnv.CopyArray (value, native_value);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Symbol']/method[@name='setTextFont' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
		[Register ("setTextFont", "([Ljava/lang/String;)V", "GetSetTextFont_arrayLjava_lang_String_Handler")]
		public virtual unsafe void SetTextFont (string?[]? value)
		{
			// NewArray copies the managed strings into a new Java String[] local reference. For
			// {"a", "b"}, that is a two-element Java array holding the same texts.
			IntPtr native_value = JNIEnv.NewArray (value);
			// The signature ([Ljava/lang/String;)V means one String array argument and a void
			// result.
			const string __id = "setTextFont.([Ljava/lang/String;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				// Uses the same dispatch choice as the other setters, so an overriding subclass
				// calling base reaches the Java method directly.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Cleanup runs only for a non-null value. That is the case in which this method
				// created an array reference to copy from and delete.
				if (value != null) {
					// Copies each Java element back into value, so the caller's array reflects any
					// element the Java method stored during the call. The array reference is then
					// released.
					JNIEnv.CopyArray (native_value, value);
					JNIEnv.DeleteLocalRef (native_value);
				}
				// Keeps value reachable until the copy-back and the call are complete.
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Cache for the int overload of setTextHaloColor.
		/// </summary>
		static Delegate? cb_setTextHaloColor_I;
#pragma warning disable 0169
		/// <summary>
		/// Builds the int-argument delegate for setTextHaloColor on first request.
		/// </summary>
		static Delegate GetSetTextHaloColor_IHandler ()
		{
			if (cb_setTextHaloColor_I == null)
				cb_setTextHaloColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTextHaloColor_I);
			return cb_setTextHaloColor_I;
		}

		/// <summary>
		/// Passes the Java int unchanged to the managed SetTextHaloColor, which may be overridden.
		/// </summary>
		static void n_SetTextHaloColor_I (IntPtr jnienv, IntPtr native__this, int color)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetTextHaloColor (color);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='Symbol']/method[@name='setTextHaloColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setTextHaloColor", "(I)V", "GetSetTextHaloColor_IHandler")]
		public virtual unsafe void SetTextHaloColor (int color)
		{
			// The (I)V signature selects the int overload, separate from the String setter behind
			// the TextHaloColor property.
			const string __id = "setTextHaloColor.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (color);
			// A primitive argument is used, so no references need releasing afterwards.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// The one member table for this class, built from the JNI type name and typeof(Symbol).
		/// Every property, method, callback, class_ref and threshold member goes through it, and it
		/// caches the class handle and the method IDs it resolves. Because the field is static
		/// readonly, the Java type lookup happens once per process, when Symbol's static fields are
		/// first initialized.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mapbox/mapboxsdk/plugins/annotation/Symbol", typeof (Symbol));
	}
}
