/*
 * Exposes a Java symbol-options builder to managed code over JNI. Each getter and With... method
 * looks up its Java method in the shared _members table, using the "name.signature" key in __id,
 * calls it, and converts the returned reference, string or array to a managed value. Java can also
 * call back in. The runtime gets each static n_ callback through the Get...Handler named in a
 * Register attribute, and the callback invokes the virtual member on the managed peer. This lets a
 * managed subclass's override answer the Java call.
 */
using System;
using Java.Interop;

namespace Com.Mapbox.Mapboxsdk.Plugins.Annotation
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']"
	[global::Android.Runtime.Register("com/mapbox/mapboxsdk/plugins/annotation/SymbolOptions", DoNotGenerateAcw=true)]
	public class SymbolOptions : global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Options
	{
		/// <summary>
		/// Holds this class's JNI type and a cache of method IDs keyed by the "name.signature"
		/// strings used below. Each Java method is resolved once and then reused by every later
		/// call on any instance. The managed type passed here lets the call helpers tell an exact
		/// SymbolOptions apart from a managed subclass.
		/// </summary>
		static readonly JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/mapbox/mapboxsdk/plugins/annotation/SymbolOptions", typeof (SymbolOptions));

		/// <summary>
		/// JNI class handle for the Java SymbolOptions type, read from _members. The new modifier
		/// hides the base Options class_ref, so code in this class refers to this Java class and
		/// not the base one.
		/// </summary>
		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Xamarin.Android 'JniPeerMembers' style API name.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives base-class helpers this type's member table, so calls they make through
			// JniPeerMembers resolve against SymbolOptions rather than Options.
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Xamarin.Android 'JniPeerMembers' style API name.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Same class handle as class_ref. The base binding code uses it, together with
			// ThresholdType, to decide how calls on this instance reach Java.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Xamarin.Android 'JniPeerMembers' style API name.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Managed counterpart of ThresholdClass, taken from _members. It stays SymbolOptions
			// even when the instance is a managed subclass.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wrapping constructor for a Java SymbolOptions reference that already exists, such as the
		/// object returned by a With... call. The transfer value tells the base class whether to
		/// take over and release javaReference or leave it with the caller. No Java object is
		/// created here.
		/// </summary>
		protected SymbolOptions (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/constructor[@name='SymbolOptions' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe SymbolOptions () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this managed object, as
			// happens when the Java side constructed it first. Returning early keeps the peer tied
			// to that one object instead of creating a second one.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			// ()V is the JNI signature of the parameterless constructor. It is also the key under
			// which _members caches the constructor lookup for both create calls below.
			const string __id = "()V";
			// Passing the runtime type instead of typeof(SymbolOptions) lets a managed subclass be
			// created as its own Java type. The handle that comes back is a local reference that
			// nothing owns yet.
			var __rm = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// TransferLocalRef makes this wrapper take over the new reference and release the
			// local one. The handle must be set here, before FinishCreateInstance, which works on
			// the bound peer.
			SetHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Second half of the create pair. It must use the same __id and the same null argument
			// list as StartCreateInstance, or the constructor lookup and its arguments stop
			// matching.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Delegate for Java-originated calls to getData. It is null until GetGetDataHandler first
		/// runs and is reused after that. Because the field is static, every instance and subclass
		/// shares it.
		/// </summary>
		static global::System.Delegate? cb_getData;
#pragma warning disable 0169
		/// <summary>
		/// Only the Register attribute on Data refers to this method, by its name as a string.
		/// Renaming it without updating that string breaks native registration for subclasses.
		/// </summary>
		static global::System.Delegate GetGetDataHandler ()
		{
			// No lock guards this check, so two threads asking at once may each build a delegate.
			// Both wrap the same n_GetData, and the one stored last is kept. The cast picks the
			// delegate type for two pointer inputs (env, receiver) and a reference result.
			if (cb_getData is null)
				cb_getData = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetData);
			// Later requests skip creation and return the cached delegate, so the wrapping cost is
			// paid once per process.
			return cb_getData;
		}

		/// <summary>
		/// Native entry point behind getData for instances whose managed type may override Data. It
		/// maps the Java receiver back to its managed peer, reads the virtual property and returns
		/// the value as a JNI reference.
		/// </summary>
		static IntPtr n_GetData (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the JNI call frame, and the wrapper
			// must not delete it. The ! asserts that a managed peer exists for the receiver, which
			// holds when Java reached this method through a registered managed type.
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// A null Data is returned as IntPtr.Zero, which Java sees as null. A non-null value
			// becomes a fresh local reference, and the JNI frame releases it once control returns
			// to Java.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Data);
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Android Naming.")]
		public virtual unsafe global::GoogleGson.JsonElement? Data {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='getData' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getData", "()Lcom/google/gson/JsonElement;", "GetGetDataHandler")]
			get {
				// The key is the Java method name, a dot and its JNI signature. The part after the
				// dot must match the Java method exactly, or the lookup in _members fails the
				// first time the property is read.
				const string __id = "getData.()Lcom/google/gson/JsonElement;";
				// When this is a managed subclass, the helper calls the Java method non-virtually.
				// An override of Data that reads base.Data then reaches the Java implementation
				// instead of looping back through n_GetData into itself.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject takes over the returned local reference and frees it. A zero handle
				// gives null. If a managed wrapper is already bound to that Java object, it is
				// returned instead of a new one.
				return global::Java.Lang.Object.GetObject<global::GoogleGson.JsonElement> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for getDraggable. Its result is a primitive, so nothing on its return
		/// path creates or frees a reference.
		/// </summary>
		static global::System.Delegate? cb_getDraggable;
#pragma warning disable 0169
		static global::System.Delegate GetGetDraggableHandler ()
		{
			if (cb_getDraggable is null)
				cb_getDraggable = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetDraggable);
			return cb_getDraggable;
		}

		static bool n_GetDraggable (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The value goes back to Java as a JNI boolean. Draggable is a value type, so there is
			// no null case to handle.
			return __this.Draggable;
		}
#pragma warning restore 0169

		public virtual unsafe bool Draggable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='getDraggable' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getDraggable", "()Z", "GetGetDraggableHandler")]
			get {
				// ()Z means no parameters and a primitive boolean result. It must agree with the
				// signature in the Register attribute above.
				const string __id = "getDraggable.()Z";
				// The primitive comes back by value, so unlike the reference getters there is no
				// local reference to wrap or release.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Callback cache for getGeometry. Like cb_getData, it is filled on first request and
		/// shared by all instances.
		/// </summary>
		static global::System.Delegate? cb_getGeometry;
#pragma warning disable 0169
		static global::System.Delegate GetGetGeometryHandler ()
		{
			// Uses the same delegate shape as the Data handler, because both getters take only env
			// and receiver and return a reference.
			if (cb_getGeometry is null)
				cb_getGeometry = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGeometry);
			return cb_getGeometry;
		}

		static IntPtr n_GetGeometry (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// A null Geometry goes back to Java as IntPtr.Zero. Otherwise the Point's own Java
			// object is returned through a new local reference, not a copy of its coordinates.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Geometry);
		}
#pragma warning restore 0169

		public virtual unsafe global::Com.Mapbox.Geojson.Point? Geometry {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='getGeometry' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getGeometry", "()Lcom/mapbox/geojson/Point;", "GetGetGeometryHandler")]
			get {
				// The result type in this signature is com/mapbox/geojson/Point, a different Java
				// type from the LatLng that the LatLng property reads further down.
				const string __id = "getGeometry.()Lcom/mapbox/geojson/Point;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned Point, reusing an existing managed wrapper if one is already
				// bound to that Java object. A null Java result gives a null property.
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Geojson.Point> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for getIconAnchor, the first of the string-valued getters. These differ
		/// from the object getters only in how the value crosses JNI.
		/// </summary>
		static global::System.Delegate? cb_getIconAnchor;
#pragma warning disable 0169
		static global::System.Delegate GetGetIconAnchorHandler ()
		{
			if (cb_getIconAnchor is null)
				cb_getIconAnchor = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIconAnchor);
			return cb_getIconAnchor;
		}

		/// <summary>
		/// Strings are not peer objects, so the managed result is turned into a new Java string
		/// rather than looked up as a wrapper.
		/// </summary>
		static IntPtr n_GetIconAnchor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// NewString copies the managed text into a new Java string and returns its local
			// reference. A null IconAnchor gives IntPtr.Zero, which Java receives as null.
			return global::Android.Runtime.JNIEnv.NewString (__this.IconAnchor);
		}
#pragma warning restore 0169

		public virtual unsafe string? IconAnchor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='getIconAnchor' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getIconAnchor", "()Ljava/lang/String;", "GetGetIconAnchorHandler")]
			get {
				// Ljava/lang/String; after the empty parameter list marks a Java String result.
				// That is why the value is read with GetString below instead of GetObject.
				const string __id = "getIconAnchor.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString copies the Java characters into a managed string and, under
				// TransferLocalRef, frees the local reference. A zero handle yields null, so
				// callers must check for it.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for getIconColor, filled through GetGetIconColorHandler the first time
		/// the runtime asks for it.
		/// </summary>
		static global::System.Delegate? cb_getIconColor;
#pragma warning disable 0169
		static global::System.Delegate GetGetIconColorHandler ()
		{
			if (cb_getIconColor is null)
				cb_getIconColor = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIconColor);
			return cb_getIconColor;
		}

		/// <summary>
		/// Follows the same steps as n_GetIconAnchor: map the receiver with DoNotTransfer, then
		/// read the virtual IconColor, so Java gets an override's value when there is one.
		/// </summary>
		static IntPtr n_GetIconColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Each call builds a new Java string even if the managed value has not changed, and
			// the JNI frame frees it when the callback returns.
			return global::Android.Runtime.JNIEnv.NewString (__this.IconColor);
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Android Naming.")]
		public virtual unsafe string? IconColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='getIconColor' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getIconColor", "()Ljava/lang/String;", "GetGetIconColorHandler")]
			get {
				// The name and signature are spelled as in the Register attribute. The two must
				// stay in step so the lookup and the callback registration refer to the same Java
				// method.
				const string __id = "getIconColor.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The text is copied out of Java, so the managed string does not change if the
				// Java options object is modified later.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for getIconHaloBlur, the first getter here whose value is a boxed Java
		/// Float rather than a primitive.
		/// </summary>
		static global::System.Delegate? cb_getIconHaloBlur;
#pragma warning disable 0169
		static global::System.Delegate GetGetIconHaloBlurHandler ()
		{
			if (cb_getIconHaloBlur is null)
				cb_getIconHaloBlur = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIconHaloBlur);
			return cb_getIconHaloBlur;
		}

		static IntPtr n_GetIconHaloBlur (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The Float wrapper's Java object is returned as-is through a new local reference. The
			// number is never unboxed, so a null IconHaloBlur stays null for Java.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.IconHaloBlur);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Lang.Float? IconHaloBlur {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='getIconHaloBlur' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getIconHaloBlur", "()Ljava/lang/Float;", "GetGetIconHaloBlurHandler")]
			get {
				// Ljava/lang/Float; is the boxed class, not the primitive F, which is why this
				// property can be null.
				const string __id = "getIconHaloBlur.()Ljava/lang/Float;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The result is a Java.Lang.Float wrapper. Callers read the number with its
				// FloatValue method and must handle null when Java returns none.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for getIconHaloColor. It is string-valued like IconColor and follows the
		/// same lazy fill.
		/// </summary>
		static global::System.Delegate? cb_getIconHaloColor;
#pragma warning disable 0169
		static global::System.Delegate GetGetIconHaloColorHandler ()
		{
			if (cb_getIconHaloColor is null)
				cb_getIconHaloColor = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIconHaloColor);
			return cb_getIconHaloColor;
		}

		static IntPtr n_GetIconHaloColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Converts the same way as IconColor: a new Java string for non-null text, IntPtr.Zero
			// for null.
			return global::Android.Runtime.JNIEnv.NewString (__this.IconHaloColor);
		}
#pragma warning restore 0169

		public virtual unsafe string? IconHaloColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='getIconHaloColor' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getIconHaloColor", "()Ljava/lang/String;", "GetGetIconHaloColorHandler")]
			get {
				// The Java method is called virtually for an exact SymbolOptions, so a Java
				// subclass of the options object would answer with its own getIconHaloColor.
				const string __id = "getIconHaloColor.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Reading the property twice gives two separate managed strings with equal text,
				// because each read copies from a new Java reference.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for getIconHaloWidth, which is Float-valued like IconHaloBlur.
		/// </summary>
		static global::System.Delegate? cb_getIconHaloWidth;
#pragma warning disable 0169
		static global::System.Delegate GetGetIconHaloWidthHandler ()
		{
			if (cb_getIconHaloWidth is null)
				cb_getIconHaloWidth = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIconHaloWidth);
			return cb_getIconHaloWidth;
		}

		static IntPtr n_GetIconHaloWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The Java caller receives the very Float object the managed property holds, not a new
			// box with the same number.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.IconHaloWidth);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Lang.Float? IconHaloWidth {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='getIconHaloWidth' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getIconHaloWidth", "()Ljava/lang/Float;", "GetGetIconHaloWidthHandler")]
			get {
				// The Float in this key is the boxed type. A Java method declared with primitive
				// float would need ()F instead, and the lookup would fail with this text.
				const string __id = "getIconHaloWidth.()Ljava/lang/Float;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// If Java holds a Float of 1.5, this returns a wrapper whose FloatValue() is 1.5.
				// If Java holds null, the handle is zero and the property is null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for getIconImage, another string-valued getter.
		/// </summary>
		static global::System.Delegate? cb_getIconImage;
#pragma warning disable 0169
		static global::System.Delegate GetGetIconImageHandler ()
		{
			if (cb_getIconImage is null)
				cb_getIconImage = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIconImage);
			return cb_getIconImage;
		}

		static IntPtr n_GetIconImage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// A null IconImage from an override becomes IntPtr.Zero rather than an empty Java
			// string, so Java can tell null and "" apart.
			return global::Android.Runtime.JNIEnv.NewString (__this.IconImage);
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Android Naming.")]
		public virtual unsafe string? IconImage {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='getIconImage' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getIconImage", "()Ljava/lang/String;", "GetGetIconImageHandler")]
			get {
				// Looked up lazily on the first read. A wrong name here would surface only then,
				// as a lookup failure, not when the class loads.
				const string __id = "getIconImage.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The local reference is freed inside GetString, so repeated reads do not build up
				// references in the calling thread.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for getIconOpacity. It is static, so it is shared by every SymbolOptions
		/// and every managed subclass.
		/// </summary>
		static global::System.Delegate? cb_getIconOpacity;
#pragma warning disable 0169
		static global::System.Delegate GetGetIconOpacityHandler ()
		{
			if (cb_getIconOpacity is null)
				cb_getIconOpacity = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIconOpacity);
			return cb_getIconOpacity;
		}

		static IntPtr n_GetIconOpacity (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle returns a reference that the JNI frame owns, so this callback does
			// not delete it itself.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.IconOpacity);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Lang.Float? IconOpacity {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='getIconOpacity' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getIconOpacity", "()Ljava/lang/Float;", "GetGetIconOpacityHandler")]
			get {
				// Boxed Float result, read the same way as the other Float getters in this class.
				const string __id = "getIconOpacity.()Ljava/lang/Float;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// For a Java value of 0.5, IconOpacity.FloatValue() gives 0.5. When Java stores no
				// value and returns null, the property is null, and calling FloatValue on it would
				// throw.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for getIconRotate.
		/// </summary>
		static global::System.Delegate? cb_getIconRotate;
#pragma warning disable 0169
		static global::System.Delegate GetGetIconRotateHandler ()
		{
			if (cb_getIconRotate is null)
				cb_getIconRotate = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIconRotate);
			return cb_getIconRotate;
		}

		static IntPtr n_GetIconRotate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// An override returning a new Java.Lang.Float(90f) makes Java receive that exact boxed
			// object with the value 90.0.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.IconRotate);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Lang.Float? IconRotate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='getIconRotate' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getIconRotate", "()Ljava/lang/Float;", "GetGetIconRotateHandler")]
			get {
				// The getter takes no parameters, so the signature's parameter list is empty and
				// no argument array is passed below.
				const string __id = "getIconRotate.()Ljava/lang/Float;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The wrapper is looked up or created for the returned Float, and the local
				// reference is released in the same step.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for getIconSize, shared like the other cb_ fields.
		/// </summary>
		static global::System.Delegate? cb_getIconSize;
#pragma warning disable 0169
		static global::System.Delegate GetGetIconSizeHandler ()
		{
			if (cb_getIconSize is null)
				cb_getIconSize = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIconSize);
			return cb_getIconSize;
		}

		/// <summary>
		/// Called by Java through the registered native method, so it must keep the (env, receiver)
		/// parameter order that the _JniMarshal_PP_L delegate expects.
		/// </summary>
		static IntPtr n_GetIconSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// A null IconSize goes back as a zero handle. A value of 2.0 goes back as a reference
			// to its Float object.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.IconSize);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Lang.Float? IconSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='getIconSize' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getIconSize", "()Ljava/lang/Float;", "GetGetIconSizeHandler")]
			get {
				// The same Float-returning pattern as IconOpacity and IconRotate. Only the method
				// name differs in the key.
				const string __id = "getIconSize.()Ljava/lang/Float;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The value is boxed, so checking for null comes before reading the number.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for getLatLng, whose value is a Mapbox LatLng object rather than a
		/// GeoJSON Point.
		/// </summary>
		static global::System.Delegate? cb_getLatLng;
#pragma warning disable 0169
		static global::System.Delegate GetGetLatLngHandler ()
		{
			if (cb_getLatLng is null)
				cb_getLatLng = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLatLng);
			return cb_getLatLng;
		}

		/// <summary>
		/// Reached only when Java calls getLatLng on an instance bound to this managed type or a
		/// subclass.
		/// </summary>
		static IntPtr n_GetLatLng (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The LatLng's Java object itself is returned, so Java sees the same instance the
			// managed property holds.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.LatLng);
		}
#pragma warning restore 0169

		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Geometry.LatLng? LatLng {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='getLatLng' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getLatLng", "()Lcom/mapbox/mapboxsdk/geometry/LatLng;", "GetGetLatLngHandler")]
			get {
				// The signature names com/mapbox/mapboxsdk/geometry/LatLng. It must match the Java
				// return type exactly, including the package path, or the method ID lookup fails.
				const string __id = "getLatLng.()Lcom/mapbox/mapboxsdk/geometry/LatLng;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Yields a managed LatLng wrapper, or null when the handle is zero.
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Geometry.LatLng> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for getSymbolSortKey, which is Float-valued.
		/// </summary>
		static global::System.Delegate? cb_getSymbolSortKey;
#pragma warning disable 0169
		static global::System.Delegate GetGetSymbolSortKeyHandler ()
		{
			if (cb_getSymbolSortKey is null)
				cb_getSymbolSortKey = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSymbolSortKey);
			return cb_getSymbolSortKey;
		}

		static IntPtr n_GetSymbolSortKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// An override returning null gives Java a null Float. A value of 3.0 gives Java that
			// Float object.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SymbolSortKey);
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Android Naming.")]
		public virtual unsafe global::Java.Lang.Float? SymbolSortKey {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='getSymbolSortKey' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getSymbolSortKey", "()Ljava/lang/Float;", "GetGetSymbolSortKeyHandler")]
			get {
				// The boxed Float return allows a null key, unlike a primitive float.
				const string __id = "getSymbolSortKey.()Ljava/lang/Float;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// A Java Float of 3.0 becomes a wrapper whose FloatValue() is 3.0. Null stays
				// null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for getTextAnchor, the first text-related string getter.
		/// </summary>
		static global::System.Delegate? cb_getTextAnchor;
#pragma warning disable 0169
		static global::System.Delegate GetGetTextAnchorHandler ()
		{
			if (cb_getTextAnchor is null)
				cb_getTextAnchor = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextAnchor);
			return cb_getTextAnchor;
		}

		static IntPtr n_GetTextAnchor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The managed string is copied into Java, so Java keeps its own string even if the
			// managed side later holds another one.
			return global::Android.Runtime.JNIEnv.NewString (__this.TextAnchor);
		}
#pragma warning restore 0169

		public virtual unsafe string? TextAnchor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='getTextAnchor' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getTextAnchor", "()Ljava/lang/String;", "GetGetTextAnchorHandler")]
			get {
				// Same string-returning signature as getIconAnchor. Only the method name part of
				// the key differs.
				const string __id = "getTextAnchor.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// A zero handle from Java yields null rather than an empty string.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for getTextColor.
		/// </summary>
		static global::System.Delegate? cb_getTextColor;
#pragma warning disable 0169
		static global::System.Delegate GetGetTextColorHandler ()
		{
			if (cb_getTextColor is null)
				cb_getTextColor = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextColor);
			return cb_getTextColor;
		}

		static IntPtr n_GetTextColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// NewString is called on every Java request, so each call allocates a new Java string.
			return global::Android.Runtime.JNIEnv.NewString (__this.TextColor);
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Android Naming.")]
		public virtual unsafe string? TextColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='getTextColor' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getTextColor", "()Ljava/lang/String;", "GetGetTextColorHandler")]
			get {
				// The key is a compile-time constant, so the lookup cost after the first read is a
				// cache hit in _members.
				const string __id = "getTextColor.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converted and freed in one step, like the other string getters.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for getTextField.
		/// </summary>
		static global::System.Delegate? cb_getTextField;
#pragma warning disable 0169
		static global::System.Delegate GetGetTextFieldHandler ()
		{
			if (cb_getTextField is null)
				cb_getTextField = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextField);
			return cb_getTextField;
		}

		static IntPtr n_GetTextField (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// A null TextField is sent to Java as null, not as the text "null".
			return global::Android.Runtime.JNIEnv.NewString (__this.TextField);
		}
#pragma warning restore 0169

		public virtual unsafe string? TextField {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='getTextField' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getTextField", "()Ljava/lang/String;", "GetGetTextFieldHandler")]
			get {
				// String-returning signature. It must match getTextField exactly.
				const string __id = "getTextField.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The managed copy is independent of later changes to the Java object.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for getTextHaloBlur, the first text getter with a boxed Float value.
		/// </summary>
		static global::System.Delegate? cb_getTextHaloBlur;
#pragma warning disable 0169
		static global::System.Delegate GetGetTextHaloBlurHandler ()
		{
			if (cb_getTextHaloBlur is null)
				cb_getTextHaloBlur = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextHaloBlur);
			return cb_getTextHaloBlur;
		}

		static IntPtr n_GetTextHaloBlur (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Returns the Float object that the managed property holds, or zero for null.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.TextHaloBlur);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Lang.Float? TextHaloBlur {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='getTextHaloBlur' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getTextHaloBlur", "()Ljava/lang/Float;", "GetGetTextHaloBlurHandler")]
			get {
				// Boxed Float return, matching the icon halo getters.
				const string __id = "getTextHaloBlur.()Ljava/lang/Float;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// A Java Float of 0.25 becomes a wrapper with FloatValue() 0.25. A null Java
				// result stays null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for getTextHaloColor.
		/// </summary>
		static global::System.Delegate? cb_getTextHaloColor;
#pragma warning disable 0169
		static global::System.Delegate GetGetTextHaloColorHandler ()
		{
			if (cb_getTextHaloColor is null)
				cb_getTextHaloColor = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextHaloColor);
			return cb_getTextHaloColor;
		}

		static IntPtr n_GetTextHaloColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Same conversion as TextColor: new Java string, or zero for null.
			return global::Android.Runtime.JNIEnv.NewString (__this.TextHaloColor);
		}
#pragma warning restore 0169

		public virtual unsafe string? TextHaloColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='getTextHaloColor' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getTextHaloColor", "()Ljava/lang/String;", "GetGetTextHaloColorHandler")]
			get {
				// Looked up on first use and cached for every later read on any instance.
				const string __id = "getTextHaloColor.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Local reference released inside GetString.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for getTextHaloWidth.
		/// </summary>
		static global::System.Delegate? cb_getTextHaloWidth;
#pragma warning disable 0169
		static global::System.Delegate GetGetTextHaloWidthHandler ()
		{
			if (cb_getTextHaloWidth is null)
				cb_getTextHaloWidth = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextHaloWidth);
			return cb_getTextHaloWidth;
		}

		static IntPtr n_GetTextHaloWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle creates the reference handed to Java, and the JNI frame owns it
			// after return.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.TextHaloWidth);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Lang.Float? TextHaloWidth {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='getTextHaloWidth' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getTextHaloWidth", "()Ljava/lang/Float;", "GetGetTextHaloWidthHandler")]
			get {
				// Boxed Float return, so the property type is nullable.
				const string __id = "getTextHaloWidth.()Ljava/lang/Float;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// A Java value of 1.0 yields a wrapper whose FloatValue() is 1.0.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for getTextJustify, string-valued.
		/// </summary>
		static global::System.Delegate? cb_getTextJustify;
#pragma warning disable 0169
		static global::System.Delegate GetGetTextJustifyHandler ()
		{
			if (cb_getTextJustify is null)
				cb_getTextJustify = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextJustify);
			return cb_getTextJustify;
		}

		static IntPtr n_GetTextJustify (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Whatever text the managed side returns, including null, is passed through unchanged
			// in value.
			return global::Android.Runtime.JNIEnv.NewString (__this.TextJustify);
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Android Naming.")]
		public virtual unsafe string? TextJustify {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='getTextJustify' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getTextJustify", "()Ljava/lang/String;", "GetGetTextJustifyHandler")]
			get {
				// String-returning signature. The name part must match getTextJustify exactly.
				const string __id = "getTextJustify.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies the Java string out and releases its reference.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for getTextLetterSpacing.
		/// </summary>
		static global::System.Delegate? cb_getTextLetterSpacing;
#pragma warning disable 0169
		static global::System.Delegate GetGetTextLetterSpacingHandler ()
		{
			if (cb_getTextLetterSpacing is null)
				cb_getTextLetterSpacing = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextLetterSpacing);
			return cb_getTextLetterSpacing;
		}

		static IntPtr n_GetTextLetterSpacing (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Returns the Float object itself. A value of 0.1 reaches Java as that same boxed
			// object.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.TextLetterSpacing);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Lang.Float? TextLetterSpacing {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='getTextLetterSpacing' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getTextLetterSpacing", "()Ljava/lang/Float;", "GetGetTextLetterSpacingHandler")]
			get {
				// Boxed Float return.
				const string __id = "getTextLetterSpacing.()Ljava/lang/Float;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// A null Java result gives null. Any number comes back wrapped, never as a
				// primitive.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for getTextMaxWidth.
		/// </summary>
		static global::System.Delegate? cb_getTextMaxWidth;
#pragma warning disable 0169
		static global::System.Delegate GetGetTextMaxWidthHandler ()
		{
			if (cb_getTextMaxWidth is null)
				cb_getTextMaxWidth = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextMaxWidth);
			return cb_getTextMaxWidth;
		}

		static IntPtr n_GetTextMaxWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// A null TextMaxWidth becomes a zero handle for Java.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.TextMaxWidth);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Lang.Float? TextMaxWidth {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='getTextMaxWidth' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getTextMaxWidth", "()Ljava/lang/Float;", "GetGetTextMaxWidthHandler")]
			get {
				// Boxed Float return, matching the other text number getters.
				const string __id = "getTextMaxWidth.()Ljava/lang/Float;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// A Java value of 10.0 yields a wrapper whose FloatValue() is 10.0.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for getTextOpacity.
		/// </summary>
		static global::System.Delegate? cb_getTextOpacity;
#pragma warning disable 0169
		static global::System.Delegate GetGetTextOpacityHandler ()
		{
			if (cb_getTextOpacity is null)
				cb_getTextOpacity = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextOpacity);
			return cb_getTextOpacity;
		}

		static IntPtr n_GetTextOpacity (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Hands Java the Float object from the managed property through a new local reference.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.TextOpacity);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Lang.Float? TextOpacity {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='getTextOpacity' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getTextOpacity", "()Ljava/lang/Float;", "GetGetTextOpacityHandler")]
			get {
				// The key is cached after the first read.
				const string __id = "getTextOpacity.()Ljava/lang/Float;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// A Java Float of 0.75 gives FloatValue() 0.75. Null gives null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for getTextRadialOffset.
		/// </summary>
		static global::System.Delegate? cb_getTextRadialOffset;
#pragma warning disable 0169
		static global::System.Delegate GetGetTextRadialOffsetHandler ()
		{
			if (cb_getTextRadialOffset is null)
				cb_getTextRadialOffset = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextRadialOffset);
			return cb_getTextRadialOffset;
		}

		static IntPtr n_GetTextRadialOffset (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Returns the Float object, or zero when the property is null.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.TextRadialOffset);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Lang.Float? TextRadialOffset {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='getTextRadialOffset' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getTextRadialOffset", "()Ljava/lang/Float;", "GetGetTextRadialOffsetHandler")]
			get {
				// Boxed Float return.
				const string __id = "getTextRadialOffset.()Ljava/lang/Float;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The wrapper is created or reused in the same step that frees the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for getTextRotate.
		/// </summary>
		static global::System.Delegate? cb_getTextRotate;
#pragma warning disable 0169
		static global::System.Delegate GetGetTextRotateHandler ()
		{
			if (cb_getTextRotate is null)
				cb_getTextRotate = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextRotate);
			return cb_getTextRotate;
		}

		static IntPtr n_GetTextRotate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// A managed value of 45.0 reaches Java as that same Float object.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.TextRotate);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Lang.Float? TextRotate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='getTextRotate' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getTextRotate", "()Ljava/lang/Float;", "GetGetTextRotateHandler")]
			get {
				// Boxed Float return, the same shape as getIconRotate.
				const string __id = "getTextRotate.()Ljava/lang/Float;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Null from Java stays null here.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for getTextSize.
		/// </summary>
		static global::System.Delegate? cb_getTextSize;
#pragma warning disable 0169
		static global::System.Delegate GetGetTextSizeHandler ()
		{
			if (cb_getTextSize is null)
				cb_getTextSize = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextSize);
			return cb_getTextSize;
		}

		static IntPtr n_GetTextSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Zero handle for null, otherwise a reference to the Float object.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.TextSize);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Lang.Float? TextSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='getTextSize' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getTextSize", "()Ljava/lang/Float;", "GetGetTextSizeHandler")]
			get {
				// Boxed Float return.
				const string __id = "getTextSize.()Ljava/lang/Float;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// A Java value of 16.0 yields a wrapper whose FloatValue() is 16.0.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for getTextTransform, the last string getter.
		/// </summary>
		static global::System.Delegate? cb_getTextTransform;
#pragma warning disable 0169
		static global::System.Delegate GetGetTextTransformHandler ()
		{
			if (cb_getTextTransform is null)
				cb_getTextTransform = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextTransform);
			return cb_getTextTransform;
		}

		static IntPtr n_GetTextTransform (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Null becomes a zero handle. Any other text becomes a new Java string.
			return global::Android.Runtime.JNIEnv.NewString (__this.TextTransform);
		}
#pragma warning restore 0169

		public virtual unsafe string? TextTransform {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='getTextTransform' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getTextTransform", "()Ljava/lang/String;", "GetGetTextTransformHandler")]
			get {
				// String-returning signature.
				const string __id = "getTextTransform.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies and frees, like the other string getters.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for getIconOffset, the first of three getters that return arrays. These
		/// are exposed as Get... methods rather than properties.
		/// </summary>
		static global::System.Delegate? cb_getIconOffset;
#pragma warning disable 0169
		static global::System.Delegate GetGetIconOffsetHandler ()
		{
			if (cb_getIconOffset is null)
				cb_getIconOffset = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIconOffset);
			return cb_getIconOffset;
		}

		static IntPtr n_GetIconOffset (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// NewArray builds a new Java Float[] from the managed result, which is an override's
			// result if there is one, and returns its local reference. Java owns that reference
			// after the callback returns.
			return global::Android.Runtime.JNIEnv.NewArray (__this.GetIconOffset ());
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Android Naming.")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='getIconOffset' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getIconOffset", "()[Ljava/lang/Float;", "GetGetIconOffsetHandler")]
		public virtual unsafe global::Java.Lang.Float[]? GetIconOffset ()
		{
			// [Ljava/lang/Float; is a Java array of boxed Float, so each element arrives as a
			// Java.Lang.Float wrapper rather than a float.
			const string __id = "getIconOffset.()[Ljava/lang/Float;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray copies the Java elements into a new managed array and frees the local
			// reference. Writing into the returned array does not change the options held in Java.
			// A zero handle gives null.
			return (global::Java.Lang.Float[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (global::Java.Lang.Float));
		}

		/// <summary>
		/// Callback cache for getTextFont, the string-array getter.
		/// </summary>
		static global::System.Delegate? cb_getTextFont;
#pragma warning disable 0169
		static global::System.Delegate GetGetTextFontHandler ()
		{
			if (cb_getTextFont is null)
				cb_getTextFont = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextFont);
			return cb_getTextFont;
		}

		static IntPtr n_GetTextFont (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Each managed string is copied into a new Java String[] returned to the caller.
			return global::Android.Runtime.JNIEnv.NewArray (__this.GetTextFont ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='getTextFont' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getTextFont", "()[Ljava/lang/String;", "GetGetTextFontHandler")]
		public virtual unsafe string[]? GetTextFont ()
		{
			// [Ljava/lang/String; means an array of Java strings. The element type passed to
			// GetArray below must agree with it.
			const string __id = "getTextFont.()[Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// For a two-element Java array, this returns a managed string[] of length 2 built by
			// copying each element.
			return (string[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		/// <summary>
		/// Callback cache for getTextOffset, the second Float-array getter.
		/// </summary>
		static global::System.Delegate? cb_getTextOffset;
#pragma warning disable 0169
		static global::System.Delegate GetGetTextOffsetHandler ()
		{
			if (cb_getTextOffset is null)
				cb_getTextOffset = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextOffset);
			return cb_getTextOffset;
		}

		static IntPtr n_GetTextOffset (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// A managed array of two Floats becomes a Java Float[] of length 2.
			return global::Android.Runtime.JNIEnv.NewArray (__this.GetTextOffset ());
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Android Naming.")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='getTextOffset' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getTextOffset", "()[Ljava/lang/Float;", "GetGetTextOffsetHandler")]
		public virtual unsafe global::Java.Lang.Float[]? GetTextOffset ()
		{
			// Same array signature as getIconOffset.
			const string __id = "getTextOffset.()[Ljava/lang/Float;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The copy is a snapshot. Changing it does not change the Java side's offset unless
			// the array is passed back through WithTextOffset.
			return (global::Java.Lang.Float[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (global::Java.Lang.Float));
		}

		/// <summary>
		/// Callback cache for withData, the first of the builder-style setters. Their callbacks
		/// take one extra argument beyond env and receiver.
		/// </summary>
		static global::System.Delegate? cb_withData_Lcom_google_gson_JsonElement_;
#pragma warning disable 0169
		static global::System.Delegate GetWithData_Lcom_google_gson_JsonElement_Handler ()
		{
			if (cb_withData_Lcom_google_gson_JsonElement_ is null)
				cb_withData_Lcom_google_gson_JsonElement_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithData_Lcom_google_gson_JsonElement_);
			return cb_withData_Lcom_google_gson_JsonElement_;
		}

		/// <summary>
		/// Java-to-managed path for withData. The receiver and the argument both arrive as
		/// references borrowed from the JNI frame.
		/// </summary>
		static IntPtr n_WithData_Lcom_google_gson_JsonElement_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jsonElement)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The argument is also wrapped with DoNotTransfer. A null Java argument becomes a null
			// jsonElement rather than an error.
			global::GoogleGson.JsonElement? jsonElement = global::Java.Lang.Object.GetObject<global::GoogleGson.JsonElement> (native_jsonElement, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Whatever WithData returns, including an override's result, goes back to Java as a
			// new local reference.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithData (jsonElement));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='withData' and count(parameter)=1 and parameter[1][@type='com.google.gson.JsonElement']]"
		[global::Android.Runtime.Register ("withData", "(Lcom/google/gson/JsonElement;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;", "GetWithData_Lcom_google_gson_JsonElement_Handler")]
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions? WithData (global::GoogleGson.JsonElement? jsonElement)
		{
			// The key's parameter part names the argument type, and the part after the closing
			// parenthesis names the SymbolOptions result.
			const string __id = "withData.(Lcom/google/gson/JsonElement;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;";
			try {
				// A single stack slot holds the one argument. It lives only until this method
				// returns, which is enough because the JNI call is synchronous.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null jsonElement is passed as a zero handle, which Java sees as null.
				// Otherwise the wrapper's existing handle is passed without making a new
				// reference.
				__args [0] = new JniArgumentValue (jsonElement == null ? IntPtr.Zero : ((global::Java.Lang.Object) jsonElement).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetObject returns the managed peer already bound to the returned Java object if
				// one exists. In chained calls, when Java returns its own receiver, the caller
				// keeps the same managed wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// KeepAlive keeps the wrapper reachable until the JNI call has finished, so the
				// collector cannot release the handle stored in __args while Java still uses it.
				global::System.GC.KeepAlive (jsonElement);
			}
		}

		/// <summary>
		/// Callback cache for withDraggable, the only setter here that takes a primitive.
		/// </summary>
		static global::System.Delegate? cb_withDraggable_Z;
#pragma warning disable 0169
		static global::System.Delegate GetWithDraggable_ZHandler ()
		{
			if (cb_withDraggable_Z is null)
				cb_withDraggable_Z = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_WithDraggable_Z);
			return cb_withDraggable_Z;
		}

		static IntPtr n_WithDraggable_Z (IntPtr jnienv, IntPtr native__this, bool draggable)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The bool arrives already converted, so there is no argument wrapper to build before
			// calling WithDraggable.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithDraggable (draggable));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='withDraggable' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("withDraggable", "(Z)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;", "GetWithDraggable_ZHandler")]
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions? WithDraggable (bool draggable)
		{
			// (Z) means one boolean parameter, and the result is a SymbolOptions reference.
			const string __id = "withDraggable.(Z)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The bool is stored directly in the argument slot. There is no reference to keep
			// alive or free, so this method needs no try/finally.
			__args [0] = new JniArgumentValue (draggable);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The returned reference is wrapped and its local reference released, the same as in
			// the other setters.
			return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback cache for withGeometry.
		/// </summary>
		static global::System.Delegate? cb_withGeometry_Lcom_mapbox_geojson_Point_;
#pragma warning disable 0169
		static global::System.Delegate GetWithGeometry_Lcom_mapbox_geojson_Point_Handler ()
		{
			if (cb_withGeometry_Lcom_mapbox_geojson_Point_ is null)
				cb_withGeometry_Lcom_mapbox_geojson_Point_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithGeometry_Lcom_mapbox_geojson_Point_);
			return cb_withGeometry_Lcom_mapbox_geojson_Point_;
		}

		static IntPtr n_WithGeometry_Lcom_mapbox_geojson_Point_ (IntPtr jnienv, IntPtr native__this, IntPtr native_geometry)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// A null Java Point becomes a null managed geometry, and WithGeometry receives it as
			// null.
			global::Com.Mapbox.Geojson.Point? geometry = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Geojson.Point> (native_geometry, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithGeometry (geometry));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='withGeometry' and count(parameter)=1 and parameter[1][@type='com.mapbox.geojson.Point']]"
		[global::Android.Runtime.Register ("withGeometry", "(Lcom/mapbox/geojson/Point;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;", "GetWithGeometry_Lcom_mapbox_geojson_Point_Handler")]
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions? WithGeometry (global::Com.Mapbox.Geojson.Point? geometry)
		{
			// The parameter type in the key is com/mapbox/geojson/Point. A LatLng cannot be passed
			// here; WithLatLng takes that type.
			const string __id = "withGeometry.(Lcom/mapbox/geojson/Point;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A Point wrapper passes its existing handle. Null passes zero.
				__args [0] = new JniArgumentValue (geometry == null ? IntPtr.Zero : ((global::Java.Lang.Object) geometry).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Point wrapper alive across the call so its Java reference stays valid.
				global::System.GC.KeepAlive (geometry);
			}
		}

		/// <summary>
		/// Callback cache for withIconAnchor, the first setter that takes a string.
		/// </summary>
		static global::System.Delegate? cb_withIconAnchor_Ljava_lang_String_;
#pragma warning disable 0169
		static global::System.Delegate GetWithIconAnchor_Ljava_lang_String_Handler ()
		{
			if (cb_withIconAnchor_Ljava_lang_String_ is null)
				cb_withIconAnchor_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithIconAnchor_Ljava_lang_String_);
			return cb_withIconAnchor_Ljava_lang_String_;
		}

		static IntPtr n_WithIconAnchor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_iconAnchor)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// GetString with DoNotTransfer copies the Java text but leaves the reference to the
			// JNI frame that owns it.
			string? iconAnchor = global::Android.Runtime.JNIEnv.GetString (native_iconAnchor, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithIconAnchor (iconAnchor));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='withIconAnchor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("withIconAnchor", "(Ljava/lang/String;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;", "GetWithIconAnchor_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions? WithIconAnchor (string? iconAnchor)
		{
			const string __id = "withIconAnchor.(Ljava/lang/String;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;";
			// NewString creates a local reference holding a copy of iconAnchor, or zero for null.
			// It is created before the try block, so the finally block frees only a reference that
			// exists.
			IntPtr native_iconAnchor = global::Android.Runtime.JNIEnv.NewString (iconAnchor);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The argument slot holds the new Java string's reference, not the managed string.
				__args [0] = new JniArgumentValue (native_iconAnchor);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Freeing in finally releases the reference even when the Java call throws.
				// Without this, repeated calls from managed code would pile up local references on
				// the calling thread.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_iconAnchor);
			}
		}

		/// <summary>
		/// Callback cache for withIconColor.
		/// </summary>
		static global::System.Delegate? cb_withIconColor_Ljava_lang_String_;
#pragma warning disable 0169
		static global::System.Delegate GetWithIconColor_Ljava_lang_String_Handler ()
		{
			if (cb_withIconColor_Ljava_lang_String_ is null)
				cb_withIconColor_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithIconColor_Ljava_lang_String_);
			return cb_withIconColor_Ljava_lang_String_;
		}

		static IntPtr n_WithIconColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_iconColor)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The Java string is copied into managed text before WithIconColor runs, so an
			// override works with a managed string.
			string? iconColor = global::Android.Runtime.JNIEnv.GetString (native_iconColor, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithIconColor (iconColor));
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Android Naming.")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='withIconColor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("withIconColor", "(Ljava/lang/String;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;", "GetWithIconColor_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions? WithIconColor (string? iconColor)
		{
			// String parameter, SymbolOptions result.
			const string __id = "withIconColor.(Ljava/lang/String;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;";
			// WithIconColor("red") creates one Java string, passes it and deletes it.
			// WithIconColor(null) passes a zero handle.
			IntPtr native_iconColor = global::Android.Runtime.JNIEnv.NewString (iconColor);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_iconColor);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs on both success and exception, so each call leaves no extra local reference
				// behind.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_iconColor);
			}
		}

		/// <summary>
		/// Callback cache for withIconHaloBlur, the first setter taking a boxed Float.
		/// </summary>
		static global::System.Delegate? cb_withIconHaloBlur_Ljava_lang_Float_;
#pragma warning disable 0169
		static global::System.Delegate GetWithIconHaloBlur_Ljava_lang_Float_Handler ()
		{
			if (cb_withIconHaloBlur_Ljava_lang_Float_ is null)
				cb_withIconHaloBlur_Ljava_lang_Float_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithIconHaloBlur_Ljava_lang_Float_);
			return cb_withIconHaloBlur_Ljava_lang_Float_;
		}

		static IntPtr n_WithIconHaloBlur_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_iconHaloBlur)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The boxed Float arrives as a reference. A null reference becomes a null managed
			// argument.
			global::Java.Lang.Float? iconHaloBlur = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_iconHaloBlur, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithIconHaloBlur (iconHaloBlur));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='withIconHaloBlur' and count(parameter)=1 and parameter[1][@type='java.lang.Float']]"
		[global::Android.Runtime.Register ("withIconHaloBlur", "(Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;", "GetWithIconHaloBlur_Ljava_lang_Float_Handler")]
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions? WithIconHaloBlur (global::Java.Lang.Float? iconHaloBlur)
		{
			// The parameter is Ljava/lang/Float;, so a C# float must be boxed into Java.Lang.Float
			// before calling.
			const string __id = "withIconHaloBlur.(Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// WithIconHaloBlur(new Java.Lang.Float(2f)) passes that wrapper's handle.
				// WithIconHaloBlur(null) passes zero.
				__args [0] = new JniArgumentValue (iconHaloBlur == null ? IntPtr.Zero : ((global::Java.Lang.Object) iconHaloBlur).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Float wrapper from being collected while Java reads it.
				global::System.GC.KeepAlive (iconHaloBlur);
			}
		}

		/// <summary>
		/// Callback cache for withIconHaloColor.
		/// </summary>
		static global::System.Delegate? cb_withIconHaloColor_Ljava_lang_String_;
#pragma warning disable 0169
		static global::System.Delegate GetWithIconHaloColor_Ljava_lang_String_Handler ()
		{
			if (cb_withIconHaloColor_Ljava_lang_String_ is null)
				cb_withIconHaloColor_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithIconHaloColor_Ljava_lang_String_);
			return cb_withIconHaloColor_Ljava_lang_String_;
		}

		static IntPtr n_WithIconHaloColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_iconHaloColor)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Copies the argument's text before calling the virtual setter.
			string? iconHaloColor = global::Android.Runtime.JNIEnv.GetString (native_iconHaloColor, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithIconHaloColor (iconHaloColor));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='withIconHaloColor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("withIconHaloColor", "(Ljava/lang/String;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;", "GetWithIconHaloColor_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions? WithIconHaloColor (string? iconHaloColor)
		{
			const string __id = "withIconHaloColor.(Ljava/lang/String;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;";
			// The temporary Java string is created before the try block, and its matching delete
			// is in the finally block.
			IntPtr native_iconHaloColor = global::Android.Runtime.JNIEnv.NewString (iconHaloColor);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_iconHaloColor);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Released whether the call succeeds or throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_iconHaloColor);
			}
		}

		/// <summary>
		/// Callback cache for withIconHaloWidth.
		/// </summary>
		static global::System.Delegate? cb_withIconHaloWidth_Ljava_lang_Float_;
#pragma warning disable 0169
		static global::System.Delegate GetWithIconHaloWidth_Ljava_lang_Float_Handler ()
		{
			if (cb_withIconHaloWidth_Ljava_lang_Float_ is null)
				cb_withIconHaloWidth_Ljava_lang_Float_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithIconHaloWidth_Ljava_lang_Float_);
			return cb_withIconHaloWidth_Ljava_lang_Float_;
		}

		static IntPtr n_WithIconHaloWidth_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_iconHaloWidth)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming Float without taking ownership of its reference.
			global::Java.Lang.Float? iconHaloWidth = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_iconHaloWidth, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithIconHaloWidth (iconHaloWidth));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='withIconHaloWidth' and count(parameter)=1 and parameter[1][@type='java.lang.Float']]"
		[global::Android.Runtime.Register ("withIconHaloWidth", "(Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;", "GetWithIconHaloWidth_Ljava_lang_Float_Handler")]
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions? WithIconHaloWidth (global::Java.Lang.Float? iconHaloWidth)
		{
			// Boxed Float parameter.
			const string __id = "withIconHaloWidth.(Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// No new reference is created for the argument. The Float wrapper's own handle is
				// reused.
				__args [0] = new JniArgumentValue (iconHaloWidth == null ? IntPtr.Zero : ((global::Java.Lang.Object) iconHaloWidth).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// The wrapper must outlive the JNI call, because only its handle is in __args.
				global::System.GC.KeepAlive (iconHaloWidth);
			}
		}

		/// <summary>
		/// Callback cache for withIconImage.
		/// </summary>
		static global::System.Delegate? cb_withIconImage_Ljava_lang_String_;
#pragma warning disable 0169
		static global::System.Delegate GetWithIconImage_Ljava_lang_String_Handler ()
		{
			if (cb_withIconImage_Ljava_lang_String_ is null)
				cb_withIconImage_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithIconImage_Ljava_lang_String_);
			return cb_withIconImage_Ljava_lang_String_;
		}

		static IntPtr n_WithIconImage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_iconImage)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// A null Java string becomes null here, not an empty string.
			string? iconImage = global::Android.Runtime.JNIEnv.GetString (native_iconImage, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithIconImage (iconImage));
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Android Naming.")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='withIconImage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("withIconImage", "(Ljava/lang/String;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;", "GetWithIconImage_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions? WithIconImage (string? iconImage)
		{
			// String parameter.
			const string __id = "withIconImage.(Ljava/lang/String;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;";
			// Each call makes one temporary Java string from iconImage.
			IntPtr native_iconImage = global::Android.Runtime.JNIEnv.NewString (iconImage);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_iconImage);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleting it in finally keeps the local reference count flat across repeated
				// calls.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_iconImage);
			}
		}

		/// <summary>
		/// Callback cache for withIconOffset, the first setter that takes an array.
		/// </summary>
		static global::System.Delegate? cb_withIconOffset_arrayLjava_lang_Float_;
#pragma warning disable 0169
		static global::System.Delegate GetWithIconOffset_arrayLjava_lang_Float_Handler ()
		{
			if (cb_withIconOffset_arrayLjava_lang_Float_ is null)
				cb_withIconOffset_arrayLjava_lang_Float_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithIconOffset_arrayLjava_lang_Float_);
			return cb_withIconOffset_arrayLjava_lang_Float_;
		}

		static IntPtr n_WithIconOffset_arrayLjava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_iconOffset)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// GetArray copies the Java Float[] into a new managed array. The reference stays owned
			// by the frame.
			global::Java.Lang.Float[]? iconOffset = (global::Java.Lang.Float[]?) global::Android.Runtime.JNIEnv.GetArray (native_iconOffset, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Float));
			// The ! only silences the nullability check. A null Java array still reaches
			// WithIconOffset as null.
			var __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithIconOffset (iconOffset!));
			if (iconOffset != null) {
				// Copies the managed elements back into the Java array after the call, so changes
				// an override makes to its argument reach the Java caller. For example, if Java
				// passes [1.0, 2.0] and the override sets element 0 to 5.0, Java then sees [5.0,
				// 2.0].
				global::Android.Runtime.JNIEnv.CopyArray (iconOffset, native_iconOffset);
			}
			// The result was captured before the copy-back, so copying back cannot change what is
			// returned.
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='withIconOffset' and count(parameter)=1 and parameter[1][@type='java.lang.Float[]']]"
		[global::Android.Runtime.Register ("withIconOffset", "([Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;", "GetWithIconOffset_arrayLjava_lang_Float_Handler")]
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions? WithIconOffset (global::Java.Lang.Float[]? iconOffset)
		{
			// The array's element type is boxed Float, so the managed side must pass
			// Java.Lang.Float elements.
			const string __id = "withIconOffset.([Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;";
			// NewArray copies the managed elements into a new temporary Java Float[]. A null array
			// gives zero, and there is nothing to clean up later.
			IntPtr native_iconOffset = global::Android.Runtime.JNIEnv.NewArray (iconOffset);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_iconOffset);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				if (iconOffset != null) {
					// Copies the Java array back into iconOffset, so any change Java made to the
					// temporary shows up in the caller's array. For two elements, both are read
					// back.
					global::Android.Runtime.JNIEnv.CopyArray (native_iconOffset, iconOffset);
					// The temporary array is freed only after the copy-back, since the copy reads
					// from it.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_iconOffset);
				}
				// Keeps the managed array alive until the copy-back and delete have run.
				global::System.GC.KeepAlive (iconOffset);
			}
		}

		/// <summary>
		/// Callback cache for withIconOpacity.
		/// </summary>
		static global::System.Delegate? cb_withIconOpacity_Ljava_lang_Float_;
#pragma warning disable 0169
		static global::System.Delegate GetWithIconOpacity_Ljava_lang_Float_Handler ()
		{
			if (cb_withIconOpacity_Ljava_lang_Float_ is null)
				cb_withIconOpacity_Ljava_lang_Float_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithIconOpacity_Ljava_lang_Float_);
			return cb_withIconOpacity_Ljava_lang_Float_;
		}

		static IntPtr n_WithIconOpacity_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_iconOpacity)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The incoming boxed Float is wrapped without ownership.
			global::Java.Lang.Float? iconOpacity = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_iconOpacity, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithIconOpacity (iconOpacity));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='withIconOpacity' and count(parameter)=1 and parameter[1][@type='java.lang.Float']]"
		[global::Android.Runtime.Register ("withIconOpacity", "(Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;", "GetWithIconOpacity_Ljava_lang_Float_Handler")]
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions? WithIconOpacity (global::Java.Lang.Float? iconOpacity)
		{
			// Boxed Float parameter, SymbolOptions result.
			const string __id = "withIconOpacity.(Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// WithIconOpacity(new Java.Lang.Float(0.5f)) passes that Float's handle. Null
				// passes zero.
				__args [0] = new JniArgumentValue (iconOpacity == null ? IntPtr.Zero : ((global::Java.Lang.Object) iconOpacity).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the argument alive across the JNI call.
				global::System.GC.KeepAlive (iconOpacity);
			}
		}

		/// <summary>
		/// Callback cache for withIconRotate.
		/// </summary>
		static global::System.Delegate? cb_withIconRotate_Ljava_lang_Float_;
#pragma warning disable 0169
		static global::System.Delegate GetWithIconRotate_Ljava_lang_Float_Handler ()
		{
			if (cb_withIconRotate_Ljava_lang_Float_ is null)
				cb_withIconRotate_Ljava_lang_Float_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithIconRotate_Ljava_lang_Float_);
			return cb_withIconRotate_Ljava_lang_Float_;
		}

		static IntPtr n_WithIconRotate_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_iconRotate)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// A null rotation from Java arrives as a null argument.
			global::Java.Lang.Float? iconRotate = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_iconRotate, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithIconRotate (iconRotate));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='withIconRotate' and count(parameter)=1 and parameter[1][@type='java.lang.Float']]"
		[global::Android.Runtime.Register ("withIconRotate", "(Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;", "GetWithIconRotate_Ljava_lang_Float_Handler")]
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions? WithIconRotate (global::Java.Lang.Float? iconRotate)
		{
			// Boxed Float parameter.
			const string __id = "withIconRotate.(Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The wrapper's handle is reused, so nothing needs deleting afterwards.
				__args [0] = new JniArgumentValue (iconRotate == null ? IntPtr.Zero : ((global::Java.Lang.Object) iconRotate).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps iconRotate alive until Java has returned.
				global::System.GC.KeepAlive (iconRotate);
			}
		}

		/// <summary>
		/// Callback cache for withIconSize.
		/// </summary>
		static global::System.Delegate? cb_withIconSize_Ljava_lang_Float_;
#pragma warning disable 0169
		static global::System.Delegate GetWithIconSize_Ljava_lang_Float_Handler ()
		{
			if (cb_withIconSize_Ljava_lang_Float_ is null)
				cb_withIconSize_Ljava_lang_Float_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithIconSize_Ljava_lang_Float_);
			return cb_withIconSize_Ljava_lang_Float_;
		}

		static IntPtr n_WithIconSize_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_iconSize)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Float reference. The frame keeps ownership.
			global::Java.Lang.Float? iconSize = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_iconSize, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithIconSize (iconSize));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='withIconSize' and count(parameter)=1 and parameter[1][@type='java.lang.Float']]"
		[global::Android.Runtime.Register ("withIconSize", "(Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;", "GetWithIconSize_Ljava_lang_Float_Handler")]
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions? WithIconSize (global::Java.Lang.Float? iconSize)
		{
			// Boxed Float parameter.
			const string __id = "withIconSize.(Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// WithIconSize(new Java.Lang.Float(2f)) sends that object. WithIconSize(null)
				// sends Java null.
				__args [0] = new JniArgumentValue (iconSize == null ? IntPtr.Zero : ((global::Java.Lang.Object) iconSize).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Guarantees the Float wrapper is not collected mid-call.
				global::System.GC.KeepAlive (iconSize);
			}
		}

		/// <summary>
		/// Callback cache for withLatLng.
		/// </summary>
		static global::System.Delegate? cb_withLatLng_Lcom_mapbox_mapboxsdk_geometry_LatLng_;
#pragma warning disable 0169
		static global::System.Delegate GetWithLatLng_Lcom_mapbox_mapboxsdk_geometry_LatLng_Handler ()
		{
			if (cb_withLatLng_Lcom_mapbox_mapboxsdk_geometry_LatLng_ is null)
				cb_withLatLng_Lcom_mapbox_mapboxsdk_geometry_LatLng_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithLatLng_Lcom_mapbox_mapboxsdk_geometry_LatLng_);
			return cb_withLatLng_Lcom_mapbox_mapboxsdk_geometry_LatLng_;
		}

		static IntPtr n_WithLatLng_Lcom_mapbox_mapboxsdk_geometry_LatLng_ (IntPtr jnienv, IntPtr native__this, IntPtr native_latLng)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// A null Java LatLng becomes a null managed argument.
			global::Com.Mapbox.Mapboxsdk.Geometry.LatLng? latLng = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Geometry.LatLng> (native_latLng, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithLatLng (latLng));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='withLatLng' and count(parameter)=1 and parameter[1][@type='com.mapbox.mapboxsdk.geometry.LatLng']]"
		[global::Android.Runtime.Register ("withLatLng", "(Lcom/mapbox/mapboxsdk/geometry/LatLng;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;", "GetWithLatLng_Lcom_mapbox_mapboxsdk_geometry_LatLng_Handler")]
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions? WithLatLng (global::Com.Mapbox.Mapboxsdk.Geometry.LatLng? latLng)
		{
			// The parameter is the Mapbox LatLng type, distinct from the GeoJSON Point that
			// WithGeometry takes.
			const string __id = "withLatLng.(Lcom/mapbox/mapboxsdk/geometry/LatLng;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the LatLng wrapper's handle, or zero for null.
				__args [0] = new JniArgumentValue (latLng == null ? IntPtr.Zero : ((global::Java.Lang.Object) latLng).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the LatLng wrapper reachable until the call returns.
				global::System.GC.KeepAlive (latLng);
			}
		}

		/// <summary>
		/// Callback cache for withSymbolSortKey.
		/// </summary>
		static global::System.Delegate? cb_withSymbolSortKey_Ljava_lang_Float_;
#pragma warning disable 0169
		static global::System.Delegate GetWithSymbolSortKey_Ljava_lang_Float_Handler ()
		{
			if (cb_withSymbolSortKey_Ljava_lang_Float_ is null)
				cb_withSymbolSortKey_Ljava_lang_Float_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithSymbolSortKey_Ljava_lang_Float_);
			return cb_withSymbolSortKey_Ljava_lang_Float_;
		}

		static IntPtr n_WithSymbolSortKey_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_symbolSortKey)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The boxed Float is wrapped as-is. A null key stays null.
			global::Java.Lang.Float? symbolSortKey = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_symbolSortKey, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithSymbolSortKey (symbolSortKey));
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Android Naming.")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='withSymbolSortKey' and count(parameter)=1 and parameter[1][@type='java.lang.Float']]"
		[global::Android.Runtime.Register ("withSymbolSortKey", "(Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;", "GetWithSymbolSortKey_Ljava_lang_Float_Handler")]
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions? WithSymbolSortKey (global::Java.Lang.Float? symbolSortKey)
		{
			// Boxed Float parameter.
			const string __id = "withSymbolSortKey.(Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A key of new Java.Lang.Float(3f) is passed by its handle. Null passes zero.
				__args [0] = new JniArgumentValue (symbolSortKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) symbolSortKey).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps symbolSortKey alive across the call.
				global::System.GC.KeepAlive (symbolSortKey);
			}
		}

		/// <summary>
		/// Callback cache for withTextAnchor.
		/// </summary>
		static global::System.Delegate? cb_withTextAnchor_Ljava_lang_String_;
#pragma warning disable 0169
		static global::System.Delegate GetWithTextAnchor_Ljava_lang_String_Handler ()
		{
			if (cb_withTextAnchor_Ljava_lang_String_ is null)
				cb_withTextAnchor_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithTextAnchor_Ljava_lang_String_);
			return cb_withTextAnchor_Ljava_lang_String_;
		}

		static IntPtr n_WithTextAnchor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_textAnchor)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java text before handing it to the virtual setter.
			string? textAnchor = global::Android.Runtime.JNIEnv.GetString (native_textAnchor, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithTextAnchor (textAnchor));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='withTextAnchor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("withTextAnchor", "(Ljava/lang/String;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;", "GetWithTextAnchor_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions? WithTextAnchor (string? textAnchor)
		{
			// String parameter.
			const string __id = "withTextAnchor.(Ljava/lang/String;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;";
			// Creates the temporary Java string that the finally block deletes.
			IntPtr native_textAnchor = global::Android.Runtime.JNIEnv.NewString (textAnchor);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_textAnchor);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Released even if the Java method throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_textAnchor);
			}
		}

		/// <summary>
		/// Callback cache for withTextColor.
		/// </summary>
		static global::System.Delegate? cb_withTextColor_Ljava_lang_String_;
#pragma warning disable 0169
		static global::System.Delegate GetWithTextColor_Ljava_lang_String_Handler ()
		{
			if (cb_withTextColor_Ljava_lang_String_ is null)
				cb_withTextColor_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithTextColor_Ljava_lang_String_);
			return cb_withTextColor_Ljava_lang_String_;
		}

		static IntPtr n_WithTextColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_textColor)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? textColor = global::Android.Runtime.JNIEnv.GetString (native_textColor, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The returned options travel back to Java as a new local reference.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithTextColor (textColor));
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Android Naming.")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='withTextColor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("withTextColor", "(Ljava/lang/String;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;", "GetWithTextColor_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions? WithTextColor (string? textColor)
		{
			// String parameter.
			const string __id = "withTextColor.(Ljava/lang/String;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;";
			// A null textColor gives a zero handle, and Java receives null.
			IntPtr native_textColor = global::Android.Runtime.JNIEnv.NewString (textColor);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_textColor);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the temporary string once the call is done.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_textColor);
			}
		}

		/// <summary>
		/// Callback cache for withTextField.
		/// </summary>
		static global::System.Delegate? cb_withTextField_Ljava_lang_String_;
#pragma warning disable 0169
		static global::System.Delegate GetWithTextField_Ljava_lang_String_Handler ()
		{
			if (cb_withTextField_Ljava_lang_String_ is null)
				cb_withTextField_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithTextField_Ljava_lang_String_);
			return cb_withTextField_Ljava_lang_String_;
		}

		static IntPtr n_WithTextField_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_textField)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string, whose reference the JNI frame still owns.
			string? textField = global::Android.Runtime.JNIEnv.GetString (native_textField, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithTextField (textField));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='withTextField' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("withTextField", "(Ljava/lang/String;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;", "GetWithTextField_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions? WithTextField (string? textField)
		{
			// String parameter.
			const string __id = "withTextField.(Ljava/lang/String;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;";
			// WithTextField("Label") creates one Java string for the call and deletes it
			// afterwards.
			IntPtr native_textField = global::Android.Runtime.JNIEnv.NewString (textField);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_textField);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleted in finally so the reference never outlives the call.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_textField);
			}
		}

		/// <summary>
		/// Callback cache for withTextFont, the string-array setter.
		/// </summary>
		static global::System.Delegate? cb_withTextFont_arrayLjava_lang_String_;
#pragma warning disable 0169
		static global::System.Delegate GetWithTextFont_arrayLjava_lang_String_Handler ()
		{
			if (cb_withTextFont_arrayLjava_lang_String_ is null)
				cb_withTextFont_arrayLjava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithTextFont_arrayLjava_lang_String_);
			return cb_withTextFont_arrayLjava_lang_String_;
		}

		static IntPtr n_WithTextFont_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_textFont)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Copies each Java string element into a new managed string[].
			string[]? textFont = (string[]?) global::Android.Runtime.JNIEnv.GetArray (native_textFont, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (string));
			// The ! silences the nullability check. A null Java array is still passed as null.
			var __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithTextFont (textFont!));
			if (textFont != null) {
				// Copies the managed strings back into the Java array, so an override that
				// replaces an element changes what the Java caller sees.
				global::Android.Runtime.JNIEnv.CopyArray (textFont, native_textFont);
			}
			// Returns the reference captured before the copy-back.
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='withTextFont' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
		[global::Android.Runtime.Register ("withTextFont", "([Ljava/lang/String;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;", "GetWithTextFont_arrayLjava_lang_String_Handler")]
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions? WithTextFont (string[]? textFont)
		{
			// String-array parameter.
			const string __id = "withTextFont.([Ljava/lang/String;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;";
			// WithTextFont(new[] { "A", "B" }) creates a two-element Java String[] holding copies
			// of both strings.
			IntPtr native_textFont = global::Android.Runtime.JNIEnv.NewArray (textFont);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_textFont);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				if (textFont != null) {
					// Copies the Java elements back into textFont after the call, so both entries
					// reflect any change Java made.
					global::Android.Runtime.JNIEnv.CopyArray (native_textFont, textFont);
					// The temporary array is deleted only after the copy-back has read it.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_textFont);
				}
				// Keeps textFont alive until the copy-back finishes.
				global::System.GC.KeepAlive (textFont);
			}
		}

		/// <summary>
		/// Callback cache for withTextHaloBlur.
		/// </summary>
		static global::System.Delegate? cb_withTextHaloBlur_Ljava_lang_Float_;
#pragma warning disable 0169
		static global::System.Delegate GetWithTextHaloBlur_Ljava_lang_Float_Handler ()
		{
			if (cb_withTextHaloBlur_Ljava_lang_Float_ is null)
				cb_withTextHaloBlur_Ljava_lang_Float_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithTextHaloBlur_Ljava_lang_Float_);
			return cb_withTextHaloBlur_Ljava_lang_Float_;
		}

		static IntPtr n_WithTextHaloBlur_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_textHaloBlur)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming Float without owning it.
			global::Java.Lang.Float? textHaloBlur = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_textHaloBlur, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithTextHaloBlur (textHaloBlur));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='withTextHaloBlur' and count(parameter)=1 and parameter[1][@type='java.lang.Float']]"
		[global::Android.Runtime.Register ("withTextHaloBlur", "(Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;", "GetWithTextHaloBlur_Ljava_lang_Float_Handler")]
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions? WithTextHaloBlur (global::Java.Lang.Float? textHaloBlur)
		{
			// Boxed Float parameter.
			const string __id = "withTextHaloBlur.(Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the Float's handle, or zero for null.
				__args [0] = new JniArgumentValue (textHaloBlur == null ? IntPtr.Zero : ((global::Java.Lang.Object) textHaloBlur).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the argument alive during the call.
				global::System.GC.KeepAlive (textHaloBlur);
			}
		}

		/// <summary>
		/// Callback cache for withTextHaloColor.
		/// </summary>
		static global::System.Delegate? cb_withTextHaloColor_Ljava_lang_String_;
#pragma warning disable 0169
		static global::System.Delegate GetWithTextHaloColor_Ljava_lang_String_Handler ()
		{
			if (cb_withTextHaloColor_Ljava_lang_String_ is null)
				cb_withTextHaloColor_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithTextHaloColor_Ljava_lang_String_);
			return cb_withTextHaloColor_Ljava_lang_String_;
		}

		static IntPtr n_WithTextHaloColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_textHaloColor)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java text before calling the setter.
			string? textHaloColor = global::Android.Runtime.JNIEnv.GetString (native_textHaloColor, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithTextHaloColor (textHaloColor));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='withTextHaloColor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("withTextHaloColor", "(Ljava/lang/String;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;", "GetWithTextHaloColor_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions? WithTextHaloColor (string? textHaloColor)
		{
			// String parameter.
			const string __id = "withTextHaloColor.(Ljava/lang/String;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;";
			// A temporary Java string is created, and the finally block deletes it.
			IntPtr native_textHaloColor = global::Android.Runtime.JNIEnv.NewString (textHaloColor);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_textHaloColor);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Released on success or failure.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_textHaloColor);
			}
		}

		/// <summary>
		/// Callback cache for withTextHaloWidth.
		/// </summary>
		static global::System.Delegate? cb_withTextHaloWidth_Ljava_lang_Float_;
#pragma warning disable 0169
		static global::System.Delegate GetWithTextHaloWidth_Ljava_lang_Float_Handler ()
		{
			if (cb_withTextHaloWidth_Ljava_lang_Float_ is null)
				cb_withTextHaloWidth_Ljava_lang_Float_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithTextHaloWidth_Ljava_lang_Float_);
			return cb_withTextHaloWidth_Ljava_lang_Float_;
		}

		static IntPtr n_WithTextHaloWidth_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_textHaloWidth)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// A null width from Java arrives as null.
			global::Java.Lang.Float? textHaloWidth = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_textHaloWidth, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithTextHaloWidth (textHaloWidth));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='withTextHaloWidth' and count(parameter)=1 and parameter[1][@type='java.lang.Float']]"
		[global::Android.Runtime.Register ("withTextHaloWidth", "(Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;", "GetWithTextHaloWidth_Ljava_lang_Float_Handler")]
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions? WithTextHaloWidth (global::Java.Lang.Float? textHaloWidth)
		{
			// Boxed Float parameter.
			const string __id = "withTextHaloWidth.(Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Reuses the wrapper's handle, so no new reference is made.
				__args [0] = new JniArgumentValue (textHaloWidth == null ? IntPtr.Zero : ((global::Java.Lang.Object) textHaloWidth).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps textHaloWidth alive until the call ends.
				global::System.GC.KeepAlive (textHaloWidth);
			}
		}

		/// <summary>
		/// Callback cache for withTextJustify.
		/// </summary>
		static global::System.Delegate? cb_withTextJustify_Ljava_lang_String_;
#pragma warning disable 0169
		static global::System.Delegate GetWithTextJustify_Ljava_lang_String_Handler ()
		{
			if (cb_withTextJustify_Ljava_lang_String_ is null)
				cb_withTextJustify_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithTextJustify_Ljava_lang_String_);
			return cb_withTextJustify_Ljava_lang_String_;
		}

		static IntPtr n_WithTextJustify_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_textJustify)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into managed text.
			string? textJustify = global::Android.Runtime.JNIEnv.GetString (native_textJustify, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithTextJustify (textJustify));
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Android Naming.")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='withTextJustify' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("withTextJustify", "(Ljava/lang/String;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;", "GetWithTextJustify_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions? WithTextJustify (string? textJustify)
		{
			// String parameter.
			const string __id = "withTextJustify.(Ljava/lang/String;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;";
			// Creates the temporary Java string that is passed below.
			IntPtr native_textJustify = global::Android.Runtime.JNIEnv.NewString (textJustify);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_textJustify);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleted in finally, so repeated calls do not exhaust local references.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_textJustify);
			}
		}

		/// <summary>
		/// Callback cache for withTextLetterSpacing.
		/// </summary>
		static global::System.Delegate? cb_withTextLetterSpacing_Ljava_lang_Float_;
#pragma warning disable 0169
		static global::System.Delegate GetWithTextLetterSpacing_Ljava_lang_Float_Handler ()
		{
			if (cb_withTextLetterSpacing_Ljava_lang_Float_ is null)
				cb_withTextLetterSpacing_Ljava_lang_Float_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithTextLetterSpacing_Ljava_lang_Float_);
			return cb_withTextLetterSpacing_Ljava_lang_Float_;
		}

		static IntPtr n_WithTextLetterSpacing_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_textLetterSpacing)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Float argument with DoNotTransfer.
			global::Java.Lang.Float? textLetterSpacing = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_textLetterSpacing, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithTextLetterSpacing (textLetterSpacing));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='withTextLetterSpacing' and count(parameter)=1 and parameter[1][@type='java.lang.Float']]"
		[global::Android.Runtime.Register ("withTextLetterSpacing", "(Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;", "GetWithTextLetterSpacing_Ljava_lang_Float_Handler")]
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions? WithTextLetterSpacing (global::Java.Lang.Float? textLetterSpacing)
		{
			// Boxed Float parameter.
			const string __id = "withTextLetterSpacing.(Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// new Java.Lang.Float(0.1f) is passed by handle. Null passes zero.
				__args [0] = new JniArgumentValue (textLetterSpacing == null ? IntPtr.Zero : ((global::Java.Lang.Object) textLetterSpacing).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the argument alive across JNI.
				global::System.GC.KeepAlive (textLetterSpacing);
			}
		}

		/// <summary>
		/// Callback cache for withTextMaxWidth.
		/// </summary>
		static global::System.Delegate? cb_withTextMaxWidth_Ljava_lang_Float_;
#pragma warning disable 0169
		static global::System.Delegate GetWithTextMaxWidth_Ljava_lang_Float_Handler ()
		{
			if (cb_withTextMaxWidth_Ljava_lang_Float_ is null)
				cb_withTextMaxWidth_Ljava_lang_Float_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithTextMaxWidth_Ljava_lang_Float_);
			return cb_withTextMaxWidth_Ljava_lang_Float_;
		}

		static IntPtr n_WithTextMaxWidth_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_textMaxWidth)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// A null Java Float becomes a null argument.
			global::Java.Lang.Float? textMaxWidth = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_textMaxWidth, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithTextMaxWidth (textMaxWidth));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='withTextMaxWidth' and count(parameter)=1 and parameter[1][@type='java.lang.Float']]"
		[global::Android.Runtime.Register ("withTextMaxWidth", "(Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;", "GetWithTextMaxWidth_Ljava_lang_Float_Handler")]
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions? WithTextMaxWidth (global::Java.Lang.Float? textMaxWidth)
		{
			// Boxed Float parameter.
			const string __id = "withTextMaxWidth.(Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the wrapper's handle directly.
				__args [0] = new JniArgumentValue (textMaxWidth == null ? IntPtr.Zero : ((global::Java.Lang.Object) textMaxWidth).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps textMaxWidth reachable until Java returns.
				global::System.GC.KeepAlive (textMaxWidth);
			}
		}

		/// <summary>
		/// Callback cache for withTextOffset, the second Float-array setter.
		/// </summary>
		static global::System.Delegate? cb_withTextOffset_arrayLjava_lang_Float_;
#pragma warning disable 0169
		static global::System.Delegate GetWithTextOffset_arrayLjava_lang_Float_Handler ()
		{
			if (cb_withTextOffset_arrayLjava_lang_Float_ is null)
				cb_withTextOffset_arrayLjava_lang_Float_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithTextOffset_arrayLjava_lang_Float_);
			return cb_withTextOffset_arrayLjava_lang_Float_;
		}

		static IntPtr n_WithTextOffset_arrayLjava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_textOffset)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java Float[] into a new managed array for the virtual call.
			global::Java.Lang.Float[]? textOffset = (global::Java.Lang.Float[]?) global::Android.Runtime.JNIEnv.GetArray (native_textOffset, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Float));
			// The ! silences the nullability check. A null Java array is still passed as null.
			var __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithTextOffset (textOffset!));
			if (textOffset != null) {
				// Writes the managed elements back into the Java array, so an override's edits
				// reach the Java caller. For example, changing [0.0, 1.0] to [0.0, 2.0] becomes
				// visible to Java.
				global::Android.Runtime.JNIEnv.CopyArray (textOffset, native_textOffset);
			}
			// Returns the reference computed before the copy-back.
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='withTextOffset' and count(parameter)=1 and parameter[1][@type='java.lang.Float[]']]"
		[global::Android.Runtime.Register ("withTextOffset", "([Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;", "GetWithTextOffset_arrayLjava_lang_Float_Handler")]
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions? WithTextOffset (global::Java.Lang.Float[]? textOffset)
		{
			// Array of boxed Float parameter.
			const string __id = "withTextOffset.([Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;";
			// WithTextOffset(new[] { new Java.Lang.Float(0f), new Java.Lang.Float(1f) }) creates a
			// two-element temporary Java array.
			IntPtr native_textOffset = global::Android.Runtime.JNIEnv.NewArray (textOffset);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_textOffset);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				if (textOffset != null) {
					// Copies both elements back from Java into textOffset after the call.
					global::Android.Runtime.JNIEnv.CopyArray (native_textOffset, textOffset);
					// Frees the temporary array after the copy-back has read it.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_textOffset);
				}
				// Keeps textOffset alive through the copy-back.
				global::System.GC.KeepAlive (textOffset);
			}
		}

		/// <summary>
		/// Callback cache for withTextOpacity.
		/// </summary>
		static global::System.Delegate? cb_withTextOpacity_Ljava_lang_Float_;
#pragma warning disable 0169
		static global::System.Delegate GetWithTextOpacity_Ljava_lang_Float_Handler ()
		{
			if (cb_withTextOpacity_Ljava_lang_Float_ is null)
				cb_withTextOpacity_Ljava_lang_Float_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithTextOpacity_Ljava_lang_Float_);
			return cb_withTextOpacity_Ljava_lang_Float_;
		}

		static IntPtr n_WithTextOpacity_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_textOpacity)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming Float reference.
			global::Java.Lang.Float? textOpacity = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_textOpacity, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithTextOpacity (textOpacity));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='withTextOpacity' and count(parameter)=1 and parameter[1][@type='java.lang.Float']]"
		[global::Android.Runtime.Register ("withTextOpacity", "(Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;", "GetWithTextOpacity_Ljava_lang_Float_Handler")]
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions? WithTextOpacity (global::Java.Lang.Float? textOpacity)
		{
			// Boxed Float parameter.
			const string __id = "withTextOpacity.(Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A value of new Java.Lang.Float(0.75f) is passed by handle. Null passes zero.
				__args [0] = new JniArgumentValue (textOpacity == null ? IntPtr.Zero : ((global::Java.Lang.Object) textOpacity).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps textOpacity alive during the call.
				global::System.GC.KeepAlive (textOpacity);
			}
		}

		/// <summary>
		/// Callback cache for withTextRadialOffset.
		/// </summary>
		static global::System.Delegate? cb_withTextRadialOffset_Ljava_lang_Float_;
#pragma warning disable 0169
		static global::System.Delegate GetWithTextRadialOffset_Ljava_lang_Float_Handler ()
		{
			if (cb_withTextRadialOffset_Ljava_lang_Float_ is null)
				cb_withTextRadialOffset_Ljava_lang_Float_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithTextRadialOffset_Ljava_lang_Float_);
			return cb_withTextRadialOffset_Ljava_lang_Float_;
		}

		static IntPtr n_WithTextRadialOffset_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_textRadialOffset)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// A null Java Float arrives as null.
			global::Java.Lang.Float? textRadialOffset = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_textRadialOffset, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithTextRadialOffset (textRadialOffset));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='withTextRadialOffset' and count(parameter)=1 and parameter[1][@type='java.lang.Float']]"
		[global::Android.Runtime.Register ("withTextRadialOffset", "(Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;", "GetWithTextRadialOffset_Ljava_lang_Float_Handler")]
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions? WithTextRadialOffset (global::Java.Lang.Float? textRadialOffset)
		{
			// Boxed Float parameter.
			const string __id = "withTextRadialOffset.(Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the wrapper's handle or zero.
				__args [0] = new JniArgumentValue (textRadialOffset == null ? IntPtr.Zero : ((global::Java.Lang.Object) textRadialOffset).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the argument alive until Java returns.
				global::System.GC.KeepAlive (textRadialOffset);
			}
		}

		/// <summary>
		/// Callback cache for withTextRotate.
		/// </summary>
		static global::System.Delegate? cb_withTextRotate_Ljava_lang_Float_;
#pragma warning disable 0169
		static global::System.Delegate GetWithTextRotate_Ljava_lang_Float_Handler ()
		{
			if (cb_withTextRotate_Ljava_lang_Float_ is null)
				cb_withTextRotate_Ljava_lang_Float_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithTextRotate_Ljava_lang_Float_);
			return cb_withTextRotate_Ljava_lang_Float_;
		}

		static IntPtr n_WithTextRotate_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_textRotate)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Float without taking ownership.
			global::Java.Lang.Float? textRotate = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_textRotate, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithTextRotate (textRotate));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='withTextRotate' and count(parameter)=1 and parameter[1][@type='java.lang.Float']]"
		[global::Android.Runtime.Register ("withTextRotate", "(Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;", "GetWithTextRotate_Ljava_lang_Float_Handler")]
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions? WithTextRotate (global::Java.Lang.Float? textRotate)
		{
			// Boxed Float parameter.
			const string __id = "withTextRotate.(Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// new Java.Lang.Float(45f) is passed by its handle.
				__args [0] = new JniArgumentValue (textRotate == null ? IntPtr.Zero : ((global::Java.Lang.Object) textRotate).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps textRotate alive across the call.
				global::System.GC.KeepAlive (textRotate);
			}
		}

		/// <summary>
		/// Callback cache for withTextSize.
		/// </summary>
		static global::System.Delegate? cb_withTextSize_Ljava_lang_Float_;
#pragma warning disable 0169
		static global::System.Delegate GetWithTextSize_Ljava_lang_Float_Handler ()
		{
			if (cb_withTextSize_Ljava_lang_Float_ is null)
				cb_withTextSize_Ljava_lang_Float_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithTextSize_Ljava_lang_Float_);
			return cb_withTextSize_Ljava_lang_Float_;
		}

		static IntPtr n_WithTextSize_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_textSize)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// A null Java size becomes a null argument.
			global::Java.Lang.Float? textSize = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_textSize, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithTextSize (textSize));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='withTextSize' and count(parameter)=1 and parameter[1][@type='java.lang.Float']]"
		[global::Android.Runtime.Register ("withTextSize", "(Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;", "GetWithTextSize_Ljava_lang_Float_Handler")]
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions? WithTextSize (global::Java.Lang.Float? textSize)
		{
			// Boxed Float parameter.
			const string __id = "withTextSize.(Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// new Java.Lang.Float(16f) is passed by handle. Null passes zero.
				__args [0] = new JniArgumentValue (textSize == null ? IntPtr.Zero : ((global::Java.Lang.Object) textSize).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps textSize alive until the JNI call finishes.
				global::System.GC.KeepAlive (textSize);
			}
		}

		/// <summary>
		/// Callback cache for withTextTransform, the last setter.
		/// </summary>
		static global::System.Delegate? cb_withTextTransform_Ljava_lang_String_;
#pragma warning disable 0169
		static global::System.Delegate GetWithTextTransform_Ljava_lang_String_Handler ()
		{
			if (cb_withTextTransform_Ljava_lang_String_ is null)
				cb_withTextTransform_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithTextTransform_Ljava_lang_String_);
			return cb_withTextTransform_Ljava_lang_String_;
		}

		static IntPtr n_WithTextTransform_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_textTransform)
		{
			global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java text before the virtual call.
			string? textTransform = global::Android.Runtime.JNIEnv.GetString (native_textTransform, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithTextTransform (textTransform));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolOptions']/method[@name='withTextTransform' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("withTextTransform", "(Ljava/lang/String;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;", "GetWithTextTransform_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions? WithTextTransform (string? textTransform)
		{
			// String parameter, SymbolOptions result.
			const string __id = "withTextTransform.(Ljava/lang/String;)Lcom/mapbox/mapboxsdk/plugins/annotation/SymbolOptions;";
			// Creates the temporary Java string for the argument slot. Null gives zero.
			IntPtr native_textTransform = global::Android.Runtime.JNIEnv.NewString (textTransform);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_textTransform);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolOptions> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the temporary string whether or not the call throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_textTransform);
			}
		}
	}
}
