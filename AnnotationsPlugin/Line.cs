/*
 * Exposes a Java line annotation to .NET as a Line class whose properties read and write its point
 * list and style values by calling the matching Java getters and setters through JNI. Calls run in
 * two directions: each property accessor looks up a Java method by name and JNI signature in the
 * shared _members table and invokes it on this object, while each static n_ callback lets Java
 * reach a managed override of that property. The Get...Handler methods build those callbacks on
 * first request and cache them in static delegate fields shared by all instances. Values are
 * converted per type: point lists through JavaList, strings through JNIEnv string helpers,
 * nullable numbers as wrapped java.lang.Float objects, and the integer color as a plain int.
 */
using Android.Runtime;
using Com.Mapbox.Mapboxsdk.Geometry;
using Java.Interop;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;

namespace Com.Mapbox.Mapboxsdk.Plugins.Annotation
{
    /// <summary>
    /// Ties this managed type to the existing Java class of that name; DoNotGenerateAcw means no
    /// new Java wrapper class is emitted for Line itself, so Java instances of the real class are
    /// wrapped directly.
    /// </summary>
    [Register("com/mapbox/mapboxsdk/plugins/annotation/Line", DoNotGenerateAcw = true)]
    public class Line : Annotation
    {
        /// <summary>
        /// Single per-type table of the Java class and its methods; every property below resolves
        /// its Java method through it with a "name.signature" key, so the class name string here
        /// must match the Register attribute above.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/mapbox/mapboxsdk/plugins/annotation/Line", typeof(Line));

        /// <summary>
        /// Cached callback delegates, one per Java method that a managed subclass may override;
        /// each stays null until its handler method is first asked for it, then is reused for every
        /// later request.
        /// </summary>
        private static Delegate cb_getLatLngs;
        private static Delegate cb_setLatLngs_Ljava_util_List_;
        private static Delegate cb_getLineBlur;
        private static Delegate cb_setLineBlur_Ljava_lang_Float_;
        private static Delegate cb_getLineColor;
        private static Delegate cb_setLineColor_Ljava_lang_String_;
        private static Delegate cb_getLineColorAsInt;
        private static Delegate cb_getLineGapWidth;
        private static Delegate cb_setLineGapWidth_Ljava_lang_Float_;
        private static Delegate cb_getLineJoin;
        private static Delegate cb_setLineJoin_Ljava_lang_String_;
        private static Delegate cb_getLineOffset;
        private static Delegate cb_setLineOffset_Ljava_lang_Float_;
        private static Delegate cb_getLineOpacity;
        private static Delegate cb_setLineOpacity_Ljava_lang_Float_;
        private static Delegate cb_getLinePattern;
        private static Delegate cb_setLinePattern_Ljava_lang_String_;
        private static Delegate cb_getLineWidth;
        private static Delegate cb_setLineWidth_Ljava_lang_Float_;
        /// <summary>
        /// Separate from cb_setLineColor_Ljava_lang_String_ because Java has two setLineColor
        /// overloads, told apart only by the (I)V versus (Ljava/lang/String;)V signature.
        /// </summary>
        private static Delegate cb_setLineColor_I;

        /// <summary>
        /// Raw JNI handle of the Java class, taken from the same _members table the instance calls
        /// use.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Reports the Java class this wrapper was declared against, so the runtime can tell
        /// whether an instance belongs to Line itself or to a managed subclass.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Managed counterpart of ThresholdClass; for an instance of a managed subclass the virtual
        /// invocations below call this Java class's method non-virtually, so an override that calls
        /// base reaches the Java code instead of looping back into itself.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap an already existing Java object; transfer states whether
        /// this wrapper takes over the passed reference or leaves it with the caller.
        /// </summary>
        protected Line(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // LatLngs

        private static Delegate GetGetLatLngsHandler()
        {
            // Creates the marshalling delegate on first call only; the same instance must then be
            // returned each time so Java keeps a live native entry point.
            if (cb_getLatLngs == null)
                cb_getLatLngs = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetLatLngs));
            return cb_getLatLngs;
        }

        /// <summary>
        /// Entry point Java calls when getLatLngs is overridden in a managed subclass; it finds the
        /// managed wrapper for the Java object and returns its LatLngs as a Java list.
        /// </summary>
        private static IntPtr n_GetLatLngs(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the this-reference belongs to the Java caller for the duration
            // of the callback and must not be released here.
            var line = Java.Lang.Object.GetObject<Line>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the managed list into a new Java list and hands back a local reference,
            // which Java receives as the method's return value.
            return JavaList<LatLng>.ToLocalJniHandle(line.LatLngs);
        }

        private static Delegate GetSetLatLngs_Ljava_util_List_Handler()
        {
            if (cb_setLatLngs_Ljava_util_List_ == null)
                cb_setLatLngs_Ljava_util_List_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetLatLngs_Ljava_util_List_));
            return cb_setLatLngs_Ljava_util_List_;
        }

        private static void n_SetLatLngs_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_latLngs)
        {
            var line = Java.Lang.Object.GetObject<Line>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The incoming list reference is still owned by Java, so it is wrapped without taking
            // ownership before being passed to the managed setter.
            var latLngs = JavaList<LatLng>.FromJniHandle(native_latLngs, JniHandleOwnership.DoNotTransfer);
            line.LatLngs = latLngs;
        }

        /// <summary>
        /// Getter and setter both go through the Java methods, so every read returns the list as
        /// the Java object holds it right then, never a cached managed copy.
        /// </summary>
        public virtual unsafe IList<LatLng> LatLngs
        {
            [Register("getLatLngs", "()Ljava/util/List;", "GetGetLatLngsHandler")]
            get
            {
                // The key joins the Java method name and its JNI signature; a mismatch in either
                // part would fail the method lookup at call time.
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getLatLngs.()Ljava/util/List;", this, null);
                // TransferLocalRef lets the returned wrapper own the local reference from the
                // call, so it is released with the wrapper and not left open in this JNI frame.
                return JavaList<LatLng>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setLatLngs", "(Ljava/util/List;)V", "GetSetLatLngs_Ljava_util_List_Handler")]
            set
            {
                // Builds a Java list from the managed points and returns a local reference that
                // this method owns until the finally block.
                IntPtr listHandle = JavaList<LatLng>.ToLocalJniHandle(value);
                try
                {
                    // One argument slot on the stack, matching the single List parameter in the
                    // setLatLngs signature.
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(listHandle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setLatLngs.(Ljava/util/List;)V", this, args);
                }
                finally
                {
                    // Runs even if the Java call throws, so the local reference is freed on every
                    // path; KeepAlive holds the managed list until the call has returned.
                    JNIEnv.DeleteLocalRef(listHandle);
                    GC.KeepAlive(value);
                }
            }
        }

        // LineBlur

        private static Delegate GetGetLineBlurHandler()
        {
            if (cb_getLineBlur == null)
                cb_getLineBlur = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetLineBlur));
            return cb_getLineBlur;
        }

        /// <summary>
        /// Java-facing callback for an overridden getLineBlur; the managed Float result is turned
        /// into a local reference for Java to receive.
        /// </summary>
        private static IntPtr n_GetLineBlur(IntPtr jnienv, IntPtr native__this)
        {
            var line = Java.Lang.Object.GetObject<Line>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(line.LineBlur);
        }

        private static Delegate GetSetLineBlur_Ljava_lang_Float_Handler()
        {
            if (cb_setLineBlur_Ljava_lang_Float_ == null)
                cb_setLineBlur_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetLineBlur_Ljava_lang_Float_));
            return cb_setLineBlur_Ljava_lang_Float_;
        }

        private static void n_SetLineBlur_Ljava_lang_Float_(IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            var line = Java.Lang.Object.GetObject<Line>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the incoming java.lang.Float without taking ownership, since Java still owns
            // that reference during the callback.
            var blur = Java.Lang.Object.GetObject<Java.Lang.Float>(native_value, JniHandleOwnership.DoNotTransfer);
            line.LineBlur = blur;
        }

        /// <summary>
        /// Typed as the boxed java.lang.Float, not float, so a value can be absent: Java may return
        /// null and callers may pass null.
        /// </summary>
        public virtual unsafe Java.Lang.Float LineBlur
        {
            [Register("getLineBlur", "()Ljava/lang/Float;", "GetGetLineBlurHandler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getLineBlur.()Ljava/lang/Float;", this, null);
                return Java.Lang.Object.GetObject<Java.Lang.Float>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setLineBlur", "(Ljava/lang/Float;)V", "GetSetLineBlur_Ljava_lang_Float_Handler")]
            set
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    // A null value becomes a zero handle, which Java receives as a null Float; any
                    // other value passes its existing handle.
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setLineBlur.(Ljava/lang/Float;)V", this, args);
                }
                finally
                {
                    // No local reference is created here, so there is nothing to delete; KeepAlive
                    // stops the Float wrapper from being collected while Java still uses its
                    // handle.
                    GC.KeepAlive(value);
                }
            }
        }

        // LineColor

        private static Delegate GetGetLineColorHandler()
        {
            if (cb_getLineColor == null)
                cb_getLineColor = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetLineColor));
            return cb_getLineColor;
        }

        /// <summary>
        /// Callback for an overridden getLineColor; the managed string is copied into a new Java
        /// string whose local reference goes back to Java.
        /// </summary>
        private static IntPtr n_GetLineColor(IntPtr jnienv, IntPtr native__this)
        {
            var line = Java.Lang.Object.GetObject<Line>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(line.LineColor);
        }

        private static Delegate GetSetLineColor_Ljava_lang_String_Handler()
        {
            if (cb_setLineColor_Ljava_lang_String_ == null)
                cb_setLineColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetLineColor_Ljava_lang_String_));
            return cb_setLineColor_Ljava_lang_String_;
        }

        private static void n_SetLineColor_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_color)
        {
            var line = Java.Lang.Object.GetObject<Line>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reads the Java string into a managed string without releasing the caller's
            // reference.
            string color = JNIEnv.GetString(native_color, JniHandleOwnership.DoNotTransfer);
            line.LineColor = color;
        }

        public virtual unsafe string LineColor
        {
            [Register("getLineColor", "()Ljava/lang/String;", "GetGetLineColorHandler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getLineColor.()Ljava/lang/String;", this, null);
                // GetString with TransferLocalRef both copies the Java string and frees the
                // returned local reference.
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setLineColor", "(Ljava/lang/String;)V", "GetSetLineColor_Ljava_lang_String_Handler")]
            set
            {
                // Creates a new Java string from the managed value; the setter owns that local
                // reference and frees it in the finally block.
                IntPtr colorHandle = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(colorHandle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setLineColor.(Ljava/lang/String;)V", this, args);
                }
                finally
                {
                    // Only the Java string needs releasing here; the managed string was copied, so
                    // no KeepAlive is used, unlike the list and Float setters.
                    JNIEnv.DeleteLocalRef(colorHandle);
                }
            }
        }

        // LineColorAsInt

        private static Delegate GetGetLineColorAsIntHandler()
        {
            if (cb_getLineColorAsInt == null)
                cb_getLineColorAsInt = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetLineColorAsInt));
            return cb_getLineColorAsInt;
        }

        /// <summary>
        /// Returns the int directly because a primitive crosses JNI by value, with no handle to
        /// create or free.
        /// </summary>
        private static int n_GetLineColorAsInt(IntPtr jnienv, IntPtr native__this)
        {
            var line = Java.Lang.Object.GetObject<Line>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return line.LineColorAsInt;
        }

        /// <summary>
        /// Read-only: the matching write is the separate SetLineColor(int) method further down, not
        /// a setter on this property.
        /// </summary>
        public virtual unsafe int LineColorAsInt
        {
            [Register("getLineColorAsInt", "()I", "GetGetLineColorAsIntHandler")]
            get
            {
                // Uses the Int32 invoke variant, so the result is a plain int and no reference
                // cleanup is needed.
                return _members.InstanceMethods.InvokeVirtualInt32Method("getLineColorAsInt.()I", this, null);
            }
        }

        // LineGapWidth

        private static Delegate GetGetLineGapWidthHandler()
        {
            if (cb_getLineGapWidth == null)
                cb_getLineGapWidth = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetLineGapWidth));
            return cb_getLineGapWidth;
        }

        /// <summary>
        /// Same flow as the LineBlur callback: managed override result handed back to Java as a
        /// Float local reference.
        /// </summary>
        private static IntPtr n_GetLineGapWidth(IntPtr jnienv, IntPtr native__this)
        {
            var line = Java.Lang.Object.GetObject<Line>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(line.LineGapWidth);
        }

        private static Delegate GetSetLineGapWidth_Ljava_lang_Float_Handler()
        {
            if (cb_setLineGapWidth_Ljava_lang_Float_ == null)
                cb_setLineGapWidth_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetLineGapWidth_Ljava_lang_Float_));
            return cb_setLineGapWidth_Ljava_lang_Float_;
        }

        private static void n_SetLineGapWidth_Ljava_lang_Float_(IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            var line = Java.Lang.Object.GetObject<Line>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Incoming Float stays owned by Java; a zero handle here is expected to give a null
            // wrapper.
            var gapWidth = Java.Lang.Object.GetObject<Java.Lang.Float>(native_value, JniHandleOwnership.DoNotTransfer);
            line.LineGapWidth = gapWidth;
        }

        public virtual unsafe Java.Lang.Float LineGapWidth
        {
            [Register("getLineGapWidth", "()Ljava/lang/Float;", "GetGetLineGapWidthHandler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getLineGapWidth.()Ljava/lang/Float;", this, null);
                return Java.Lang.Object.GetObject<Java.Lang.Float>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setLineGapWidth", "(Ljava/lang/Float;)V", "GetSetLineGapWidth_Ljava_lang_Float_Handler")]
            set
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    // Null maps to a Java null Float, the same as the other Float setters.
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setLineGapWidth.(Ljava/lang/Float;)V", this, args);
                }
                finally
                {
                    GC.KeepAlive(value);
                }
            }
        }

        // LineJoin

        private static Delegate GetGetLineJoinHandler()
        {
            if (cb_getLineJoin == null)
                cb_getLineJoin = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetLineJoin));
            return cb_getLineJoin;
        }

        /// <summary>
        /// Callback for an overridden getLineJoin; returns a new Java string built from the managed
        /// value.
        /// </summary>
        private static IntPtr n_GetLineJoin(IntPtr jnienv, IntPtr native__this)
        {
            var line = Java.Lang.Object.GetObject<Line>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(line.LineJoin);
        }

        private static Delegate GetSetLineJoin_Ljava_lang_String_Handler()
        {
            if (cb_setLineJoin_Ljava_lang_String_ == null)
                cb_setLineJoin_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetLineJoin_Ljava_lang_String_));
            return cb_setLineJoin_Ljava_lang_String_;
        }

        private static void n_SetLineJoin_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            var line = Java.Lang.Object.GetObject<Line>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the Java string into a managed string, leaving the caller's reference alone.
            string join = JNIEnv.GetString(native_value, JniHandleOwnership.DoNotTransfer);
            line.LineJoin = join;
        }

        public virtual unsafe string LineJoin
        {
            [Register("getLineJoin", "()Ljava/lang/String;", "GetGetLineJoinHandler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getLineJoin.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setLineJoin", "(Ljava/lang/String;)V", "GetSetLineJoin_Ljava_lang_String_Handler")]
            set
            {
                // Local Java string for the call, freed in finally whether or not setLineJoin
                // throws.
                IntPtr joinHandle = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(joinHandle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setLineJoin.(Ljava/lang/String;)V", this, args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(joinHandle);
                }
            }
        }

        // LineOffset

        private static Delegate GetGetLineOffsetHandler()
        {
            if (cb_getLineOffset == null)
                cb_getLineOffset = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetLineOffset));
            return cb_getLineOffset;
        }

        private static IntPtr n_GetLineOffset(IntPtr jnienv, IntPtr native__this)
        {
            var line = Java.Lang.Object.GetObject<Line>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns a new local reference to the managed override's offset for Java to receive.
            return JNIEnv.ToLocalJniHandle(line.LineOffset);
        }

        private static Delegate GetSetLineOffset_Ljava_lang_Float_Handler()
        {
            if (cb_setLineOffset_Ljava_lang_Float_ == null)
                cb_setLineOffset_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetLineOffset_Ljava_lang_Float_));
            return cb_setLineOffset_Ljava_lang_Float_;
        }

        private static void n_SetLineOffset_Ljava_lang_Float_(IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            var line = Java.Lang.Object.GetObject<Line>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var offset = Java.Lang.Object.GetObject<Java.Lang.Float>(native_value, JniHandleOwnership.DoNotTransfer);
            line.LineOffset = offset;
        }

        public virtual unsafe Java.Lang.Float LineOffset
        {
            [Register("getLineOffset", "()Ljava/lang/Float;", "GetGetLineOffsetHandler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getLineOffset.()Ljava/lang/Float;", this, null);
                return Java.Lang.Object.GetObject<Java.Lang.Float>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setLineOffset", "(Ljava/lang/Float;)V", "GetSetLineOffset_Ljava_lang_Float_Handler")]
            set
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    // A null offset is sent as a Java null Float.
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setLineOffset.(Ljava/lang/Float;)V", this, args);
                }
                finally
                {
                    GC.KeepAlive(value);
                }
            }
        }

        // LineOpacity

        private static Delegate GetGetLineOpacityHandler()
        {
            if (cb_getLineOpacity == null)
                cb_getLineOpacity = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetLineOpacity));
            return cb_getLineOpacity;
        }

        private static IntPtr n_GetLineOpacity(IntPtr jnienv, IntPtr native__this)
        {
            var line = Java.Lang.Object.GetObject<Line>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Same return path as the other Float callbacks, here for an overridden
            // getLineOpacity.
            return JNIEnv.ToLocalJniHandle(line.LineOpacity);
        }

        private static Delegate GetSetLineOpacity_Ljava_lang_Float_Handler()
        {
            if (cb_setLineOpacity_Ljava_lang_Float_ == null)
                cb_setLineOpacity_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetLineOpacity_Ljava_lang_Float_));
            return cb_setLineOpacity_Ljava_lang_Float_;
        }

        private static void n_SetLineOpacity_Ljava_lang_Float_(IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            var line = Java.Lang.Object.GetObject<Line>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var opacity = Java.Lang.Object.GetObject<Java.Lang.Float>(native_value, JniHandleOwnership.DoNotTransfer);
            line.LineOpacity = opacity;
        }

        public virtual unsafe Java.Lang.Float LineOpacity
        {
            [Register("getLineOpacity", "()Ljava/lang/Float;", "GetGetLineOpacityHandler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getLineOpacity.()Ljava/lang/Float;", this, null);
                return Java.Lang.Object.GetObject<Java.Lang.Float>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setLineOpacity", "(Ljava/lang/Float;)V", "GetSetLineOpacity_Ljava_lang_Float_Handler")]
            set
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    // A null opacity is sent as a Java null Float; non-null values pass their
                    // existing handle.
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setLineOpacity.(Ljava/lang/Float;)V", this, args);
                }
                finally
                {
                    GC.KeepAlive(value);
                }
            }
        }

        // LinePattern

        private static Delegate GetGetLinePatternHandler()
        {
            if (cb_getLinePattern == null)
                cb_getLinePattern = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetLinePattern));
            return cb_getLinePattern;
        }

        private static IntPtr n_GetLinePattern(IntPtr jnienv, IntPtr native__this)
        {
            var line = Java.Lang.Object.GetObject<Line>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Callback for an overridden getLinePattern; the result goes back to Java as a new
            // string reference.
            return JNIEnv.NewString(line.LinePattern);
        }

        private static Delegate GetSetLinePattern_Ljava_lang_String_Handler()
        {
            if (cb_setLinePattern_Ljava_lang_String_ == null)
                cb_setLinePattern_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetLinePattern_Ljava_lang_String_));
            return cb_setLinePattern_Ljava_lang_String_;
        }

        private static void n_SetLinePattern_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            var line = Java.Lang.Object.GetObject<Line>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string pattern = JNIEnv.GetString(native_value, JniHandleOwnership.DoNotTransfer);
            line.LinePattern = pattern;
        }

        public virtual unsafe string LinePattern
        {
            [Register("getLinePattern", "()Ljava/lang/String;", "GetGetLinePatternHandler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getLinePattern.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setLinePattern", "(Ljava/lang/String;)V", "GetSetLinePattern_Ljava_lang_String_Handler")]
            set
            {
                // Local Java string for setLinePattern; its reference is released in the finally
                // block below.
                IntPtr patternHandle = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(patternHandle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setLinePattern.(Ljava/lang/String;)V", this, args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(patternHandle);
                }
            }
        }

        // LineWidth

        private static Delegate GetGetLineWidthHandler()
        {
            if (cb_getLineWidth == null)
                cb_getLineWidth = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetLineWidth));
            return cb_getLineWidth;
        }

        private static IntPtr n_GetLineWidth(IntPtr jnienv, IntPtr native__this)
        {
            var line = Java.Lang.Object.GetObject<Line>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Hands the width from a managed override back to Java as a Float local reference.
            return JNIEnv.ToLocalJniHandle(line.LineWidth);
        }

        private static Delegate GetSetLineWidth_Ljava_lang_Float_Handler()
        {
            if (cb_setLineWidth_Ljava_lang_Float_ == null)
                cb_setLineWidth_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetLineWidth_Ljava_lang_Float_));
            return cb_setLineWidth_Ljava_lang_Float_;
        }

        private static void n_SetLineWidth_Ljava_lang_Float_(IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            var line = Java.Lang.Object.GetObject<Line>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var width = Java.Lang.Object.GetObject<Java.Lang.Float>(native_value, JniHandleOwnership.DoNotTransfer);
            line.LineWidth = width;
        }

        public virtual unsafe Java.Lang.Float LineWidth
        {
            [Register("getLineWidth", "()Ljava/lang/Float;", "GetGetLineWidthHandler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getLineWidth.()Ljava/lang/Float;", this, null);
                return Java.Lang.Object.GetObject<Java.Lang.Float>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setLineWidth", "(Ljava/lang/Float;)V", "GetSetLineWidth_Ljava_lang_Float_Handler")]
            set
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    // A null width is sent as a Java null Float; KeepAlive below keeps the
                    // wrapper's handle valid through the call.
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setLineWidth.(Ljava/lang/Float;)V", this, args);
                }
                finally
                {
                    GC.KeepAlive(value);
                }
            }
        }

        // SetLineColor(int)

        private static Delegate GetSetLineColor_IHandler()
        {
            // Builds the callback for the int overload of setLineColor, cached apart from the
            // string overload's delegate.
            if (cb_setLineColor_I == null)
                cb_setLineColor_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetLineColor_I));
            return cb_setLineColor_I;
        }

        /// <summary>
        /// Called by Java when the int overload of setLineColor is overridden; the color arrives as
        /// a plain int and is passed straight to the managed method.
        /// </summary>
        private static void n_SetLineColor_I(IntPtr jnienv, IntPtr native__this, int color)
        {
            var line = Java.Lang.Object.GetObject<Line>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            line.SetLineColor(color);
        }

        /// <summary>
        /// Exposed as a method, not a property setter, because LineColor is already the
        /// string-typed property and LineColorAsInt has no setter.
        /// </summary>
        [Register("setLineColor", "(I)V", "GetSetLineColor_IHandler")]
        public virtual unsafe void SetLineColor(int color)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // The int is stored by value in the argument slot, so there is no reference to free
            // and no wrapper to keep alive.
            args[0] = new JniArgumentValue(color);
            // The signature key selects the (I)V overload; the string overload behind the
            // LineColor setter uses a different key.
            _members.InstanceMethods.InvokeVirtualVoidMethod("setLineColor.(I)V", this, args);
        }
    }
}
