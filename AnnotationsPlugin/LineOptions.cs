/*
 * Exposes a Java LineOptions object to C#. Each getter property and each With method forwards
 * across JNI to the matching Java method, looked up by a "name.signature" id through the shared
 * static _members table. Results come back as local JNI references, which are wrapped or converted
 * with TransferLocalRef. Object arguments are passed by their existing handle and kept alive until
 * the call returns; string and list arguments are turned into local references that are deleted
 * afterwards. In the other direction, each lazily built cb_ delegate lets Java call an n_ static.
 * That static wraps the Java receiver and arguments without taking ownership, runs the virtual
 * managed member so a C# override takes effect, and returns a fresh local reference. An instance
 * must be bound to a Java object, by the public constructor or the handle constructor, before any
 * member is used, because every call dispatches on this object's handle.
 */
using System;
using Android.Runtime;
using GoogleGson;
using Java.Interop;
using Java.Lang;
using System.Collections.Generic;
using Com.Mapbox.Geojson;
using Com.Mapbox.Mapboxsdk.Geometry;

namespace Com.Mapbox.Mapboxsdk.Plugins.Annotation {
    // Metadata.xml XPath class reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineOptions']"
    [global::Android.Runtime.Register ("com/mapbox/mapboxsdk/plugins/annotation/LineOptions", DoNotGenerateAcw=true)]
    public class LineOptions : global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Options {
        /// <summary>
        /// One member table for the class, keyed by the Java class name and the managed type. Every
        /// getter and With method passes its __id to _members.InstanceMethods, which resolves the
        /// JNI method ID. Each id string must therefore match a method of the Java class exactly,
        /// or the lookup fails when that member is first called.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/mapbox/mapboxsdk/plugins/annotation/LineOptions", typeof (LineOptions));

        /// <summary>
        /// Raw JNI handle of the Java class object, read from _members. It is the same value
        /// ThresholdClass returns, so both always agree.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Hands the Java.Lang.Object base this class's member table, so lookups made through
        /// JniPeerMembers resolve against the LineOptions Java class. The two attributes only hide
        /// the property from the debugger and from code completion.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
        /// which managed type this wrapper stands for. Both are read from _members, so they stay
        /// consistent with the Register name on the class.
        /// </summary>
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
        /// Wraps a Java object that already exists instead of creating one. transfer says whether
        /// the new wrapper takes over javaReference (TransferLocalRef) or leaves it with the caller
        /// (DoNotTransfer). The runtime uses this constructor when GetObject must build a managed
        /// peer for a returned reference, as the getters and With methods below do.
        /// </summary>
        protected LineOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineOptions']/method[@name='getData' and count(parameter)=0]"
        static Delegate cb_getData;
#pragma warning disable 0169
        /// <summary>
        /// Named by the Register attribute on Data. On the first request it builds the JNI-callable
        /// delegate for n_GetData and stores it in cb_getData; later requests return that same
        /// delegate. The cast to _JniMarshal_PP_L fixes the native shape: environment and receiver
        /// pointers in, one object reference out.
        /// </summary>
        static Delegate GetGetDataHandler ()
        {
            if (cb_getData == null) {
                cb_getData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetData);
			}
            return cb_getData;
        }

        /// <summary>
        /// Runs when Java calls getData on an object whose managed type overrides Data. The
        /// receiver is wrapped with DoNotTransfer because that reference stays with the Java
        /// caller. The virtual Data property then runs, and its result is turned into a new local
        /// reference that Java owns from then on.
        /// </summary>
        static IntPtr n_GetData (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.Data);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the object's attached data as a Gson JsonElement by calling the Java getter on
        /// every access; nothing is cached on the managed side.
        /// </summary>
        public virtual unsafe global::GoogleGson.JsonElement Data {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineOptions']/method[@name='getData' and count(parameter)=0]"
            [Register ("getData", "()Lcom/google/gson/JsonElement;", "GetGetDataHandler")]
            get {
                // The id joins the Java method name to its JNI signature: no parameters, returning
                // com.google.gson.JsonElement. Renaming or retyping on the Java side breaks this
                // string.
                const string __id = "getData.()Lcom/google/gson/JsonElement;";
                try {
                    // Virtual dispatch, so a Java override of getData is honoured. The null
                    // argument pointer matches the empty parameter list in the signature.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // TransferLocalRef makes the wrapper own the returned local reference, so the
                    // slot is released rather than left to accumulate across repeated reads.
                    return global::Java.Lang.Object.GetObject<global::GoogleGson.JsonElement> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineOptions']/method[@name='getDraggable' and count(parameter)=0]"
        static Delegate cb_getDraggable;
#pragma warning disable 0169
        /// <summary>
        /// Same lazy caching as GetGetDataHandler, but _JniMarshal_PP_Z returns a JNI boolean
        /// instead of an object reference.
        /// </summary>
        static Delegate GetGetDraggableHandler ()
        {
            if (cb_getDraggable == null) {
                cb_getDraggable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetDraggable);
			}
            return cb_getDraggable;
        }

        /// <summary>
        /// Returns the managed Draggable value straight back as a primitive boolean, so no local
        /// reference is created and nothing needs releasing.
        /// </summary>
        static bool n_GetDraggable (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Draggable;
        }

#pragma warning restore 0169

        public virtual unsafe bool Draggable {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineOptions']/method[@name='getDraggable' and count(parameter)=0]"
            [Register ("getDraggable", "()Z", "GetGetDraggableHandler")]
            get {
                // "()Z" is the JNI signature for no parameters and a boolean result.
                const string __id = "getDraggable.()Z";
                try {
                    // InvokeVirtualBooleanMethod yields the value itself, not a reference, so
                    // there is nothing to wrap or hand over before returning it.
                    var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                    return __rm;
                } finally {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineOptions']/method[@name='getGeometry' and count(parameter)=0]"
        static Delegate cb_getGeometry;
#pragma warning disable 0169
        /// <summary>
        /// Lazily creates and caches the delegate through which Java reaches n_GetGeometry when
        /// Geometry is overridden in C#.
        /// </summary>
        static Delegate GetGetGeometryHandler ()
        {
            if (cb_getGeometry == null) {
                cb_getGeometry = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGeometry);
			}
            return cb_getGeometry;
        }

        /// <summary>
        /// Wraps the Java receiver without taking ownership, reads the possibly overridden
        /// Geometry, and returns it as a new local reference for the Java caller.
        /// </summary>
        static IntPtr n_GetGeometry (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.Geometry);
        }
#pragma warning restore 0169

        /// <summary>
        /// The line's geometry as a GeoJSON LineString, fetched from Java on each read.
        /// </summary>
        public virtual unsafe global::Com.Mapbox.Geojson.LineString Geometry {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineOptions']/method[@name='getGeometry' and count(parameter)=0]"
            [Register ("getGeometry", "()Lcom/mapbox/geojson/LineString;", "GetGetGeometryHandler")]
            get {
                // The signature's return type must stay com.mapbox.geojson.LineString; the generic
                // GetObject call below assumes that type.
                const string __id = "getGeometry.()Lcom/mapbox/geojson/LineString;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // The returned local reference is handed to the LineString wrapper, which owns
                    // it from here on.
                    return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Geojson.LineString> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineOptions']/method[@name='getLatLngs' and count(parameter)=0]"
        static Delegate cb_getLatLngs;
#pragma warning disable 0169
        /// <summary>
        /// Caches the delegate for n_GetLatLngs on first request, using the same object-returning
        /// shape as the other reference getters.
        /// </summary>
        static Delegate GetGetLatLngsHandler ()
        {
            if (cb_getLatLngs == null) {
                cb_getLatLngs = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLatLngs);
			}
            return cb_getLatLngs;
        }

        /// <summary>
        /// The incoming receiver is borrowed, not owned, hence DoNotTransfer.
        /// </summary>
        static IntPtr n_GetLatLngs (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // JavaList<LatLng>.ToLocalJniHandle turns whatever IList the managed LatLngs returns
            // into a local reference to a java.util.List, which is what the Java caller expects.
            return global::Android.Runtime.JavaList<global::Com.Mapbox.Mapboxsdk.Geometry.LatLng>.ToLocalJniHandle (__this.LatLngs);
        }
#pragma warning restore 0169

        /// <summary>
        /// The JNI signature only says java.util.List. The LatLng element type is assumed by this
        /// wrapper and is not checked when the call crosses JNI.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IList<global::Com.Mapbox.Mapboxsdk.Geometry.LatLng> LatLngs {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineOptions']/method[@name='getLatLngs' and count(parameter)=0]"
            [Register ("getLatLngs", "()Ljava/util/List;", "GetGetLatLngsHandler")]
            get {
                // Because of erasure the id carries no element type; any Java override returning a
                // List matches it.
                const string __id = "getLatLngs.()Ljava/util/List;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // FromJniHandle presents the returned Java list as IList<LatLng> and takes
                    // ownership of its local reference through TransferLocalRef.
                    return global::Android.Runtime.JavaList<global::Com.Mapbox.Mapboxsdk.Geometry.LatLng>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineOptions']/method[@name='getLineBlur' and count(parameter)=0]"
        static Delegate cb_getLineBlur;
#pragma warning disable 0169
        /// <summary>
        /// Lazily builds the delegate for n_GetLineBlur. The blur value travels as an object
        /// reference, hence the _L return shape.
        /// </summary>
        static Delegate GetGetLineBlurHandler ()
        {
            if (cb_getLineBlur == null) {
                cb_getLineBlur = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLineBlur);
			}
            return cb_getLineBlur;
        }

        /// <summary>
        /// Java receives the managed LineBlur as a fresh local reference to a java.lang.Float.
        /// </summary>
        static IntPtr n_GetLineBlur (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.LineBlur);
        }
#pragma warning restore 0169

        /// <summary>
        /// Typed as Java.Lang.Float rather than float because Java returns a boxed Float, which can
        /// be null. Check for null before reading the number with FloatValue().
        /// </summary>
        public virtual unsafe global::Java.Lang.Float LineBlur {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineOptions']/method[@name='getLineBlur' and count(parameter)=0]"
            [Register ("getLineBlur", "()Ljava/lang/Float;", "GetGetLineBlurHandler")]
            get {
                // "Ljava/lang/Float;" in the signature is the boxed type. A primitive float would
                // be "F" and would need InvokeVirtualSingleMethod instead.
                const string __id = "getLineBlur.()Ljava/lang/Float;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // The boxed result is wrapped with TransferLocalRef, so the wrapper owns and
                    // later releases the local reference.
                    return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineOptions']/method[@name='getLineColor' and count(parameter)=0]"
        static Delegate cb_getLineColor;
#pragma warning disable 0169
        /// <summary>
        /// Lazily caches the delegate for n_GetLineColor; a string result is still an object
        /// reference at the JNI level.
        /// </summary>
        static Delegate GetGetLineColorHandler ()
        {
            if (cb_getLineColor == null) {
                cb_getLineColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLineColor);
			}
            return cb_getLineColor;
        }

        /// <summary>
        /// Bridges the managed LineColor back to Java when a C# type overrides it.
        /// </summary>
        static IntPtr n_GetLineColor (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // JNIEnv.NewString copies the managed string into a new Java string local reference
            // for the caller.
            return JNIEnv.NewString (__this.LineColor);
        }
#pragma warning restore 0169

        /// <summary>
        /// Colour setting of the line as a plain .NET string, copied from the Java String on every
        /// read.
        /// </summary>
        public virtual unsafe string LineColor {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineOptions']/method[@name='getLineColor' and count(parameter)=0]"
            [Register ("getLineColor", "()Ljava/lang/String;", "GetGetLineColorHandler")]
            get {
                const string __id = "getLineColor.()Ljava/lang/String;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // GetString copies the Java characters into a .NET string. With
                    // TransferLocalRef it also deletes the local reference, so only the managed
                    // copy remains.
                    return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineOptions']/method[@name='getLineGapWidth' and count(parameter)=0]"
        static Delegate cb_getLineGapWidth;
#pragma warning disable 0169
        /// <summary>
        /// Lazily caches the delegate for n_GetLineGapWidth.
        /// </summary>
        static Delegate GetGetLineGapWidthHandler ()
        {
            if (cb_getLineGapWidth == null) {
                cb_getLineGapWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLineGapWidth);
			}
            return cb_getLineGapWidth;
        }

        /// <summary>
        /// Returns the managed LineGapWidth as a local reference for Java.
        /// </summary>
        static IntPtr n_GetLineGapWidth (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.LineGapWidth);
        }
#pragma warning restore 0169

        /// <summary>
        /// Another boxed Float setting and another getter that may return null, so the same null
        /// check applies as for LineBlur.
        /// </summary>
        public virtual unsafe global::Java.Lang.Float LineGapWidth {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineOptions']/method[@name='getLineGapWidth' and count(parameter)=0]"
            [Register ("getLineGapWidth", "()Ljava/lang/Float;", "GetGetLineGapWidthHandler")]
            get {
                const string __id = "getLineGapWidth.()Ljava/lang/Float;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // The local reference is handed to the Float wrapper, so repeated reads do not
                    // grow the local reference table.
                    return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineOptions']/method[@name='getLineJoin' and count(parameter)=0]"
        static Delegate cb_getLineJoin;
#pragma warning disable 0169
        /// <summary>
        /// Lazily caches the delegate for n_GetLineJoin, using the object-returning shape.
        /// </summary>
        static Delegate GetGetLineJoinHandler ()
        {
            if (cb_getLineJoin == null) {
                cb_getLineJoin = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLineJoin);
			}
            return cb_getLineJoin;
        }

        /// <summary>
        /// Converts the managed LineJoin back into a Java String.
        /// </summary>
        static IntPtr n_GetLineJoin (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewString allocates a new Java string each time Java calls this override.
            return JNIEnv.NewString (__this.LineJoin);
        }
#pragma warning restore 0169

        /// <summary>
        /// Line-join setting read as a .NET string copy of the Java String.
        /// </summary>
        public virtual unsafe string LineJoin {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineOptions']/method[@name='getLineJoin' and count(parameter)=0]"
            [Register ("getLineJoin", "()Ljava/lang/String;", "GetGetLineJoinHandler")]
            get {
                const string __id = "getLineJoin.()Ljava/lang/String;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // The Java string's local reference is consumed by GetString and not kept
                    // after the copy is made.
                    return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineOptions']/method[@name='getLineOffset' and count(parameter)=0]"
        static Delegate cb_getLineOffset;
#pragma warning disable 0169
        /// <summary>
        /// Lazily caches the delegate for n_GetLineOffset.
        /// </summary>
        static Delegate GetGetLineOffsetHandler ()
        {
            if (cb_getLineOffset == null) {
                cb_getLineOffset = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLineOffset);
			}
            return cb_getLineOffset;
        }

        /// <summary>
        /// Wraps the borrowed receiver and returns the managed LineOffset as a new local reference.
        /// </summary>
        static IntPtr n_GetLineOffset (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.LineOffset);
        }
#pragma warning restore 0169

        /// <summary>
        /// Offset setting as a nullable boxed Float from Java.
        /// </summary>
        public virtual unsafe global::Java.Lang.Float LineOffset {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineOptions']/method[@name='getLineOffset' and count(parameter)=0]"
            [Register ("getLineOffset", "()Ljava/lang/Float;", "GetGetLineOffsetHandler")]
            get {
                const string __id = "getLineOffset.()Ljava/lang/Float;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // Wrapping with TransferLocalRef gives the new Float peer ownership of the
                    // reference Java returned.
                    return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineOptions']/method[@name='getLineOpacity' and count(parameter)=0]"
        static Delegate cb_getLineOpacity;
#pragma warning disable 0169
        /// <summary>
        /// Lazily caches the delegate for n_GetLineOpacity.
        /// </summary>
        static Delegate GetGetLineOpacityHandler ()
        {
            if (cb_getLineOpacity == null) {
                cb_getLineOpacity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLineOpacity);
			}
            return cb_getLineOpacity;
        }

        /// <summary>
        /// Forwards a Java getLineOpacity call to the managed property so a C# override is used.
        /// </summary>
        static IntPtr n_GetLineOpacity (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.LineOpacity);
        }
#pragma warning restore 0169

        /// <summary>
        /// Opacity setting as a boxed Float. Any limits on its value are not enforced on this side.
        /// </summary>
        public virtual unsafe global::Java.Lang.Float LineOpacity {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineOptions']/method[@name='getLineOpacity' and count(parameter)=0]"
            [Register ("getLineOpacity", "()Ljava/lang/Float;", "GetGetLineOpacityHandler")]
            get {
                const string __id = "getLineOpacity.()Ljava/lang/Float;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // The result is wrapped and owned here, like the other Float getters.
                    return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineOptions']/method[@name='getLinePattern' and count(parameter)=0]"
        static Delegate cb_getLinePattern;
#pragma warning disable 0169
        /// <summary>
        /// Lazily caches the delegate for n_GetLinePattern.
        /// </summary>
        static Delegate GetGetLinePatternHandler ()
        {
            if (cb_getLinePattern == null) {
                cb_getLinePattern = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLinePattern);
			}
            return cb_getLinePattern;
        }

        /// <summary>
        /// Sends the managed LinePattern string to Java as a newly created Java String.
        /// </summary>
        static IntPtr n_GetLinePattern (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.LinePattern);
        }
#pragma warning restore 0169

        /// <summary>
        /// Pattern setting returned as a .NET string copy of the Java value.
        /// </summary>
        public virtual unsafe string LinePattern {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineOptions']/method[@name='getLinePattern' and count(parameter)=0]"
            [Register ("getLinePattern", "()Ljava/lang/String;", "GetGetLinePatternHandler")]
            get {
                const string __id = "getLinePattern.()Ljava/lang/String;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // GetString copies the value and releases the local reference in one step.
                    return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineOptions']/method[@name='getLineWidth' and count(parameter)=0]"
        static Delegate cb_getLineWidth;
#pragma warning disable 0169
        /// <summary>
        /// Lazily caches the delegate for n_GetLineWidth, the last of the getter callbacks.
        /// </summary>
        static Delegate GetGetLineWidthHandler ()
        {
            if (cb_getLineWidth == null) {
                cb_getLineWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLineWidth);
			}
            return cb_getLineWidth;
        }

        /// <summary>
        /// Wraps the borrowed receiver, reads the possibly overridden LineWidth and returns it as a
        /// fresh local reference.
        /// </summary>
        static IntPtr n_GetLineWidth (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.LineWidth);
        }
#pragma warning restore 0169

        /// <summary>
        /// Width setting as a boxed Float that may be null.
        /// </summary>
        public virtual unsafe global::Java.Lang.Float LineWidth {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineOptions']/method[@name='getLineWidth' and count(parameter)=0]"
            [Register ("getLineWidth", "()Ljava/lang/Float;", "GetGetLineWidthHandler")]
            get {
                const string __id = "getLineWidth.()Ljava/lang/Float;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // The local reference from Java becomes owned by the returned Float wrapper.
                    return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineOptions']/constructor[@name='LineOptions' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe LineOptions () : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base call leaves the wrapper unbound. If Handle is already set when this body
            // runs, for example because the Java object was created first and this constructor is
            // building its managed peer, returning here stops a second Java instance from being
            // created and the handle from being replaced.
            if (Handle != global::System.IntPtr.Zero)
                return;

            // "()V" is the JNI signature of the Java no-argument constructor.
            const string __id = "()V";
            try {
                // StartCreateInstance uses GetType() rather than typeof(LineOptions). A C#
                // subclass therefore gets an instance of its own Java counterpart class, through
                // which Java can reach its overrides.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
                // The handle is bound before FinishCreateInstance. If the Java constructor calls
                // back into overridden members, the callback can then find this managed peer.
                // TransferLocalRef lets the wrapper take over the local reference.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Completes the two-step creation for the same id and type. Both steps must use
                // the same constructor signature.
                _members.InstanceMethods.FinishCreateInstance (__id, this, null);
            } finally {
            }
        }

        /// <summary>
        /// Delegate cache for the withData callback. Each With method has one such field, filled on
        /// first use by its handler getter and reused afterwards.
        /// </summary>
        static Delegate cb_withData_Lcom_google_gson_JsonElement_;
#pragma warning disable 0169
        /// <summary>
        /// _JniMarshal_PPL_L is the shape of every object-argument With callback: environment,
        /// receiver and one object reference in, one object reference out.
        /// </summary>
        static Delegate GetWithData_Lcom_google_gson_JsonElement_Handler ()
        {
            if (cb_withData_Lcom_google_gson_JsonElement_ == null) {
                cb_withData_Lcom_google_gson_JsonElement_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithData_Lcom_google_gson_JsonElement_);
			}
            return cb_withData_Lcom_google_gson_JsonElement_;
        }

        /// <summary>
        /// Both the receiver and the JsonElement argument are wrapped with DoNotTransfer, since the
        /// Java caller keeps ownership of them. Only the returned LineOptions becomes a new local
        /// reference.
        /// </summary>
        static IntPtr n_WithData_Lcom_google_gson_JsonElement_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jsonElement)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::GoogleGson.JsonElement jsonElement = global::Java.Lang.Object.GetObject<global::GoogleGson.JsonElement> (native_jsonElement, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.WithData (jsonElement));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineOptions']/method[@name='withData' and count(parameter)=1 and parameter[1][@type='com.google.gson.JsonElement']]"
        [Register ("withData", "(Lcom/google/gson/JsonElement;)Lcom/mapbox/mapboxsdk/plugins/annotation/LineOptions;", "GetWithData_Lcom_google_gson_JsonElement_Handler")]
        public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions WithData (global::GoogleGson.JsonElement jsonElement)
        {
            // The JNI signature names both the JsonElement parameter and the LineOptions result;
            // the result type is what allows calls to be chained.
            const string __id = "withData.(Lcom/google/gson/JsonElement;)Lcom/mapbox/mapboxsdk/plugins/annotation/LineOptions;";
            try {
                var __args = stackalloc JniArgumentValue [1];
                // A null jsonElement is sent as a zero handle, which Java receives as null.
                // Otherwise the wrapper's existing handle is passed without creating a new
                // reference.
                __args [0] = new JniArgumentValue ((jsonElement == null) ? IntPtr.Zero : ((global::Java.Lang.Object) jsonElement).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // The result is whatever LineOptions the Java method returns, wrapped as a managed
                // peer, so calls can be chained as options.WithData(d).WithLineWidth(w).
                return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps jsonElement reachable until the Java call has returned. Without this the
                // collector could finalize the wrapper and release the handle stored in __args
                // while Java is still using it.
                GC.KeepAlive (jsonElement);
            }
        }

        /// <summary>
        /// Delegate cache for the withDraggable callback, whose argument is a primitive boolean.
        /// </summary>
        static Delegate cb_withDraggable_Z;
#pragma warning disable 0169
        /// <summary>
        /// _JniMarshal_PPZ_L takes the boolean by value, so no argument conversion is needed in
        /// n_WithDraggable_Z.
        /// </summary>
        static Delegate GetWithDraggable_ZHandler ()
        {
            if (cb_withDraggable_Z == null) {
                cb_withDraggable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_WithDraggable_Z);
			}
            return cb_withDraggable_Z;
        }

        /// <summary>
        /// The boolean arrives already converted; only the receiver needs wrapping, borrowed with
        /// DoNotTransfer.
        /// </summary>
        static IntPtr n_WithDraggable_Z (IntPtr jnienv, IntPtr native__this, bool draggable)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.WithDraggable (draggable));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineOptions']/method[@name='withDraggable' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("withDraggable", "(Z)Lcom/mapbox/mapboxsdk/plugins/annotation/LineOptions;", "GetWithDraggable_ZHandler")]
        public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions WithDraggable (bool draggable)
        {
            // "(Z)" in the signature is a single boolean parameter.
            const string __id = "withDraggable.(Z)Lcom/mapbox/mapboxsdk/plugins/annotation/LineOptions;";
            var __args = stackalloc JniArgumentValue [1];
            // A bool goes across by value as a JNI boolean, so afterwards there is no handle to
            // keep alive and no reference to delete.
            __args [0] = new JniArgumentValue (draggable);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            // Wraps and takes ownership of the returned LineOptions reference.
            return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Delegate cache for the withGeometry callback.
        /// </summary>
        static Delegate cb_withGeometry_Lcom_mapbox_geojson_LineString_;
#pragma warning disable 0169
        /// <summary>
        /// Lazily created on first request, like every other handler in this class.
        /// </summary>
        static Delegate GetWithGeometry_Lcom_mapbox_geojson_LineString_Handler ()
        {
            if (cb_withGeometry_Lcom_mapbox_geojson_LineString_ == null) {
                cb_withGeometry_Lcom_mapbox_geojson_LineString_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithGeometry_Lcom_mapbox_geojson_LineString_);
			}
            return cb_withGeometry_Lcom_mapbox_geojson_LineString_;
        }

        /// <summary>
        /// The incoming LineString is borrowed from the Java caller, so it is wrapped with
        /// DoNotTransfer and no reference is freed here.
        /// </summary>
        static IntPtr n_WithGeometry_Lcom_mapbox_geojson_LineString_ (IntPtr jnienv, IntPtr native__this, IntPtr native_geometry)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Mapbox.Geojson.LineString geometry = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Geojson.LineString> (native_geometry, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.WithGeometry (geometry));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineOptions']/method[@name='withGeometry' and count(parameter)=1 and parameter[1][@type='com.mapbox.geojson.LineString']]"
        [Register ("withGeometry", "(Lcom/mapbox/geojson/LineString;)Lcom/mapbox/mapboxsdk/plugins/annotation/LineOptions;", "GetWithGeometry_Lcom_mapbox_geojson_LineString_Handler")]
        public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions WithGeometry (global::Com.Mapbox.Geojson.LineString geometry)
        {
            // The parameter type com.mapbox.geojson.LineString in the id must match the Java
            // method, or the lookup fails.
            const string __id = "withGeometry.(Lcom/mapbox/geojson/LineString;)Lcom/mapbox/mapboxsdk/plugins/annotation/LineOptions;";
            try {
                var __args = stackalloc JniArgumentValue [1];
                // A null geometry goes to Java as null; otherwise the LineString wrapper's
                // existing handle is passed directly.
                __args [0] = new JniArgumentValue ((geometry == null) ? IntPtr.Zero : ((global::Java.Lang.Object) geometry).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // The returned options object is wrapped and owns its local reference.
                return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps geometry alive until the call completes, so its handle stays valid for the
                // whole Java call.
                GC.KeepAlive (geometry);
            }
        }

        /// <summary>
        /// Delegate cache for the withLatLngs callback.
        /// </summary>
        static Delegate cb_withLatLngs_Ljava_util_List_;
#pragma warning disable 0169
        /// <summary>
        /// Uses the object-in, object-out shape; the list crosses as a java.util.List reference.
        /// </summary>
        static Delegate GetWithLatLngs_Ljava_util_List_Handler ()
        {
            if (cb_withLatLngs_Ljava_util_List_ == null) {
                cb_withLatLngs_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithLatLngs_Ljava_util_List_);
			}
            return cb_withLatLngs_Ljava_util_List_;
        }

        /// <summary>
        /// Java passes a java.util.List of LatLng, which is exposed to managed code as an IList.
        /// </summary>
        static IntPtr n_WithLatLngs_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_latLngs)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // FromJniHandle with DoNotTransfer wraps the caller's java.util.List as IList<LatLng>
            // without taking over its reference.
            global::System.Collections.Generic.IList<global::Com.Mapbox.Mapboxsdk.Geometry.LatLng> latLngs = global::Android.Runtime.JavaList<global::Com.Mapbox.Mapboxsdk.Geometry.LatLng>.FromJniHandle (native_latLngs, JniHandleOwnership.DoNotTransfer);
            // The possibly overridden WithLatLngs runs with that list, and its result is returned
            // to Java as a new local reference.
            return JNIEnv.ToLocalJniHandle (__this.WithLatLngs (latLngs));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineOptions']/method[@name='withLatLngs' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.mapbox.mapboxsdk.geometry.LatLng&gt;']]"
        [Register ("withLatLngs", "(Ljava/util/List;)Lcom/mapbox/mapboxsdk/plugins/annotation/LineOptions;", "GetWithLatLngs_Ljava_util_List_Handler")]
        public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions WithLatLngs (global::System.Collections.Generic.IList<global::Com.Mapbox.Mapboxsdk.Geometry.LatLng> latLngs)
        {
            // The id fixes the parameter as a raw java.util.List; element types are not part of
            // the JNI signature.
            const string __id = "withLatLngs.(Ljava/util/List;)Lcom/mapbox/mapboxsdk/plugins/annotation/LineOptions;";
            // The IList is turned into a local reference to a java.util.List, which this method
            // owns. It is created before the try so the finally block only runs once that
            // reference exists.
            IntPtr native_latLngs = global::Android.Runtime.JavaList<global::Com.Mapbox.Mapboxsdk.Geometry.LatLng>.ToLocalJniHandle (latLngs);
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_latLngs);
                // The Java method receives the converted list reference, not the managed IList
                // itself.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Deleting the local reference matters when WithLatLngs is called many times from
                // managed code without returning to Java, because JNI local reference tables are
                // bounded.
                JNIEnv.DeleteLocalRef (native_latLngs);
                // Also keeps the managed latLngs reachable until the Java call has finished.
                GC.KeepAlive (latLngs);
            }
        }

        /// <summary>
        /// Delegate cache for the withLineBlur callback.
        /// </summary>
        static Delegate cb_withLineBlur_Ljava_lang_Float_;
#pragma warning disable 0169
        /// <summary>
        /// Lazily creates the delegate that lets Java reach a C# override of WithLineBlur.
        /// </summary>
        static Delegate GetWithLineBlur_Ljava_lang_Float_Handler ()
        {
            if (cb_withLineBlur_Ljava_lang_Float_ == null) {
                cb_withLineBlur_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithLineBlur_Ljava_lang_Float_);
			}
            return cb_withLineBlur_Ljava_lang_Float_;
        }

        /// <summary>
        /// Receives the blur value as a borrowed java.lang.Float reference.
        /// </summary>
        static IntPtr n_WithLineBlur_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_lineBlur)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A zero native_lineBlur, meaning Java passed null, reaches the managed method as a
            // null Float.
            global::Java.Lang.Float lineBlur = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_lineBlur, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.WithLineBlur (lineBlur));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineOptions']/method[@name='withLineBlur' and count(parameter)=1 and parameter[1][@type='java.lang.Float']]"
        [Register ("withLineBlur", "(Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/LineOptions;", "GetWithLineBlur_Ljava_lang_Float_Handler")]
        public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions WithLineBlur (global::Java.Lang.Float lineBlur)
        {
            // The parameter is the boxed java.lang.Float, so the argument may be null.
            const string __id = "withLineBlur.(Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/LineOptions;";
            try {
                var __args = stackalloc JniArgumentValue [1];
                // A null lineBlur is forwarded as Java null; otherwise the Float wrapper's handle
                // is passed without a new reference.
                __args [0] = new JniArgumentValue ((lineBlur == null) ? IntPtr.Zero : ((global::Java.Lang.Object) lineBlur).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // The returned options are wrapped, taking ownership of the local reference.
                return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps lineBlur alive through the call so its handle cannot be released while
                // Java reads it.
                GC.KeepAlive (lineBlur);
            }
        }

        /// <summary>
        /// Delegate cache for the withLineColor callback.
        /// </summary>
        static Delegate cb_withLineColor_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Lazily builds the delegate for n_WithLineColor_Ljava_lang_String_.
        /// </summary>
        static Delegate GetWithLineColor_Ljava_lang_String_Handler ()
        {
            if (cb_withLineColor_Ljava_lang_String_ == null) {
                cb_withLineColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithLineColor_Ljava_lang_String_);
			}
            return cb_withLineColor_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the Java colour string to a .NET string before calling the virtual managed
        /// method.
        /// </summary>
        static IntPtr n_WithLineColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_lineColor)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetString with DoNotTransfer copies the Java string without deleting the caller's
            // reference.
            string lineColor = JNIEnv.GetString (native_lineColor, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.WithLineColor (lineColor));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineOptions']/method[@name='withLineColor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("withLineColor", "(Ljava/lang/String;)Lcom/mapbox/mapboxsdk/plugins/annotation/LineOptions;", "GetWithLineColor_Ljava_lang_String_Handler")]
        public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions WithLineColor (string lineColor)
        {
            // String parameters use "Ljava/lang/String;" in the id and are marshalled by copying,
            // unlike the Float parameters.
            const string __id = "withLineColor.(Ljava/lang/String;)Lcom/mapbox/mapboxsdk/plugins/annotation/LineOptions;";
            // NewString creates a Java copy of lineColor as a local reference owned by this
            // method.
            IntPtr native_lineColor = JNIEnv.NewString (lineColor);
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_lineColor);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // The result is wrapped with TransferLocalRef, so the returned peer owns that
                // reference.
                return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // The Java string is only needed for the call, so its local reference is deleted
                // even if the call throws. No KeepAlive is needed, because Java received its own
                // copy rather than a managed wrapper's handle.
                JNIEnv.DeleteLocalRef (native_lineColor);
            }
        }

        /// <summary>
        /// Delegate cache for the withLineGapWidth callback.
        /// </summary>
        static Delegate cb_withLineGapWidth_Ljava_lang_Float_;
#pragma warning disable 0169
        /// <summary>
        /// Lazily creates and reuses the gap-width callback delegate.
        /// </summary>
        static Delegate GetWithLineGapWidth_Ljava_lang_Float_Handler ()
        {
            if (cb_withLineGapWidth_Ljava_lang_Float_ == null) {
                cb_withLineGapWidth_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithLineGapWidth_Ljava_lang_Float_);
			}
            return cb_withLineGapWidth_Ljava_lang_Float_;
        }

        /// <summary>
        /// Bridges a Java withLineGapWidth call to a C# override.
        /// </summary>
        static IntPtr n_WithLineGapWidth_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_lineGapWidth)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The gap width arrives as a borrowed Float reference, which is null when Java passed
            // null.
            global::Java.Lang.Float lineGapWidth = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_lineGapWidth, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.WithLineGapWidth (lineGapWidth));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineOptions']/method[@name='withLineGapWidth' and count(parameter)=1 and parameter[1][@type='java.lang.Float']]"
        [Register ("withLineGapWidth", "(Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/LineOptions;", "GetWithLineGapWidth_Ljava_lang_Float_Handler")]
        public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions WithLineGapWidth (global::Java.Lang.Float lineGapWidth)
        {
            // Like the other Float setters, this takes the boxed type, so null can be passed.
            const string __id = "withLineGapWidth.(Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/LineOptions;";
            try {
                var __args = stackalloc JniArgumentValue [1];
                // A null lineGapWidth is forwarded as a zero handle.
                __args [0] = new JniArgumentValue ((lineGapWidth == null) ? IntPtr.Zero : ((global::Java.Lang.Object) lineGapWidth).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // Wraps the LineOptions Java returned, taking ownership of its local reference.
                return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps the Float wrapper alive for the length of the Java call.
                GC.KeepAlive (lineGapWidth);
            }
        }

        /// <summary>
        /// Delegate cache for the withLineJoin callback.
        /// </summary>
        static Delegate cb_withLineJoin_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Lazily built once, then returned from cb_withLineJoin_Ljava_lang_String_ on later
        /// requests.
        /// </summary>
        static Delegate GetWithLineJoin_Ljava_lang_String_Handler ()
        {
            if (cb_withLineJoin_Ljava_lang_String_ == null) {
                cb_withLineJoin_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithLineJoin_Ljava_lang_String_);
			}
            return cb_withLineJoin_Ljava_lang_String_;
        }

        /// <summary>
        /// Copies the Java join string into managed memory and calls the virtual WithLineJoin.
        /// </summary>
        static IntPtr n_WithLineJoin_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_lineJoin)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // DoNotTransfer leaves the caller's string reference in place.
            string lineJoin = JNIEnv.GetString (native_lineJoin, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.WithLineJoin (lineJoin));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineOptions']/method[@name='withLineJoin' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("withLineJoin", "(Ljava/lang/String;)Lcom/mapbox/mapboxsdk/plugins/annotation/LineOptions;", "GetWithLineJoin_Ljava_lang_String_Handler")]
        public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions WithLineJoin (string lineJoin)
        {
            // The signature takes one String and returns LineOptions, the same shape as
            // withLineColor.
            const string __id = "withLineJoin.(Ljava/lang/String;)Lcom/mapbox/mapboxsdk/plugins/annotation/LineOptions;";
            // A Java copy of lineJoin, owned here and freed in the finally block.
            IntPtr native_lineJoin = JNIEnv.NewString (lineJoin);
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_lineJoin);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // Wraps the result, which also owns its local reference.
                return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Frees the Java string copy whether the call returned or threw.
                JNIEnv.DeleteLocalRef (native_lineJoin);
            }
        }

        /// <summary>
        /// Delegate cache for the withLineOffset callback.
        /// </summary>
        static Delegate cb_withLineOffset_Ljava_lang_Float_;
#pragma warning disable 0169
        /// <summary>
        /// Lazily creates the offset callback delegate.
        /// </summary>
        static Delegate GetWithLineOffset_Ljava_lang_Float_Handler ()
        {
            if (cb_withLineOffset_Ljava_lang_Float_ == null) {
                cb_withLineOffset_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithLineOffset_Ljava_lang_Float_);
			}
            return cb_withLineOffset_Ljava_lang_Float_;
        }

        /// <summary>
        /// Wraps receiver and offset as borrowed references, then forwards to the managed method.
        /// </summary>
        static IntPtr n_WithLineOffset_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_lineOffset)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A zero native_lineOffset becomes a null Float for the managed override.
            global::Java.Lang.Float lineOffset = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_lineOffset, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.WithLineOffset (lineOffset));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineOptions']/method[@name='withLineOffset' and count(parameter)=1 and parameter[1][@type='java.lang.Float']]"
        [Register ("withLineOffset", "(Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/LineOptions;", "GetWithLineOffset_Ljava_lang_Float_Handler")]
        public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions WithLineOffset (global::Java.Lang.Float lineOffset)
        {
            // Boxed Float parameter, so the argument may be null.
            const string __id = "withLineOffset.(Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/LineOptions;";
            try {
                var __args = stackalloc JniArgumentValue [1];
                // Null goes across as Java null; otherwise the existing handle is reused.
                __args [0] = new JniArgumentValue ((lineOffset == null) ? IntPtr.Zero : ((global::Java.Lang.Object) lineOffset).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // Returns the wrapped LineOptions, which owns the reference Java gave back.
                return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps lineOffset alive until Java has finished with its handle.
                GC.KeepAlive (lineOffset);
            }
        }

        /// <summary>
        /// Delegate cache for the withLineOpacity callback.
        /// </summary>
        static Delegate cb_withLineOpacity_Ljava_lang_Float_;
#pragma warning disable 0169
        /// <summary>
        /// Lazily creates the opacity callback delegate.
        /// </summary>
        static Delegate GetWithLineOpacity_Ljava_lang_Float_Handler ()
        {
            if (cb_withLineOpacity_Ljava_lang_Float_ == null) {
                cb_withLineOpacity_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithLineOpacity_Ljava_lang_Float_);
			}
            return cb_withLineOpacity_Ljava_lang_Float_;
        }

        /// <summary>
        /// Forwards a Java withLineOpacity call to the managed virtual method.
        /// </summary>
        static IntPtr n_WithLineOpacity_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_lineOpacity)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The opacity Float is borrowed from the Java caller, not owned.
            global::Java.Lang.Float lineOpacity = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_lineOpacity, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.WithLineOpacity (lineOpacity));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineOptions']/method[@name='withLineOpacity' and count(parameter)=1 and parameter[1][@type='java.lang.Float']]"
        [Register ("withLineOpacity", "(Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/LineOptions;", "GetWithLineOpacity_Ljava_lang_Float_Handler")]
        public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions WithLineOpacity (global::Java.Lang.Float lineOpacity)
        {
            // The id names java.lang.Float, so any range for opacity is not checked here.
            const string __id = "withLineOpacity.(Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/LineOptions;";
            try {
                var __args = stackalloc JniArgumentValue [1];
                // A null lineOpacity is sent as Java null.
                __args [0] = new JniArgumentValue ((lineOpacity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) lineOpacity).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // The result is wrapped as a managed peer with ownership of its local reference.
                return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps lineOpacity reachable until the call has returned.
                GC.KeepAlive (lineOpacity);
            }
        }

        /// <summary>
        /// Delegate cache for the withLinePattern callback.
        /// </summary>
        static Delegate cb_withLinePattern_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Lazily creates the pattern callback delegate.
        /// </summary>
        static Delegate GetWithLinePattern_Ljava_lang_String_Handler ()
        {
            if (cb_withLinePattern_Ljava_lang_String_ == null) {
                cb_withLinePattern_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithLinePattern_Ljava_lang_String_);
			}
            return cb_withLinePattern_Ljava_lang_String_;
        }

        /// <summary>
        /// Copies the incoming pattern string and calls the possibly overridden WithLinePattern.
        /// </summary>
        static IntPtr n_WithLinePattern_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_linePattern)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The caller's string reference is left in place through DoNotTransfer.
            string linePattern = JNIEnv.GetString (native_linePattern, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.WithLinePattern (linePattern));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineOptions']/method[@name='withLinePattern' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("withLinePattern", "(Ljava/lang/String;)Lcom/mapbox/mapboxsdk/plugins/annotation/LineOptions;", "GetWithLinePattern_Ljava_lang_String_Handler")]
        public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions WithLinePattern (string linePattern)
        {
            // One String parameter, LineOptions result.
            const string __id = "withLinePattern.(Ljava/lang/String;)Lcom/mapbox/mapboxsdk/plugins/annotation/LineOptions;";
            // Creates a Java string copy of linePattern as a local reference this method must
            // free.
            IntPtr native_linePattern = JNIEnv.NewString (linePattern);
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_linePattern);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // Wraps and owns the returned LineOptions reference.
                return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Releases the Java string copy on every path, so repeated calls do not use up
                // local reference slots.
                JNIEnv.DeleteLocalRef (native_linePattern);
            }
        }

        /// <summary>
        /// Delegate cache for the withLineWidth callback.
        /// </summary>
        static Delegate cb_withLineWidth_Ljava_lang_Float_;
#pragma warning disable 0169
        /// <summary>
        /// Lazily creates the width callback delegate, the last handler in this class.
        /// </summary>
        static Delegate GetWithLineWidth_Ljava_lang_Float_Handler ()
        {
            if (cb_withLineWidth_Ljava_lang_Float_ == null) {
                cb_withLineWidth_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithLineWidth_Ljava_lang_Float_);
			}
            return cb_withLineWidth_Ljava_lang_Float_;
        }

        /// <summary>
        /// Wraps the borrowed receiver and width Float and returns the managed result as a new
        /// local reference.
        /// </summary>
        static IntPtr n_WithLineWidth_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_lineWidth)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A zero native_lineWidth reaches the override as a null Float.
            global::Java.Lang.Float lineWidth = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_lineWidth, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.WithLineWidth (lineWidth));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='LineOptions']/method[@name='withLineWidth' and count(parameter)=1 and parameter[1][@type='java.lang.Float']]"
        [Register ("withLineWidth", "(Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/LineOptions;", "GetWithLineWidth_Ljava_lang_Float_Handler")]
        public virtual unsafe global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions WithLineWidth (global::Java.Lang.Float lineWidth)
        {
            // Boxed Float parameter, the same pattern as the other numeric With methods.
            const string __id = "withLineWidth.(Ljava/lang/Float;)Lcom/mapbox/mapboxsdk/plugins/annotation/LineOptions;";
            try {
                var __args = stackalloc JniArgumentValue [1];
                // A null lineWidth is forwarded as Java null; otherwise the Float wrapper's handle
                // is passed as is.
                __args [0] = new JniArgumentValue ((lineWidth == null) ? IntPtr.Zero : ((global::Java.Lang.Object) lineWidth).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // The returned options are wrapped with TransferLocalRef so the peer owns the
                // reference.
                return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.LineOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps lineWidth alive for the whole Java call so its handle stays valid.
                GC.KeepAlive (lineWidth);
            }
        }

    }
}
