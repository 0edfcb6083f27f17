/*
 * Wraps a Java symbol annotation manager so managed code can read and write its layout and
 * placement settings and create symbols from feature data, with every call forwarded over JNI.
 * Each getter and setter looks up a Java method by a "name.signature" key in the shared _members
 * table and invokes it. Values are converted between managed wrappers, strings, arrays and JNI
 * references on the way in and out. Each Java method also has a lazily built static delegate and
 * an n_ callback, which the runtime binds when a managed subclass overrides the member, so Java
 * calls reach the override. Constructors create the Java object first and bind this wrapper to it
 * before the Java constructor finishes.
 */
using Android.Runtime;
using System.Collections.Generic;
using System;
using Java.Interop;

namespace Com.Mapbox.Mapboxsdk.Plugins.Annotation {
    /// <summary>
    /// Ties this managed type to the named Java class. DoNotGenerateAcw=true means no Java callable
    /// wrapper is emitted for this class itself, so only managed subclasses get a Java class of
    /// their own.
    /// </summary>
    [global::Android.Runtime.Register ("com/mapbox/mapboxsdk/plugins/annotation/SymbolManager", DoNotGenerateAcw=true)]
    public class SymbolManager : global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.AnnotationManager {
        /// <summary>
        /// One table for the whole type, shared by every member below. It resolves the Java class
        /// and caches method IDs keyed by the "name.signature" strings in the __id constants, so
        /// each Java method is looked up only on first use.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/mapbox/mapboxsdk/plugins/annotation/SymbolManager", typeof (SymbolManager));

        /// <summary>
        /// Raw JNI class handle, read from _members on every access rather than stored separately,
        /// so it always matches the class reference the member table holds.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Hands the runtime this type's member table instead of AnnotationManager's, so calls made
        /// through the base class resolve against this Java class and not its parent.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            // Returns the same static table used by every accessor in the class.
            get { return _members; }
        }

        /// <summary>
        /// Class handle the runtime compares against when an instance belongs to a managed
        /// subclass, to choose between virtual and non-virtual invocation.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            // Same handle as class_ref. Both must point at this Java class or dispatch decisions
            // for subclasses go wrong.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Managed counterpart of ThresholdClass. It has to name SymbolManager so the runtime can
        /// tell a plain instance from a subclass instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            // ManagedPeerType is the type _members was built with, typeof(SymbolManager).
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when a Java object already exists and needs a managed wrapper. transfer says
        /// whether the wrapper takes over the incoming reference (TransferLocalRef) or only borrows
        /// it (DoNotTransfer). No Java constructor runs on this path.
        /// </summary>
        protected SymbolManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Cached delegate for the getFilter callback. It stays null until GetGetFilterHandler
        /// first runs, then is reused.
        /// </summary>
        static Delegate cb_getFilter;
#pragma warning disable 1591
        /// <summary>
        /// Expression filter held by the Java object, with no managed caching. Every get asks Java
        /// again and every set calls Java at once. Assigning null sends a null reference to Java.
        /// </summary>
        public virtual unsafe global::Com.Mapbox.Mapboxsdk.Style.Expressions.Expression Filter {
            // Names the Java getter and its JNI descriptor (no arguments, returns an Expression).
            // It also names the connector the runtime calls to get the n_GetFilter delegate when a
            // subclass overrides this getter.
            [global::Android.Runtime.Register ("getFilter", "()Lcom/mapbox/mapboxsdk/style/expressions/Expression;", "GetGetFilterHandler")]
            get {
                // Lookup key into the _members cache. It must match the Java method name and
                // descriptor exactly, or the lookup fails at run time.
                const string __id = "getFilter.()Lcom/mapbox/mapboxsdk/style/expressions/Expression;";
                // No arguments, so the buffer is null. The result is a JNI local reference, and
                // the shared table decides virtual or non-virtual dispatch from the instance's
                // type.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // TransferLocalRef gives the returned local reference to GetObject, which then
                // owns and releases it. __rm must not be used again after this line.
                return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Style.Expressions.Expression> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            // Setter registration: one Expression parameter, void return, and its own connector
            // for the n_SetFilter callback.
            [global::Android.Runtime.Register ("setFilter", "(Lcom/mapbox/mapboxsdk/style/expressions/Expression;)V", "GetSetFilter_Lcom_mapbox_mapboxsdk_style_expressions_Expression_Handler")]
            set {
                // Descriptor with one reference parameter and a V (void) result, so the call below
                // uses the void invoke.
                const string __id = "setFilter.(Lcom/mapbox/mapboxsdk/style/expressions/Expression;)V";
                try {
                    // One-slot argument buffer on the stack, matching the single parameter. It
                    // disappears when the setter returns, so nothing may keep a pointer to it.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null value becomes IntPtr.Zero, which Java receives as null. Otherwise the
                    // wrapper's existing handle is passed as it is, without creating a new
                    // reference.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // KeepAlive keeps value reachable until the JNI call has returned. Without it
                    // the collector could finalize the wrapper and release its Java reference
                    // while Java is still using the handle read from it.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

#pragma warning restore 1591

        /// <summary>
        /// Connector named in the getter's Register attribute. The runtime calls it while
        /// registering native methods for a subclass's Java class.
        /// </summary>
        static Delegate GetGetFilterHandler ()
        {
            // First call wraps n_GetFilter through JNINativeWrapper.CreateDelegate. Keeping it in
            // a static field prevents the delegate from being collected while native code holds a
            // pointer to it.
            if (cb_getFilter == null)
                cb_getFilter = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFilter);
            // Later calls return the same delegate instance, so each callback has exactly one
            // delegate.
            return cb_getFilter;
        }

        /// <summary>
        /// Entry point used when Java calls getFilter on an object whose managed class overrides
        /// Filter. jnienv is the calling thread's environment and native__this is the Java object.
        /// </summary>
        static IntPtr n_GetFilter (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because native__this belongs to the JNI call frame. The lookup finds
            // the existing managed peer without taking ownership of the reference.
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reads the property virtually so the override runs. The result is turned into a new
            // local reference that Java receives as the method's return value.
            return JNIEnv.ToLocalJniHandle (__this.Filter);
        }

        /// <summary>
        /// Delegate cache for the setFilter callback, filled on demand by the connector below.
        /// </summary>
        static Delegate cb_setFilter_Lcom_mapbox_mapboxsdk_style_expressions_Expression_;

        /// <summary>
        /// Connector named in the setter's Register attribute. It is kept separate from the
        /// getter's so either accessor can be overridden alone.
        /// </summary>
        static Delegate GetSetFilter_Lcom_mapbox_mapboxsdk_style_expressions_Expression_Handler ()
        {
            if (cb_setFilter_Lcom_mapbox_mapboxsdk_style_expressions_Expression_ == null)
                cb_setFilter_Lcom_mapbox_mapboxsdk_style_expressions_Expression_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFilter_Lcom_mapbox_mapboxsdk_style_expressions_Expression_);
            return cb_setFilter_Lcom_mapbox_mapboxsdk_style_expressions_Expression_;
        }

        /// <summary>
        /// Callback for Java calling setFilter on a subclass instance. native_expression is
        /// borrowed from the Java caller.
        /// </summary>
        static void n_SetFilter_Lcom_mapbox_mapboxsdk_style_expressions_Expression_ (IntPtr jnienv, IntPtr native__this, IntPtr native_expression)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the incoming Expression without owning its reference, because the JNI frame
            // releases it when the call returns.
            global::Com.Mapbox.Mapboxsdk.Style.Expressions.Expression expression = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Style.Expressions.Expression> (native_expression, JniHandleOwnership.DoNotTransfer);
            // Assigning through the virtual property runs the managed override. If that override
            // calls base, the base setter calls back into Java.
            __this.Filter = expression;
        }

        /// <summary>
        /// Static slot for the getIconAllowOverlap callback delegate. It is null until a subclass
        /// registration asks for it.
        /// </summary>
        static Delegate cb_getIconAllowOverlap;
#pragma warning disable 1591
        /// <summary>
        /// Boxed Java Boolean rather than bool, so a null from Java comes back as null instead of
        /// being forced to false. Callers must check for null before reading the value.
        /// </summary>
        public virtual unsafe global::Java.Lang.Boolean IconAllowOverlap {
            [global::Android.Runtime.Register ("getIconAllowOverlap", "()Ljava/lang/Boolean;", "GetGetIconAllowOverlapHandler")]
            get {
                // The descriptor "()Ljava/lang/Boolean;" means no parameters and a
                // java.lang.Boolean result.
                const string __id = "getIconAllowOverlap.()Ljava/lang/Boolean;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // GetObject wraps the returned reference as a Java.Lang.Boolean and takes over the
                // local reference, so no explicit DeleteLocalRef is needed.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setIconAllowOverlap", "(Ljava/lang/Boolean;)V", "GetSetIconAllowOverlap_Ljava_lang_Boolean_Handler")]
            set {
                const string __id = "setIconAllowOverlap.(Ljava/lang/Boolean;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Example: assigning Java.Lang.Boolean.True passes that object's handle.
                    // Assigning null passes IntPtr.Zero, which Java sees as a null Boolean.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the Boolean wrapper alive through the call, the same rule as every
                    // reference-typed setter here.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

#pragma warning restore 1591

        static Delegate GetGetIconAllowOverlapHandler ()
        {
            // The delegate is built once on first request. Later requests get the cached instance.
            if (cb_getIconAllowOverlap == null)
                cb_getIconAllowOverlap = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIconAllowOverlap);
            return cb_getIconAllowOverlap;
        }

        static IntPtr n_GetIconAllowOverlap (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle turns whatever managed Boolean the property returned into a new
            // local reference for Java to return.
            return JNIEnv.ToLocalJniHandle (__this.IconAllowOverlap);
        }

        static Delegate cb_setIconAllowOverlap_Ljava_lang_Boolean_;

        static Delegate GetSetIconAllowOverlap_Ljava_lang_Boolean_Handler ()
        {
            if (cb_setIconAllowOverlap_Ljava_lang_Boolean_ == null)
                cb_setIconAllowOverlap_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetIconAllowOverlap_Ljava_lang_Boolean_);
            return cb_setIconAllowOverlap_Ljava_lang_Boolean_;
        }

        /// <summary>
        /// Java-to-managed path for setIconAllowOverlap: find the peer, wrap the borrowed Boolean,
        /// then assign through the virtual setter.
        /// </summary>
        static void n_SetIconAllowOverlap_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Boolean value = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_value, JniHandleOwnership.DoNotTransfer);
            __this.IconAllowOverlap = value;
        }

        /// <summary>
        /// Callback delegate cache for getIconIgnorePlacement.
        /// </summary>
        static Delegate cb_getIconIgnorePlacement;
#pragma warning disable 1591
        /// <summary>
        /// Same boxed-Boolean contract as IconAllowOverlap. Each access is a new JNI round trip and
        /// nothing is stored on the managed side.
        /// </summary>
        public virtual unsafe global::Java.Lang.Boolean IconIgnorePlacement {
            [global::Android.Runtime.Register ("getIconIgnorePlacement", "()Ljava/lang/Boolean;", "GetGetIconIgnorePlacementHandler")]
            get {
                const string __id = "getIconIgnorePlacement.()Ljava/lang/Boolean;";
                // Virtual object call with a null argument buffer, because the Java getter takes
                // no parameters.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setIconIgnorePlacement", "(Ljava/lang/Boolean;)V", "GetSetIconIgnorePlacement_Ljava_lang_Boolean_Handler")]
            set {
                const string __id = "setIconIgnorePlacement.(Ljava/lang/Boolean;)V";
                try {
                    // The one-slot buffer matches the single Boolean parameter in the descriptor.
                    // The slot count must always equal the descriptor's parameter count.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Runs after InvokeVirtualVoidMethod returns, whether it returned normally or
                    // threw.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

#pragma warning restore 1591

        static Delegate GetGetIconIgnorePlacementHandler ()
        {
            // Lazily creates the wrapper delegate for n_GetIconIgnorePlacement and stores it for
            // reuse.
            if (cb_getIconIgnorePlacement == null)
                cb_getIconIgnorePlacement = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIconIgnorePlacement);
            return cb_getIconIgnorePlacement;
        }

        static IntPtr n_GetIconIgnorePlacement (IntPtr jnienv, IntPtr native__this)
        {
            // The peer lookup takes jnienv as well as the handle because it runs on the Java
            // thread that made the call.
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Boolean the managed property returns is what Java receives.
            return JNIEnv.ToLocalJniHandle (__this.IconIgnorePlacement);
        }

        static Delegate cb_setIconIgnorePlacement_Ljava_lang_Boolean_;

        static Delegate GetSetIconIgnorePlacement_Ljava_lang_Boolean_Handler ()
        {
            if (cb_setIconIgnorePlacement_Ljava_lang_Boolean_ == null)
                cb_setIconIgnorePlacement_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetIconIgnorePlacement_Ljava_lang_Boolean_);
            return cb_setIconIgnorePlacement_Ljava_lang_Boolean_;
        }

        /// <summary>
        /// Mirrors n_SetIconAllowOverlap. native_value is not deleted here because the JNI frame
        /// owns it.
        /// </summary>
        static void n_SetIconIgnorePlacement_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Boolean value = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_value, JniHandleOwnership.DoNotTransfer);
            // Goes through the virtual setter so a subclass override sees the value first.
            __this.IconIgnorePlacement = value;
        }

        /// <summary>
        /// Delegate cache for the getIconKeepUpright callback.
        /// </summary>
        static Delegate cb_getIconKeepUpright;
#pragma warning disable 1591
        /// <summary>
        /// Read/write boxed Boolean mapped to the Java getIconKeepUpright and setIconKeepUpright
        /// methods.
        /// </summary>
        public virtual unsafe global::Java.Lang.Boolean IconKeepUpright {
            [global::Android.Runtime.Register ("getIconKeepUpright", "()Ljava/lang/Boolean;", "GetGetIconKeepUprightHandler")]
            get {
                const string __id = "getIconKeepUpright.()Ljava/lang/Boolean;";
                // If the Java getter throws, the invoke raises a managed exception and the
                // wrapping line below never runs.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setIconKeepUpright", "(Ljava/lang/Boolean;)V", "GetSetIconKeepUpright_Ljava_lang_Boolean_Handler")]
            set {
                const string __id = "setIconKeepUpright.(Ljava/lang/Boolean;)V";
                // try/finally makes KeepAlive run even if the Java setter throws. The exception
                // still reaches the caller.
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    global::System.GC.KeepAlive (value);
                }
            }
        }

#pragma warning restore 1591

        /// <summary>
        /// Named in the getter's Register attribute. Renaming only one of the two breaks
        /// registration of overrides.
        /// </summary>
        static Delegate GetGetIconKeepUprightHandler ()
        {
            if (cb_getIconKeepUpright == null)
                cb_getIconKeepUpright = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIconKeepUpright);
            return cb_getIconKeepUpright;
        }

        static IntPtr n_GetIconKeepUpright (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the managed result into the local reference that becomes the Java method's
            // return value.
            return JNIEnv.ToLocalJniHandle (__this.IconKeepUpright);
        }

        static Delegate cb_setIconKeepUpright_Ljava_lang_Boolean_;

        static Delegate GetSetIconKeepUpright_Ljava_lang_Boolean_Handler ()
        {
            if (cb_setIconKeepUpright_Ljava_lang_Boolean_ == null)
                cb_setIconKeepUpright_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetIconKeepUpright_Ljava_lang_Boolean_);
            return cb_setIconKeepUpright_Ljava_lang_Boolean_;
        }

        static void n_SetIconKeepUpright_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            // Resolves the managed peer of the Java receiver without taking ownership of its
            // reference.
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Boolean value = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_value, JniHandleOwnership.DoNotTransfer);
            // Stores the value by calling the property setter, which may be overridden.
            __this.IconKeepUpright = value;
        }

        /// <summary>
        /// Delegate cache for the getIconOptional callback.
        /// </summary>
        static Delegate cb_getIconOptional;
#pragma warning disable 1591
        /// <summary>
        /// Another boxed Boolean pass-through. The separate getter and setter callbacks let a
        /// subclass override either accessor alone.
        /// </summary>
        public virtual unsafe global::Java.Lang.Boolean IconOptional {
            [global::Android.Runtime.Register ("getIconOptional", "()Ljava/lang/Boolean;", "GetGetIconOptionalHandler")]
            get {
                const string __id = "getIconOptional.()Ljava/lang/Boolean;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Wraps the returned java.lang.Boolean. The local reference is released by the
                // wrapper, not by this method.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setIconOptional", "(Ljava/lang/Boolean;)V", "GetSetIconOptional_Ljava_lang_Boolean_Handler")]
            set {
                const string __id = "setIconOptional.(Ljava/lang/Boolean;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Only the handle is copied into the slot and no new Java reference is
                    // created. That is why this setter ends with KeepAlive rather than
                    // DeleteLocalRef.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    global::System.GC.KeepAlive (value);
                }
            }
        }

#pragma warning restore 1591

        /// <summary>
        /// Connector for overriding the IconOptional getter, created once and cached.
        /// </summary>
        static Delegate GetGetIconOptionalHandler ()
        {
            if (cb_getIconOptional == null)
                cb_getIconOptional = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIconOptional);
            return cb_getIconOptional;
        }

        static IntPtr n_GetIconOptional (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Hands the managed result back to Java as a new local reference.
            return JNIEnv.ToLocalJniHandle (__this.IconOptional);
        }

        static Delegate cb_setIconOptional_Ljava_lang_Boolean_;

        static Delegate GetSetIconOptional_Ljava_lang_Boolean_Handler ()
        {
            if (cb_setIconOptional_Ljava_lang_Boolean_ == null)
                cb_setIconOptional_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetIconOptional_Ljava_lang_Boolean_);
            return cb_setIconOptional_Ljava_lang_Boolean_;
        }

        static void n_SetIconOptional_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            // Both incoming handles are borrowed, so both lookups use DoNotTransfer.
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Boolean value = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_value, JniHandleOwnership.DoNotTransfer);
            __this.IconOptional = value;
        }

        /// <summary>
        /// Delegate cache for the getIconPadding callback.
        /// </summary>
        static Delegate cb_getIconPadding;
#pragma warning disable 1591
        /// <summary>
        /// Boxed Java Float, so null can be passed and received. Example: assigning new
        /// Java.Lang.Float(2f) sends a handle to a java.lang.Float holding 2.0.
        /// </summary>
        public virtual unsafe global::Java.Lang.Float IconPadding {
            [global::Android.Runtime.Register ("getIconPadding", "()Ljava/lang/Float;", "GetGetIconPaddingHandler")]
            get {
                const string __id = "getIconPadding.()Ljava/lang/Float;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // The result is a Java.Lang.Float wrapper. Call FloatValue() on it for the
                // primitive, after checking for null.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setIconPadding", "(Ljava/lang/Float;)V", "GetSetIconPadding_Ljava_lang_Float_Handler")]
            set {
                const string __id = "setIconPadding.(Ljava/lang/Float;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Null becomes IntPtr.Zero; any other Float passes its existing handle.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the Float wrapper and its Java reference alive until Java has
                    // returned.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

#pragma warning restore 1591

        /// <summary>
        /// Returns the single cached delegate for n_GetIconPadding, creating it on first call.
        /// </summary>
        static Delegate GetGetIconPaddingHandler ()
        {
            if (cb_getIconPadding == null)
                cb_getIconPadding = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIconPadding);
            return cb_getIconPadding;
        }

        static IntPtr n_GetIconPadding (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Whatever Float the managed getter returns, including an override's, is converted for
            // Java here.
            return JNIEnv.ToLocalJniHandle (__this.IconPadding);
        }

        static Delegate cb_setIconPadding_Ljava_lang_Float_;

        static Delegate GetSetIconPadding_Ljava_lang_Float_Handler ()
        {
            if (cb_setIconPadding_Ljava_lang_Float_ == null)
                cb_setIconPadding_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetIconPadding_Ljava_lang_Float_);
            return cb_setIconPadding_Ljava_lang_Float_;
        }

        /// <summary>
        /// Float callback counterpart: wraps the borrowed reference as Java.Lang.Float and forwards
        /// it to the property.
        /// </summary>
        static void n_SetIconPadding_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Float value = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_value, JniHandleOwnership.DoNotTransfer);
            __this.IconPadding = value;
        }

        /// <summary>
        /// Delegate cache for the getIconPitchAlignment callback.
        /// </summary>
        static Delegate cb_getIconPitchAlignment;
#pragma warning disable 1591
        /// <summary>
        /// Strings cross JNI by copying. The getter copies the Java string into a new managed
        /// string and the setter makes a new Java string from the managed one, so later changes on
        /// one side never reach the other.
        /// </summary>
        public virtual unsafe string IconPitchAlignment {
            [global::Android.Runtime.Register ("getIconPitchAlignment", "()Ljava/lang/String;", "GetGetIconPitchAlignmentHandler")]
            get {
                const string __id = "getIconPitchAlignment.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // GetString copies the characters out and, with TransferLocalRef, releases the
                // returned local reference.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setIconPitchAlignment", "(Ljava/lang/String;)V", "GetSetIconPitchAlignment_Ljava_lang_String_Handler")]
            set {
                const string __id = "setIconPitchAlignment.(Ljava/lang/String;)V";
                // NewString creates a Java string local reference before the try block, so the
                // finally below can always delete it. Otherwise local references would pile up for
                // callers that set the property often.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Releases the reference from NewString after the call, whether or not the
                    // call threw.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

#pragma warning restore 1591

        static Delegate GetGetIconPitchAlignmentHandler ()
        {
            if (cb_getIconPitchAlignment == null)
                cb_getIconPitchAlignment = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIconPitchAlignment);
            return cb_getIconPitchAlignment;
        }

        static IntPtr n_GetIconPitchAlignment (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed string is copied into a new Java string. That local reference becomes
            // the callback's return value.
            return JNIEnv.NewString (__this.IconPitchAlignment);
        }

        static Delegate cb_setIconPitchAlignment_Ljava_lang_String_;

        static Delegate GetSetIconPitchAlignment_Ljava_lang_String_Handler ()
        {
            if (cb_setIconPitchAlignment_Ljava_lang_String_ == null)
                cb_setIconPitchAlignment_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetIconPitchAlignment_Ljava_lang_String_);
            return cb_setIconPitchAlignment_Ljava_lang_String_;
        }

        static void n_SetIconPitchAlignment_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The string argument belongs to the Java caller, so it is copied but not deleted.
            string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
            __this.IconPitchAlignment = value;
        }

        /// <summary>
        /// Delegate cache for the getIconRotationAlignment callback.
        /// </summary>
        static Delegate cb_getIconRotationAlignment;
#pragma warning disable 1591
        /// <summary>
        /// String pass-through like IconPitchAlignment. Any value is forwarded to Java with no
        /// managed validation.
        /// </summary>
        public virtual unsafe string IconRotationAlignment {
            [global::Android.Runtime.Register ("getIconRotationAlignment", "()Ljava/lang/String;", "GetGetIconRotationAlignmentHandler")]
            get {
                const string __id = "getIconRotationAlignment.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setIconRotationAlignment", "(Ljava/lang/String;)V", "GetSetIconRotationAlignment_Ljava_lang_String_Handler")]
            set {
                const string __id = "setIconRotationAlignment.(Ljava/lang/String;)V";
                // Example: setting "x" creates one Java string, passes its handle in slot 0, then
                // deletes it in the finally. If the Java side stores the value, it holds its own
                // reference to it.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Always runs, so the string reference created above never outlives the
                    // setter.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

#pragma warning restore 1591

        static Delegate GetGetIconRotationAlignmentHandler ()
        {
            if (cb_getIconRotationAlignment == null)
                cb_getIconRotationAlignment = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIconRotationAlignment);
            return cb_getIconRotationAlignment;
        }

        static IntPtr n_GetIconRotationAlignment (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the override's string into a new Java string for the return value.
            return JNIEnv.NewString (__this.IconRotationAlignment);
        }

        static Delegate cb_setIconRotationAlignment_Ljava_lang_String_;

        static Delegate GetSetIconRotationAlignment_Ljava_lang_String_Handler ()
        {
            if (cb_setIconRotationAlignment_Ljava_lang_String_ == null)
                cb_setIconRotationAlignment_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetIconRotationAlignment_Ljava_lang_String_);
            return cb_setIconRotationAlignment_Ljava_lang_String_;
        }

        static void n_SetIconRotationAlignment_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the borrowed Java string into a managed string before calling the setter.
            string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
            __this.IconRotationAlignment = value;
        }

        /// <summary>
        /// Delegate cache for the getIconTextFit callback.
        /// </summary>
        static Delegate cb_getIconTextFit;
#pragma warning disable 1591
        /// <summary>
        /// String property where both directions copy. Reading twice gives two separate managed
        /// strings with equal contents.
        /// </summary>
        public virtual unsafe string IconTextFit {
            [global::Android.Runtime.Register ("getIconTextFit", "()Ljava/lang/String;", "GetGetIconTextFitHandler")]
            get {
                const string __id = "getIconTextFit.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Copies the returned Java string into managed memory and releases the reference.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setIconTextFit", "(Ljava/lang/String;)V", "GetSetIconTextFit_Ljava_lang_String_Handler")]
            set {
                const string __id = "setIconTextFit.(Ljava/lang/String;)V";
                // The Java string is created outside the try so the finally's DeleteLocalRef
                // always has a value to release.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Releases the temporary string after Java has used it.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

#pragma warning restore 1591

        static Delegate GetGetIconTextFitHandler ()
        {
            if (cb_getIconTextFit == null)
                cb_getIconTextFit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIconTextFit);
            return cb_getIconTextFit;
        }

        static IntPtr n_GetIconTextFit (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A new Java string made from the managed result becomes the Java return value.
            return JNIEnv.NewString (__this.IconTextFit);
        }

        static Delegate cb_setIconTextFit_Ljava_lang_String_;

        static Delegate GetSetIconTextFit_Ljava_lang_String_Handler ()
        {
            if (cb_setIconTextFit_Ljava_lang_String_ == null)
                cb_setIconTextFit_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetIconTextFit_Ljava_lang_String_);
            return cb_setIconTextFit_Ljava_lang_String_;
        }

        static void n_SetIconTextFit_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the Java caller's string argument into a managed string for the setter.
            string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
            __this.IconTextFit = value;
        }

        /// <summary>
        /// Delegate cache for the getIconTranslateAnchor callback.
        /// </summary>
        static Delegate cb_getIconTranslateAnchor;
#pragma warning disable 1591
        /// <summary>
        /// String property mapped to the Java getIconTranslateAnchor and setIconTranslateAnchor. It
        /// is read fresh from Java each time.
        /// </summary>
        public virtual unsafe string IconTranslateAnchor {
            [global::Android.Runtime.Register ("getIconTranslateAnchor", "()Ljava/lang/String;", "GetGetIconTranslateAnchorHandler")]
            get {
                const string __id = "getIconTranslateAnchor.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setIconTranslateAnchor", "(Ljava/lang/String;)V", "GetSetIconTranslateAnchor_Ljava_lang_String_Handler")]
            set {
                const string __id = "setIconTranslateAnchor.(Ljava/lang/String;)V";
                // Allocates the temporary Java string that the finally must release.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Deletes the temporary local reference even when the Java setter throws.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

#pragma warning restore 1591

        static Delegate GetGetIconTranslateAnchorHandler ()
        {
            if (cb_getIconTranslateAnchor == null)
                cb_getIconTranslateAnchor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIconTranslateAnchor);
            return cb_getIconTranslateAnchor;
        }

        static IntPtr n_GetIconTranslateAnchor (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Hands a new Java string copy of the managed value back to Java.
            return JNIEnv.NewString (__this.IconTranslateAnchor);
        }

        static Delegate cb_setIconTranslateAnchor_Ljava_lang_String_;

        static Delegate GetSetIconTranslateAnchor_Ljava_lang_String_Handler ()
        {
            if (cb_setIconTranslateAnchor_Ljava_lang_String_ == null)
                cb_setIconTranslateAnchor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetIconTranslateAnchor_Ljava_lang_String_);
            return cb_setIconTranslateAnchor_Ljava_lang_String_;
        }

        static void n_SetIconTranslateAnchor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The argument reference stays owned by the Java caller.
            string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
            __this.IconTranslateAnchor = value;
        }

        /// <summary>
        /// Delegate cache for the getSymbolAvoidEdges callback.
        /// </summary>
        static Delegate cb_getSymbolAvoidEdges;
#pragma warning disable 1591
        /// <summary>
        /// Boxed Boolean backed entirely by the Java object. It has three observable states: null,
        /// true and false.
        /// </summary>
        public virtual unsafe global::Java.Lang.Boolean SymbolAvoidEdges {
            [global::Android.Runtime.Register ("getSymbolAvoidEdges", "()Ljava/lang/Boolean;", "GetGetSymbolAvoidEdgesHandler")]
            get {
                const string __id = "getSymbolAvoidEdges.()Ljava/lang/Boolean;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Wraps the returned Boolean and takes ownership of its local reference.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setSymbolAvoidEdges", "(Ljava/lang/Boolean;)V", "GetSetSymbolAvoidEdges_Ljava_lang_Boolean_Handler")]
            set {
                const string __id = "setSymbolAvoidEdges.(Ljava/lang/Boolean;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null value reaches Java as a null argument. Anything else passes the
                    // wrapper's existing handle.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps value reachable until the Java call is over.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

#pragma warning restore 1591

        /// <summary>
        /// Connector for the SymbolAvoidEdges getter override, created lazily and cached.
        /// </summary>
        static Delegate GetGetSymbolAvoidEdgesHandler ()
        {
            if (cb_getSymbolAvoidEdges == null)
                cb_getSymbolAvoidEdges = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSymbolAvoidEdges);
            return cb_getSymbolAvoidEdges;
        }

        static IntPtr n_GetSymbolAvoidEdges (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the managed property's result into a Java return reference.
            return JNIEnv.ToLocalJniHandle (__this.SymbolAvoidEdges);
        }

        static Delegate cb_setSymbolAvoidEdges_Ljava_lang_Boolean_;

        static Delegate GetSetSymbolAvoidEdges_Ljava_lang_Boolean_Handler ()
        {
            if (cb_setSymbolAvoidEdges_Ljava_lang_Boolean_ == null)
                cb_setSymbolAvoidEdges_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSymbolAvoidEdges_Ljava_lang_Boolean_);
            return cb_setSymbolAvoidEdges_Ljava_lang_Boolean_;
        }

        static void n_SetSymbolAvoidEdges_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the Java caller's Boolean argument without taking ownership of it.
            global::Java.Lang.Boolean value = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_value, JniHandleOwnership.DoNotTransfer);
            __this.SymbolAvoidEdges = value;
        }

        /// <summary>
        /// Delegate cache for the getSymbolPlacement callback.
        /// </summary>
        static Delegate cb_getSymbolPlacement;
#pragma warning disable 1591
        /// <summary>
        /// String property stored only on the Java side, read and written by copying strings across
        /// JNI.
        /// </summary>
        public virtual unsafe string SymbolPlacement {
            [global::Android.Runtime.Register ("getSymbolPlacement", "()Ljava/lang/String;", "GetGetSymbolPlacementHandler")]
            get {
                const string __id = "getSymbolPlacement.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Copies the Java string out and frees the returned local reference.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setSymbolPlacement", "(Ljava/lang/String;)V", "GetSetSymbolPlacement_Ljava_lang_String_Handler")]
            set {
                const string __id = "setSymbolPlacement.(Ljava/lang/String;)V";
                // Creates the temporary Java string before entering try so cleanup can rely on it.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Frees the temporary Java string whatever the outcome of the call.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

#pragma warning restore 1591

        static Delegate GetGetSymbolPlacementHandler ()
        {
            if (cb_getSymbolPlacement == null)
                cb_getSymbolPlacement = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSymbolPlacement);
            return cb_getSymbolPlacement;
        }

        static IntPtr n_GetSymbolPlacement (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns a new Java string copied from the managed value.
            return JNIEnv.NewString (__this.SymbolPlacement);
        }

        static Delegate cb_setSymbolPlacement_Ljava_lang_String_;

        static Delegate GetSetSymbolPlacement_Ljava_lang_String_Handler ()
        {
            if (cb_setSymbolPlacement_Ljava_lang_String_ == null)
                cb_setSymbolPlacement_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSymbolPlacement_Ljava_lang_String_);
            return cb_setSymbolPlacement_Ljava_lang_String_;
        }

        static void n_SetSymbolPlacement_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the borrowed Java string before the setter runs.
            string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
            __this.SymbolPlacement = value;
        }

        /// <summary>
        /// Delegate cache for the getSymbolSpacing callback.
        /// </summary>
        static Delegate cb_getSymbolSpacing;
#pragma warning disable 1591
        /// <summary>
        /// Boxed Java Float read from and written to the Java object on every access, so null is a
        /// possible value.
        /// </summary>
        public virtual unsafe global::Java.Lang.Float SymbolSpacing {
            [global::Android.Runtime.Register ("getSymbolSpacing", "()Ljava/lang/Float;", "GetGetSymbolSpacingHandler")]
            get {
                const string __id = "getSymbolSpacing.()Ljava/lang/Float;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // The wrapper takes the returned reference, so there is no separate cleanup here.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setSymbolSpacing", "(Ljava/lang/Float;)V", "GetSetSymbolSpacing_Ljava_lang_Float_Handler")]
            set {
                const string __id = "setSymbolSpacing.(Ljava/lang/Float;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Example: assigning null sends IntPtr.Zero. Assigning a Float sends its
                    // existing handle without creating a new reference.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Ends the setter by keeping the argument's wrapper alive through the call.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

#pragma warning restore 1591

        /// <summary>
        /// Returns the cached delegate for n_GetSymbolSpacing, creating it on first use.
        /// </summary>
        static Delegate GetGetSymbolSpacingHandler ()
        {
            if (cb_getSymbolSpacing == null)
                cb_getSymbolSpacing = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSymbolSpacing);
            return cb_getSymbolSpacing;
        }

        static IntPtr n_GetSymbolSpacing (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed getter's Float, possibly from an override, is what Java receives.
            return JNIEnv.ToLocalJniHandle (__this.SymbolSpacing);
        }

        static Delegate cb_setSymbolSpacing_Ljava_lang_Float_;

        static Delegate GetSetSymbolSpacing_Ljava_lang_Float_Handler ()
        {
            if (cb_setSymbolSpacing_Ljava_lang_Float_ == null)
                cb_setSymbolSpacing_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSymbolSpacing_Ljava_lang_Float_);
            return cb_setSymbolSpacing_Ljava_lang_Float_;
        }

        static void n_SetSymbolSpacing_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the incoming java.lang.Float without taking over its reference.
            global::Java.Lang.Float value = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_value, JniHandleOwnership.DoNotTransfer);
            __this.SymbolSpacing = value;
        }

        /// <summary>
        /// Delegate cache for the getTextAllowOverlap callback.
        /// </summary>
        static Delegate cb_getTextAllowOverlap;
#pragma warning disable 1591
        /// <summary>
        /// Boxed Boolean like its icon counterpart, with the same null-versus-false distinction.
        /// </summary>
        public virtual unsafe global::Java.Lang.Boolean TextAllowOverlap {
            [global::Android.Runtime.Register ("getTextAllowOverlap", "()Ljava/lang/Boolean;", "GetGetTextAllowOverlapHandler")]
            get {
                const string __id = "getTextAllowOverlap.()Ljava/lang/Boolean;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // The returned reference goes to GetObject, which owns it from here on.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setTextAllowOverlap", "(Ljava/lang/Boolean;)V", "GetSetTextAllowOverlap_Ljava_lang_Boolean_Handler")]
            set {
                const string __id = "setTextAllowOverlap.(Ljava/lang/Boolean;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Passes the handle of the given Boolean, or IntPtr.Zero for null.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the argument alive until Java has finished with it.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

#pragma warning restore 1591

        /// <summary>
        /// Connector the runtime asks for when a subclass overrides the TextAllowOverlap getter.
        /// </summary>
        static Delegate GetGetTextAllowOverlapHandler ()
        {
            if (cb_getTextAllowOverlap == null)
                cb_getTextAllowOverlap = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextAllowOverlap);
            return cb_getTextAllowOverlap;
        }

        static IntPtr n_GetTextAllowOverlap (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the managed result as a local reference returned to Java.
            return JNIEnv.ToLocalJniHandle (__this.TextAllowOverlap);
        }

        static Delegate cb_setTextAllowOverlap_Ljava_lang_Boolean_;

        static Delegate GetSetTextAllowOverlap_Ljava_lang_Boolean_Handler ()
        {
            if (cb_setTextAllowOverlap_Ljava_lang_Boolean_ == null)
                cb_setTextAllowOverlap_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextAllowOverlap_Ljava_lang_Boolean_);
            return cb_setTextAllowOverlap_Ljava_lang_Boolean_;
        }

        static void n_SetTextAllowOverlap_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Borrowed argument, so DoNotTransfer.
            global::Java.Lang.Boolean value = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_value, JniHandleOwnership.DoNotTransfer);
            __this.TextAllowOverlap = value;
        }

        /// <summary>
        /// Delegate cache for the getTextIgnorePlacement callback.
        /// </summary>
        static Delegate cb_getTextIgnorePlacement;
#pragma warning disable 1591
        /// <summary>
        /// Boxed Boolean. Each get and set is one JNI call with no managed copy kept.
        /// </summary>
        public virtual unsafe global::Java.Lang.Boolean TextIgnorePlacement {
            [global::Android.Runtime.Register ("getTextIgnorePlacement", "()Ljava/lang/Boolean;", "GetGetTextIgnorePlacementHandler")]
            get {
                const string __id = "getTextIgnorePlacement.()Ljava/lang/Boolean;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Wraps and takes ownership of the Boolean Java returned.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setTextIgnorePlacement", "(Ljava/lang/Boolean;)V", "GetSetTextIgnorePlacement_Ljava_lang_Boolean_Handler")]
            set {
                const string __id = "setTextIgnorePlacement.(Ljava/lang/Boolean;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null value reaches Java as null. Otherwise the existing handle is passed.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the wrapper alive until the Java setter has returned.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

#pragma warning restore 1591

        /// <summary>
        /// Lazily creates and caches the getter callback delegate.
        /// </summary>
        static Delegate GetGetTextIgnorePlacementHandler ()
        {
            if (cb_getTextIgnorePlacement == null)
                cb_getTextIgnorePlacement = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextIgnorePlacement);
            return cb_getTextIgnorePlacement;
        }

        static IntPtr n_GetTextIgnorePlacement (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Sends the managed property's Boolean back to Java.
            return JNIEnv.ToLocalJniHandle (__this.TextIgnorePlacement);
        }

        static Delegate cb_setTextIgnorePlacement_Ljava_lang_Boolean_;

        static Delegate GetSetTextIgnorePlacement_Ljava_lang_Boolean_Handler ()
        {
            if (cb_setTextIgnorePlacement_Ljava_lang_Boolean_ == null)
                cb_setTextIgnorePlacement_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextIgnorePlacement_Ljava_lang_Boolean_);
            return cb_setTextIgnorePlacement_Ljava_lang_Boolean_;
        }

        static void n_SetTextIgnorePlacement_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the Java caller's argument without owning it.
            global::Java.Lang.Boolean value = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_value, JniHandleOwnership.DoNotTransfer);
            __this.TextIgnorePlacement = value;
        }

        /// <summary>
        /// Delegate cache for the getTextKeepUpright callback.
        /// </summary>
        static Delegate cb_getTextKeepUpright;
#pragma warning disable 1591
        /// <summary>
        /// Boxed Boolean property forwarded to getTextKeepUpright and setTextKeepUpright.
        /// </summary>
        public virtual unsafe global::Java.Lang.Boolean TextKeepUpright {
            [global::Android.Runtime.Register ("getTextKeepUpright", "()Ljava/lang/Boolean;", "GetGetTextKeepUprightHandler")]
            get {
                const string __id = "getTextKeepUpright.()Ljava/lang/Boolean;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Takes ownership of the returned reference through the wrapper.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setTextKeepUpright", "(Ljava/lang/Boolean;)V", "GetSetTextKeepUpright_Ljava_lang_Boolean_Handler")]
            set {
                const string __id = "setTextKeepUpright.(Ljava/lang/Boolean;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Existing handle or IntPtr.Zero, so no reference is created that would need
                    // deleting.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps value alive until after the JNI call.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

#pragma warning restore 1591

        /// <summary>
        /// Getter connector, built once and reused.
        /// </summary>
        static Delegate GetGetTextKeepUprightHandler ()
        {
            if (cb_getTextKeepUpright == null)
                cb_getTextKeepUpright = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextKeepUpright);
            return cb_getTextKeepUpright;
        }

        static IntPtr n_GetTextKeepUpright (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns the managed result to Java as a local reference.
            return JNIEnv.ToLocalJniHandle (__this.TextKeepUpright);
        }

        static Delegate cb_setTextKeepUpright_Ljava_lang_Boolean_;

        static Delegate GetSetTextKeepUpright_Ljava_lang_Boolean_Handler ()
        {
            if (cb_setTextKeepUpright_Ljava_lang_Boolean_ == null)
                cb_setTextKeepUpright_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextKeepUpright_Ljava_lang_Boolean_);
            return cb_setTextKeepUpright_Ljava_lang_Boolean_;
        }

        static void n_SetTextKeepUpright_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The argument reference remains owned by the Java caller.
            global::Java.Lang.Boolean value = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_value, JniHandleOwnership.DoNotTransfer);
            __this.TextKeepUpright = value;
        }

        /// <summary>
        /// Delegate cache for the getTextLineHeight callback.
        /// </summary>
        static Delegate cb_getTextLineHeight;
#pragma warning disable 1591
        /// <summary>
        /// Boxed Java Float. Null is a valid result, so check it before calling FloatValue().
        /// </summary>
        public virtual unsafe global::Java.Lang.Float TextLineHeight {
            [global::Android.Runtime.Register ("getTextLineHeight", "()Ljava/lang/Float;", "GetGetTextLineHeightHandler")]
            get {
                const string __id = "getTextLineHeight.()Ljava/lang/Float;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // The wrapper owns the returned local reference from here on.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setTextLineHeight", "(Ljava/lang/Float;)V", "GetSetTextLineHeight_Ljava_lang_Float_Handler")]
            set {
                const string __id = "setTextLineHeight.(Ljava/lang/Float;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Passes the Float's handle, or IntPtr.Zero when the value is null.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the argument alive for the duration of the Java call.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

#pragma warning restore 1591

        /// <summary>
        /// Connector for a TextLineHeight getter override, created once.
        /// </summary>
        static Delegate GetGetTextLineHeightHandler ()
        {
            if (cb_getTextLineHeight == null)
                cb_getTextLineHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextLineHeight);
            return cb_getTextLineHeight;
        }

        static IntPtr n_GetTextLineHeight (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the managed Float result into Java's return reference.
            return JNIEnv.ToLocalJniHandle (__this.TextLineHeight);
        }

        static Delegate cb_setTextLineHeight_Ljava_lang_Float_;

        static Delegate GetSetTextLineHeight_Ljava_lang_Float_Handler ()
        {
            if (cb_setTextLineHeight_Ljava_lang_Float_ == null)
                cb_setTextLineHeight_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextLineHeight_Ljava_lang_Float_);
            return cb_setTextLineHeight_Ljava_lang_Float_;
        }

        static void n_SetTextLineHeight_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the borrowed Float before the setter runs.
            global::Java.Lang.Float value = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_value, JniHandleOwnership.DoNotTransfer);
            __this.TextLineHeight = value;
        }

        /// <summary>
        /// Delegate cache for the getTextMaxAngle callback.
        /// </summary>
        static Delegate cb_getTextMaxAngle;
#pragma warning disable 1591
        /// <summary>
        /// Boxed Java Float read from and written to the Java object. No range checks are made on
        /// the managed side.
        /// </summary>
        public virtual unsafe global::Java.Lang.Float TextMaxAngle {
            [global::Android.Runtime.Register ("getTextMaxAngle", "()Ljava/lang/Float;", "GetGetTextMaxAngleHandler")]
            get {
                const string __id = "getTextMaxAngle.()Ljava/lang/Float;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Wraps the returned java.lang.Float, taking its local reference.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setTextMaxAngle", "(Ljava/lang/Float;)V", "GetSetTextMaxAngle_Ljava_lang_Float_Handler")]
            set {
                const string __id = "setTextMaxAngle.(Ljava/lang/Float;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Example: new Java.Lang.Float(45f) passes the handle of a java.lang.Float
                    // holding 45.0, and null passes IntPtr.Zero.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the wrapper alive until Java returns.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

#pragma warning restore 1591

        /// <summary>
        /// Getter connector with a cached delegate.
        /// </summary>
        static Delegate GetGetTextMaxAngleHandler ()
        {
            if (cb_getTextMaxAngle == null)
                cb_getTextMaxAngle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextMaxAngle);
            return cb_getTextMaxAngle;
        }

        static IntPtr n_GetTextMaxAngle (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Hands the managed Float to Java as a new local reference.
            return JNIEnv.ToLocalJniHandle (__this.TextMaxAngle);
        }

        static Delegate cb_setTextMaxAngle_Ljava_lang_Float_;

        static Delegate GetSetTextMaxAngle_Ljava_lang_Float_Handler ()
        {
            if (cb_setTextMaxAngle_Ljava_lang_Float_ == null)
                cb_setTextMaxAngle_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextMaxAngle_Ljava_lang_Float_);
            return cb_setTextMaxAngle_Ljava_lang_Float_;
        }

        static void n_SetTextMaxAngle_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Borrowed argument, wrapped without ownership.
            global::Java.Lang.Float value = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_value, JniHandleOwnership.DoNotTransfer);
            __this.TextMaxAngle = value;
        }

        /// <summary>
        /// Delegate cache for the getTextOptional callback.
        /// </summary>
        static Delegate cb_getTextOptional;
#pragma warning disable 1591
        /// <summary>
        /// Boxed Boolean mirroring IconOptional, read and written through Java each time.
        /// </summary>
        public virtual unsafe global::Java.Lang.Boolean TextOptional {
            [global::Android.Runtime.Register ("getTextOptional", "()Ljava/lang/Boolean;", "GetGetTextOptionalHandler")]
            get {
                const string __id = "getTextOptional.()Ljava/lang/Boolean;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Wrapper takes ownership of the returned Boolean reference.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setTextOptional", "(Ljava/lang/Boolean;)V", "GetSetTextOptional_Ljava_lang_Boolean_Handler")]
            set {
                const string __id = "setTextOptional.(Ljava/lang/Boolean;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Null maps to IntPtr.Zero. A Boolean passes its existing handle.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps value alive until the void call has returned.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

#pragma warning restore 1591

        /// <summary>
        /// Creates and caches the TextOptional getter callback.
        /// </summary>
        static Delegate GetGetTextOptionalHandler ()
        {
            if (cb_getTextOptional == null)
                cb_getTextOptional = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextOptional);
            return cb_getTextOptional;
        }

        static IntPtr n_GetTextOptional (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns the managed Boolean to Java.
            return JNIEnv.ToLocalJniHandle (__this.TextOptional);
        }

        static Delegate cb_setTextOptional_Ljava_lang_Boolean_;

        static Delegate GetSetTextOptional_Ljava_lang_Boolean_Handler ()
        {
            if (cb_setTextOptional_Ljava_lang_Boolean_ == null)
                cb_setTextOptional_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextOptional_Ljava_lang_Boolean_);
            return cb_setTextOptional_Ljava_lang_Boolean_;
        }

        static void n_SetTextOptional_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the Java caller's Boolean without owning it.
            global::Java.Lang.Boolean value = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_value, JniHandleOwnership.DoNotTransfer);
            __this.TextOptional = value;
        }

        /// <summary>
        /// Delegate cache for the getTextPadding callback.
        /// </summary>
        static Delegate cb_getTextPadding;
#pragma warning disable 1591
        /// <summary>
        /// Boxed Java Float like IconPadding, but tied to the text accessors on the Java side.
        /// </summary>
        public virtual unsafe global::Java.Lang.Float TextPadding {
            [global::Android.Runtime.Register ("getTextPadding", "()Ljava/lang/Float;", "GetGetTextPaddingHandler")]
            get {
                const string __id = "getTextPadding.()Ljava/lang/Float;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Wraps the returned Float and owns its reference.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setTextPadding", "(Ljava/lang/Float;)V", "GetSetTextPadding_Ljava_lang_Float_Handler")]
            set {
                const string __id = "setTextPadding.(Ljava/lang/Float;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Passes the existing handle, or IntPtr.Zero for null.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the argument alive until Java returns.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

#pragma warning restore 1591

        /// <summary>
        /// Cached connector for overriding the TextPadding getter.
        /// </summary>
        static Delegate GetGetTextPaddingHandler ()
        {
            if (cb_getTextPadding == null)
                cb_getTextPadding = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextPadding);
            return cb_getTextPadding;
        }

        static IntPtr n_GetTextPadding (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the managed Float into the Java return value.
            return JNIEnv.ToLocalJniHandle (__this.TextPadding);
        }

        static Delegate cb_setTextPadding_Ljava_lang_Float_;

        static Delegate GetSetTextPadding_Ljava_lang_Float_Handler ()
        {
            if (cb_setTextPadding_Ljava_lang_Float_ == null)
                cb_setTextPadding_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextPadding_Ljava_lang_Float_);
            return cb_setTextPadding_Ljava_lang_Float_;
        }

        static void n_SetTextPadding_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the borrowed Float argument.
            global::Java.Lang.Float value = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_value, JniHandleOwnership.DoNotTransfer);
            __this.TextPadding = value;
        }

        /// <summary>
        /// Delegate cache for the getTextPitchAlignment callback.
        /// </summary>
        static Delegate cb_getTextPitchAlignment;
#pragma warning disable 1591
        /// <summary>
        /// String property. Values are copied into and out of Java strings, never shared.
        /// </summary>
        public virtual unsafe string TextPitchAlignment {
            [global::Android.Runtime.Register ("getTextPitchAlignment", "()Ljava/lang/String;", "GetGetTextPitchAlignmentHandler")]
            get {
                const string __id = "getTextPitchAlignment.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Copies the result into a managed string and releases the Java reference.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setTextPitchAlignment", "(Ljava/lang/String;)V", "GetSetTextPitchAlignment_Ljava_lang_String_Handler")]
            set {
                const string __id = "setTextPitchAlignment.(Ljava/lang/String;)V";
                // The temporary Java string made here is released in the finally.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Deletes the temporary Java string even if the setter threw.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

#pragma warning restore 1591

        static Delegate GetGetTextPitchAlignmentHandler ()
        {
            if (cb_getTextPitchAlignment == null)
                cb_getTextPitchAlignment = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextPitchAlignment);
            return cb_getTextPitchAlignment;
        }

        static IntPtr n_GetTextPitchAlignment (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the managed value into a new Java string for the return.
            return JNIEnv.NewString (__this.TextPitchAlignment);
        }

        static Delegate cb_setTextPitchAlignment_Ljava_lang_String_;

        static Delegate GetSetTextPitchAlignment_Ljava_lang_String_Handler ()
        {
            if (cb_setTextPitchAlignment_Ljava_lang_String_ == null)
                cb_setTextPitchAlignment_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextPitchAlignment_Ljava_lang_String_);
            return cb_setTextPitchAlignment_Ljava_lang_String_;
        }

        static void n_SetTextPitchAlignment_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the borrowed Java string argument into managed memory.
            string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
            __this.TextPitchAlignment = value;
        }

        /// <summary>
        /// Delegate cache for the getTextRotationAlignment callback.
        /// </summary>
        static Delegate cb_getTextRotationAlignment;
#pragma warning disable 1591
        /// <summary>
        /// String property with copy-in and copy-out semantics, like the other alignment
        /// properties.
        /// </summary>
        public virtual unsafe string TextRotationAlignment {
            [global::Android.Runtime.Register ("getTextRotationAlignment", "()Ljava/lang/String;", "GetGetTextRotationAlignmentHandler")]
            get {
                const string __id = "getTextRotationAlignment.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Copies and releases the returned Java string.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setTextRotationAlignment", "(Ljava/lang/String;)V", "GetSetTextRotationAlignment_Ljava_lang_String_Handler")]
            set {
                const string __id = "setTextRotationAlignment.(Ljava/lang/String;)V";
                // Creates the Java string argument before the try so the finally can free it.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Frees the temporary string reference whatever the outcome.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

#pragma warning restore 1591

        static Delegate GetGetTextRotationAlignmentHandler ()
        {
            if (cb_getTextRotationAlignment == null)
                cb_getTextRotationAlignment = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextRotationAlignment);
            return cb_getTextRotationAlignment;
        }

        static IntPtr n_GetTextRotationAlignment (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Turns the managed result into a new Java string returned to the caller.
            return JNIEnv.NewString (__this.TextRotationAlignment);
        }

        static Delegate cb_setTextRotationAlignment_Ljava_lang_String_;

        static Delegate GetSetTextRotationAlignment_Ljava_lang_String_Handler ()
        {
            if (cb_setTextRotationAlignment_Ljava_lang_String_ == null)
                cb_setTextRotationAlignment_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextRotationAlignment_Ljava_lang_String_);
            return cb_setTextRotationAlignment_Ljava_lang_String_;
        }

        static void n_SetTextRotationAlignment_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the Java string argument without deleting it.
            string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
            __this.TextRotationAlignment = value;
        }

        /// <summary>
        /// Delegate cache for the getTextTranslateAnchor callback.
        /// </summary>
        static Delegate cb_getTextTranslateAnchor;
#pragma warning disable 1591
        /// <summary>
        /// String property forwarded to getTextTranslateAnchor and setTextTranslateAnchor, copying
        /// in both directions.
        /// </summary>
        public virtual unsafe string TextTranslateAnchor {
            [global::Android.Runtime.Register ("getTextTranslateAnchor", "()Ljava/lang/String;", "GetGetTextTranslateAnchorHandler")]
            get {
                const string __id = "getTextTranslateAnchor.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Copies the string out and releases the local reference.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setTextTranslateAnchor", "(Ljava/lang/String;)V", "GetSetTextTranslateAnchor_Ljava_lang_String_Handler")]
            set {
                const string __id = "setTextTranslateAnchor.(Ljava/lang/String;)V";
                // Temporary Java string for the single argument slot.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Cleanup of the temporary string always runs.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

#pragma warning restore 1591

        static Delegate GetGetTextTranslateAnchorHandler ()
        {
            if (cb_getTextTranslateAnchor == null)
                cb_getTextTranslateAnchor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextTranslateAnchor);
            return cb_getTextTranslateAnchor;
        }

        static IntPtr n_GetTextTranslateAnchor (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns a Java string copy of the managed value.
            return JNIEnv.NewString (__this.TextTranslateAnchor);
        }

        static Delegate cb_setTextTranslateAnchor_Ljava_lang_String_;

        static Delegate GetSetTextTranslateAnchor_Ljava_lang_String_Handler ()
        {
            if (cb_setTextTranslateAnchor_Ljava_lang_String_ == null)
                cb_setTextTranslateAnchor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextTranslateAnchor_Ljava_lang_String_);
            return cb_setTextTranslateAnchor_Ljava_lang_String_;
        }

        static void n_SetTextTranslateAnchor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the borrowed argument into a managed string.
            string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
            __this.TextTranslateAnchor = value;
        }

        /// <summary>
        /// Delegate cache for the FeatureCollection overload of the create callback.
        /// </summary>
        static Delegate cb_create_Lcom_mapbox_geojson_FeatureCollection_;
#pragma warning disable 1591
        /// <summary>
        /// Both create overloads share the Java name, so the descriptor is what tells them apart in
        /// the _members cache and in callback registration.
        /// </summary>
        [global::Android.Runtime.Register ("create", "(Lcom/mapbox/geojson/FeatureCollection;)Ljava/util/List;", "GetCreate_Lcom_mapbox_geojson_FeatureCollection_Handler")]
        public virtual unsafe global::System.Collections.Generic.IList<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> Create (global::Com.Mapbox.Geojson.FeatureCollection featureCollection)
        {
            const string __id = "create.(Lcom/mapbox/geojson/FeatureCollection;)Ljava/util/List;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null collection is passed as IntPtr.Zero. What happens then is up to the Java
                // method.
                __args [0] = new JniArgumentValue ((featureCollection == null) ? IntPtr.Zero : ((global::Java.Lang.Object) featureCollection).Handle);
                // Returns a java.util.List local reference holding the created symbols.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // FromJniHandle builds the IList<Symbol> from the returned java.util.List and
                // takes ownership of its local reference.
                return global::Android.Runtime.JavaList<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps featureCollection alive until Java has returned the list.
                global::System.GC.KeepAlive (featureCollection);
            }
        }

#pragma warning restore 1591

        /// <summary>
        /// Connector for an override of this overload. Its delegate type differs from the setters'
        /// because the callback returns a reference.
        /// </summary>
        static Delegate GetCreate_Lcom_mapbox_geojson_FeatureCollection_Handler ()
        {
            if (cb_create_Lcom_mapbox_geojson_FeatureCollection_ == null)
                cb_create_Lcom_mapbox_geojson_FeatureCollection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Create_Lcom_mapbox_geojson_FeatureCollection_);
            return cb_create_Lcom_mapbox_geojson_FeatureCollection_;
        }

        /// <summary>
        /// Callback for a subclass overriding Create(FeatureCollection): wrap the borrowed
        /// argument, call the override, and convert its IList back for Java.
        /// </summary>
        static IntPtr n_Create_Lcom_mapbox_geojson_FeatureCollection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_featureCollection)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Mapbox.Geojson.FeatureCollection featureCollection = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Geojson.FeatureCollection> (native_featureCollection, JniHandleOwnership.DoNotTransfer);
            // Converts the managed list into a java.util.List local reference that Java receives
            // as the result.
            return JavaList<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol>.ToLocalJniHandle (__this.Create (featureCollection));
        }

        /// <summary>
        /// Delegate cache for the string overload of the create callback.
        /// </summary>
        static Delegate cb_create_Ljava_lang_String_;
#pragma warning disable 1591
        /// <summary>
        /// Overload that passes raw json text to Java. The string is copied into a new Java string
        /// for the call.
        /// </summary>
        [global::Android.Runtime.Register ("create", "(Ljava/lang/String;)Ljava/util/List;", "GetCreate_Ljava_lang_String_Handler")]
        public virtual unsafe global::System.Collections.Generic.IList<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol> Create (string json)
        {
            const string __id = "create.(Ljava/lang/String;)Ljava/util/List;";
            // Created before try so the finally can always delete it, even if the Java call
            // throws.
            IntPtr native_json = JNIEnv.NewString (json);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_json);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // Same list conversion as the FeatureCollection overload, taking ownership of the
                // returned reference.
                return global::Android.Runtime.JavaList<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Releases the temporary Java string holding the json.
                JNIEnv.DeleteLocalRef (native_json);
            }
        }

#pragma warning restore 1591

        static Delegate GetCreate_Ljava_lang_String_Handler ()
        {
            if (cb_create_Ljava_lang_String_ == null)
                cb_create_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Create_Ljava_lang_String_);
            return cb_create_Ljava_lang_String_;
        }

        /// <summary>
        /// Callback for an override of Create(string): copy the Java string, call the override, and
        /// return its list as a Java list.
        /// </summary>
        static IntPtr n_Create_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_json)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string json = JNIEnv.GetString (native_json, JniHandleOwnership.DoNotTransfer);
            return JavaList<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.Symbol>.ToLocalJniHandle (__this.Create (json));
        }

        /// <summary>
        /// Delegate cache for the getIconTextFitPadding callback.
        /// </summary>
        static Delegate cb_getIconTextFitPadding;
#pragma warning disable 1591
        /// <summary>
        /// Array getter exposed as a method. Each call makes a new managed array from Java's
        /// current value.
        /// </summary>
        [global::Android.Runtime.Register ("getIconTextFitPadding", "()[Ljava/lang/Float;", "GetGetIconTextFitPaddingHandler")]
        public virtual unsafe global::Java.Lang.Float[] GetIconTextFitPadding ()
        {
            const string __id = "getIconTextFitPadding.()[Ljava/lang/Float;";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            // GetArray fills a new managed Java.Lang.Float[] from the returned Java array and
            // releases the Java reference. Editing the result changes nothing on the Java object
            // until SetIconTextFitPadding is called.
            return (global::Java.Lang.Float[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Java.Lang.Float));
        }

#pragma warning restore 1591

        /// <summary>
        /// Connector for overriding GetIconTextFitPadding, created once.
        /// </summary>
        static Delegate GetGetIconTextFitPaddingHandler ()
        {
            if (cb_getIconTextFitPadding == null)
                cb_getIconTextFitPadding = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIconTextFitPadding);
            return cb_getIconTextFitPadding;
        }

        static IntPtr n_GetIconTextFitPadding (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewArray builds a Java Float[] from the managed result, and Java receives it as the
            // return value.
            return JNIEnv.NewArray (__this.GetIconTextFitPadding ());
        }

        /// <summary>
        /// Delegate cache for the getIconTranslate callback.
        /// </summary>
        static Delegate cb_getIconTranslate;
#pragma warning disable 1591
        /// <summary>
        /// Returns a new managed Float array from Java on each call.
        /// </summary>
        [global::Android.Runtime.Register ("getIconTranslate", "()[Ljava/lang/Float;", "GetGetIconTranslateHandler")]
        public virtual unsafe global::Java.Lang.Float[] GetIconTranslate ()
        {
            const string __id = "getIconTranslate.()[Ljava/lang/Float;";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            // Converts the returned Java array to Java.Lang.Float[] and frees its local reference.
            return (global::Java.Lang.Float[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Java.Lang.Float));
        }

#pragma warning restore 1591

        static Delegate GetGetIconTranslateHandler ()
        {
            if (cb_getIconTranslate == null)
                cb_getIconTranslate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIconTranslate);
            return cb_getIconTranslate;
        }

        static IntPtr n_GetIconTranslate (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Turns the override's managed array into a new Java array for the return.
            return JNIEnv.NewArray (__this.GetIconTranslate ());
        }

        /// <summary>
        /// Delegate cache for the getTextTranslate callback.
        /// </summary>
        static Delegate cb_getTextTranslate;
#pragma warning disable 1591
        /// <summary>
        /// Text counterpart of GetIconTranslate, with the same conversion rules.
        /// </summary>
        [global::Android.Runtime.Register ("getTextTranslate", "()[Ljava/lang/Float;", "GetGetTextTranslateHandler")]
        public virtual unsafe global::Java.Lang.Float[] GetTextTranslate ()
        {
            const string __id = "getTextTranslate.()[Ljava/lang/Float;";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            // Builds a managed Float array from the Java result and releases the reference.
            return (global::Java.Lang.Float[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Java.Lang.Float));
        }

#pragma warning restore 1591

        static Delegate GetGetTextTranslateHandler ()
        {
            if (cb_getTextTranslate == null)
                cb_getTextTranslate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextTranslate);
            return cb_getTextTranslate;
        }

        static IntPtr n_GetTextTranslate (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the managed result into a Java array returned to the caller.
            return JNIEnv.NewArray (__this.GetTextTranslate ());
        }

        /// <summary>
        /// Delegate cache for the getTextVariableAnchor callback.
        /// </summary>
        static Delegate cb_getTextVariableAnchor;
#pragma warning disable 1591
        /// <summary>
        /// Returns the Java String[] as a managed string[], with each element copied to a managed
        /// string.
        /// </summary>
        [global::Android.Runtime.Register ("getTextVariableAnchor", "()[Ljava/lang/String;", "GetGetTextVariableAnchorHandler")]
        public virtual unsafe string[] GetTextVariableAnchor ()
        {
            const string __id = "getTextVariableAnchor.()[Ljava/lang/String;";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            // typeof(string) makes GetArray convert each java.lang.String element into a managed
            // string.
            return (string[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
        }

#pragma warning restore 1591

        static Delegate GetGetTextVariableAnchorHandler ()
        {
            if (cb_getTextVariableAnchor == null)
                cb_getTextVariableAnchor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextVariableAnchor);
            return cb_getTextVariableAnchor;
        }

        static IntPtr n_GetTextVariableAnchor (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewArray writes each managed string into a new Java String[] for the return value.
            return JNIEnv.NewArray (__this.GetTextVariableAnchor ());
        }

        /// <summary>
        /// Delegate cache for the setDataDrivenPropertyIsUsed callback.
        /// </summary>
        static Delegate cb_setDataDrivenPropertyIsUsed_Ljava_lang_String_;
#pragma warning disable 1591
        /// <summary>
        /// Protected override of the base-class hook. It forwards the property name to this class's
        /// Java method rather than the parent's.
        /// </summary>
        [global::Android.Runtime.Register ("setDataDrivenPropertyIsUsed", "(Ljava/lang/String;)V", "GetSetDataDrivenPropertyIsUsed_Ljava_lang_String_Handler")]
        protected unsafe override void SetDataDrivenPropertyIsUsed (string property)
        {
            const string __id = "setDataDrivenPropertyIsUsed.(Ljava/lang/String;)V";
            // The property name becomes a temporary Java string released in the finally.
            IntPtr native_property = JNIEnv.NewString (property);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_property);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Frees the temporary string after the void call, whether it returned or threw.
                JNIEnv.DeleteLocalRef (native_property);
            }
        }

#pragma warning restore 1591

        static Delegate GetSetDataDrivenPropertyIsUsed_Ljava_lang_String_Handler ()
        {
            if (cb_setDataDrivenPropertyIsUsed_Ljava_lang_String_ == null)
                cb_setDataDrivenPropertyIsUsed_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDataDrivenPropertyIsUsed_Ljava_lang_String_);
            return cb_setDataDrivenPropertyIsUsed_Ljava_lang_String_;
        }

        /// <summary>
        /// Callback for a subclass overriding SetDataDrivenPropertyIsUsed. It copies the name and
        /// calls the override.
        /// </summary>
        static void n_SetDataDrivenPropertyIsUsed_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_property)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string property = JNIEnv.GetString (native_property, JniHandleOwnership.DoNotTransfer);
            __this.SetDataDrivenPropertyIsUsed (property);
        }

        /// <summary>
        /// Delegate cache for the setIconTextFitPadding callback.
        /// </summary>
        static Delegate cb_setIconTextFitPadding_arrayLjava_lang_Float_;
#pragma warning disable 1591
        /// <summary>
        /// Array setter. It builds a Java Float[] from value, calls Java, then copies the Java
        /// array back into value.
        /// </summary>
        [global::Android.Runtime.Register ("setIconTextFitPadding", "([Ljava/lang/Float;)V", "GetSetIconTextFitPadding_arrayLjava_lang_Float_Handler")]
        public virtual unsafe void SetIconTextFitPadding (global::Java.Lang.Float[] value)
        {
            const string __id = "setIconTextFitPadding.([Ljava/lang/Float;)V";
            // NewArray creates a Java Float[] filled from value's element handles.
            IntPtr native_value = JNIEnv.NewArray (value);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // When value is non-null, the Java array's elements are copied back into it, so
                // any changes Java made show up in the caller's array. Then the temporary Java
                // array is deleted.
                if (value != null) {
                    JNIEnv.CopyArray (native_value, value);
                    JNIEnv.DeleteLocalRef (native_value);
                }
                // Keeps the managed array and its element wrappers alive until after the
                // copy-back.
                global::System.GC.KeepAlive (value);
            }
        }

#pragma warning restore 1591

        /// <summary>
        /// Connector for overriding SetIconTextFitPadding, cached after first creation.
        /// </summary>
        static Delegate GetSetIconTextFitPadding_arrayLjava_lang_Float_Handler ()
        {
            if (cb_setIconTextFitPadding_arrayLjava_lang_Float_ == null)
                cb_setIconTextFitPadding_arrayLjava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetIconTextFitPadding_arrayLjava_lang_Float_);
            return cb_setIconTextFitPadding_arrayLjava_lang_Float_;
        }

        /// <summary>
        /// Java-to-managed path: fill a managed array from the borrowed Java array, run the
        /// override, then write the managed contents back into the Java array.
        /// </summary>
        static void n_SetIconTextFitPadding_arrayLjava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Float[] value = (global::Java.Lang.Float[]) JNIEnv.GetArray (native_value, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Float));
            __this.SetIconTextFitPadding (value);
            // The write-back lets element changes made by the override reach the Java caller's
            // array.
            if (value != null)
                JNIEnv.CopyArray (value, native_value);
        }

        /// <summary>
        /// Delegate cache for the setIconTranslate callback.
        /// </summary>
        static Delegate cb_setIconTranslate_arrayLjava_lang_Float_;
#pragma warning disable 1591
        /// <summary>
        /// Same copy-in, call, copy-back sequence as SetIconTextFitPadding.
        /// </summary>
        [global::Android.Runtime.Register ("setIconTranslate", "([Ljava/lang/Float;)V", "GetSetIconTranslate_arrayLjava_lang_Float_Handler")]
        public virtual unsafe void SetIconTranslate (global::Java.Lang.Float[] value)
        {
            const string __id = "setIconTranslate.([Ljava/lang/Float;)V";
            // New Java Float[] built from value for the single argument slot.
            IntPtr native_value = JNIEnv.NewArray (value);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Copies Java's view of the array back into value, then deletes the temporary Java
                // array.
                if (value != null) {
                    JNIEnv.CopyArray (native_value, value);
                    JNIEnv.DeleteLocalRef (native_value);
                }
                // Keeps value alive through the call and the copy-back.
                global::System.GC.KeepAlive (value);
            }
        }

#pragma warning restore 1591

        static Delegate GetSetIconTranslate_arrayLjava_lang_Float_Handler ()
        {
            if (cb_setIconTranslate_arrayLjava_lang_Float_ == null)
                cb_setIconTranslate_arrayLjava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetIconTranslate_arrayLjava_lang_Float_);
            return cb_setIconTranslate_arrayLjava_lang_Float_;
        }

        /// <summary>
        /// Callback for a SetIconTranslate override, with a managed copy in and a write-back out.
        /// </summary>
        static void n_SetIconTranslate_arrayLjava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Float[] value = (global::Java.Lang.Float[]) JNIEnv.GetArray (native_value, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Float));
            __this.SetIconTranslate (value);
            // Writes the override's changes to value back into the Java array.
            if (value != null)
                JNIEnv.CopyArray (value, native_value);
        }

        /// <summary>
        /// Delegate cache for the setTextTranslate callback.
        /// </summary>
        static Delegate cb_setTextTranslate_arrayLjava_lang_Float_;
#pragma warning disable 1591
        /// <summary>
        /// Text counterpart of SetIconTranslate.
        /// </summary>
        [global::Android.Runtime.Register ("setTextTranslate", "([Ljava/lang/Float;)V", "GetSetTextTranslate_arrayLjava_lang_Float_Handler")]
        public virtual unsafe void SetTextTranslate (global::Java.Lang.Float[] value)
        {
            const string __id = "setTextTranslate.([Ljava/lang/Float;)V";
            // Creates the temporary Java array passed in slot 0.
            IntPtr native_value = JNIEnv.NewArray (value);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Copies back into value and releases the temporary array when value is non-null.
                if (value != null) {
                    JNIEnv.CopyArray (native_value, value);
                    JNIEnv.DeleteLocalRef (native_value);
                }
                global::System.GC.KeepAlive (value);
            }
        }

#pragma warning restore 1591

        static Delegate GetSetTextTranslate_arrayLjava_lang_Float_Handler ()
        {
            if (cb_setTextTranslate_arrayLjava_lang_Float_ == null)
                cb_setTextTranslate_arrayLjava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextTranslate_arrayLjava_lang_Float_);
            return cb_setTextTranslate_arrayLjava_lang_Float_;
        }

        /// <summary>
        /// Callback path: copy in, run the override, copy back.
        /// </summary>
        static void n_SetTextTranslate_arrayLjava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Float[] value = (global::Java.Lang.Float[]) JNIEnv.GetArray (native_value, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Float));
            __this.SetTextTranslate (value);
            if (value != null)
                JNIEnv.CopyArray (value, native_value);
        }

        /// <summary>
        /// Delegate cache for the setTextVariableAnchor callback.
        /// </summary>
        static Delegate cb_setTextVariableAnchor_arrayLjava_lang_String_;
#pragma warning disable 1591
        /// <summary>
        /// String-array setter. Each managed string is copied into a Java String[] for the call.
        /// </summary>
        [global::Android.Runtime.Register ("setTextVariableAnchor", "([Ljava/lang/String;)V", "GetSetTextVariableAnchor_arrayLjava_lang_String_Handler")]
        public virtual unsafe void SetTextVariableAnchor (string[] value)
        {
            const string __id = "setTextVariableAnchor.([Ljava/lang/String;)V";
            // NewArray creates a Java String[] holding new Java strings for the elements of value.
            IntPtr native_value = JNIEnv.NewArray (value);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Copies the Java array's elements back into value, then deletes the array
                // reference.
                if (value != null) {
                    JNIEnv.CopyArray (native_value, value);
                    JNIEnv.DeleteLocalRef (native_value);
                }
                // Keeps value reachable until the copy-back is done.
                global::System.GC.KeepAlive (value);
            }
        }

#pragma warning restore 1591

        static Delegate GetSetTextVariableAnchor_arrayLjava_lang_String_Handler ()
        {
            if (cb_setTextVariableAnchor_arrayLjava_lang_String_ == null)
                cb_setTextVariableAnchor_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextVariableAnchor_arrayLjava_lang_String_);
            return cb_setTextVariableAnchor_arrayLjava_lang_String_;
        }

        /// <summary>
        /// Callback for a SetTextVariableAnchor override: copy the Java strings in, call it, write
        /// the managed strings back.
        /// </summary>
        static void n_SetTextVariableAnchor_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager __this = global::Java.Lang.Object.GetObject<global::Com.Mapbox.Mapboxsdk.Plugins.Annotation.SymbolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string[] value = (string[]) JNIEnv.GetArray (native_value, JniHandleOwnership.DoNotTransfer, typeof (string));
            __this.SetTextVariableAnchor (value);
            // Only a non-null managed array is written back into the Java array.
            if (value != null)
                JNIEnv.CopyArray (value, native_value);
        }

#pragma warning disable 1591

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolManager']/constructor[@name='SymbolManager' and count(parameter)=3 and parameter[1][@type='com.mapbox.mapboxsdk.maps.MapView'] and parameter[2][@type='com.mapbox.mapboxsdk.maps.MapboxMap'] and parameter[3][@type='com.mapbox.mapboxsdk.maps.Style']]"
        [global::Android.Runtime.Register (".ctor", "(Lcom/mapbox/mapboxsdk/maps/MapView;Lcom/mapbox/mapboxsdk/maps/MapboxMap;Lcom/mapbox/mapboxsdk/maps/Style;)V", "")]
        public unsafe SymbolManager (global::Com.Mapbox.Mapboxsdk.Maps.MapView mapView, global::Com.Mapbox.Mapboxsdk.Maps.MapboxMap mapboxMap, global::Com.Mapbox.Mapboxsdk.Maps.Style style) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a handle is already bound, as when the runtime makes this wrapper for an existing
            // Java instance, returning early avoids creating a second Java object.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Three slots, in descriptor order: 0 MapView, 1 MapboxMap, 2 Style.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((mapView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mapView).Handle);
                __args [1] = new JniArgumentValue ((mapboxMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mapboxMap).Handle);
                __args [2] = new JniArgumentValue ((style == null) ? IntPtr.Zero : ((global::Java.Lang.Object) style).Handle);
                // StartCreateInstance allocates the Java object for the runtime type, so a managed
                // subclass gets its own Java class instead of this one.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/mapbox/mapboxsdk/maps/MapView;Lcom/mapbox/mapboxsdk/maps/MapboxMap;Lcom/mapbox/mapboxsdk/maps/Style;)V", ((object) this).GetType (), __args);
                // Binds the new reference to this wrapper before FinishCreateInstance runs the
                // Java constructor, so overridden methods called during construction can find this
                // peer.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor with the same descriptor and arguments.
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/mapbox/mapboxsdk/maps/MapView;Lcom/mapbox/mapboxsdk/maps/MapboxMap;Lcom/mapbox/mapboxsdk/maps/Style;)V", this, __args);
            } finally {
                // These three calls keep each argument alive until the Java constructor has
                // returned.
                global::System.GC.KeepAlive (mapView);
                global::System.GC.KeepAlive (mapboxMap);
                global::System.GC.KeepAlive (style);
            }
        }

#pragma warning restore 1591

#pragma warning disable 1591

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolManager']/constructor[@name='SymbolManager' and count(parameter)=4 and parameter[1][@type='com.mapbox.mapboxsdk.maps.MapView'] and parameter[2][@type='com.mapbox.mapboxsdk.maps.MapboxMap'] and parameter[3][@type='com.mapbox.mapboxsdk.maps.Style'] and parameter[4][@type='java.lang.String']]"
        [global::Android.Runtime.Register (".ctor", "(Lcom/mapbox/mapboxsdk/maps/MapView;Lcom/mapbox/mapboxsdk/maps/MapboxMap;Lcom/mapbox/mapboxsdk/maps/Style;Ljava/lang/String;)V", "")]
        public unsafe SymbolManager (global::Com.Mapbox.Mapboxsdk.Maps.MapView mapView, global::Com.Mapbox.Mapboxsdk.Maps.MapboxMap mapboxMap, global::Com.Mapbox.Mapboxsdk.Maps.Style style, string belowLayerId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when the wrapper is already bound to a Java object.
            if (Handle != IntPtr.Zero)
                return;

            // belowLayerId becomes a temporary Java string, created before try so the finally can
            // delete it.
            IntPtr native_belowLayerId = JNIEnv.NewString (belowLayerId);
            try {
                // Four slots: the three map objects followed by the layer-id string.
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                __args [0] = new JniArgumentValue ((mapView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mapView).Handle);
                __args [1] = new JniArgumentValue ((mapboxMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mapboxMap).Handle);
                __args [2] = new JniArgumentValue ((style == null) ? IntPtr.Zero : ((global::Java.Lang.Object) style).Handle);
                // Slot 3 carries the Java string made from belowLayerId.
                __args [3] = new JniArgumentValue (native_belowLayerId);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/mapbox/mapboxsdk/maps/MapView;Lcom/mapbox/mapboxsdk/maps/MapboxMap;Lcom/mapbox/mapboxsdk/maps/Style;Ljava/lang/String;)V", ((object) this).GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/mapbox/mapboxsdk/maps/MapView;Lcom/mapbox/mapboxsdk/maps/MapboxMap;Lcom/mapbox/mapboxsdk/maps/Style;Ljava/lang/String;)V", this, __args);
            } finally {
                // Deletes the temporary string before keeping the other arguments alive, whatever
                // the outcome of construction.
                JNIEnv.DeleteLocalRef (native_belowLayerId);
                global::System.GC.KeepAlive (mapView);
                global::System.GC.KeepAlive (mapboxMap);
                global::System.GC.KeepAlive (style);
            }
        }

#pragma warning restore 1591

#pragma warning disable 1591

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='SymbolManager']/constructor[@name='SymbolManager' and count(parameter)=5 and parameter[1][@type='com.mapbox.mapboxsdk.maps.MapView'] and parameter[2][@type='com.mapbox.mapboxsdk.maps.MapboxMap'] and parameter[3][@type='com.mapbox.mapboxsdk.maps.Style'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='com.mapbox.mapboxsdk.style.sources.GeoJsonOptions']]"
        [global::Android.Runtime.Register (".ctor", "(Lcom/mapbox/mapboxsdk/maps/MapView;Lcom/mapbox/mapboxsdk/maps/MapboxMap;Lcom/mapbox/mapboxsdk/maps/Style;Ljava/lang/String;Lcom/mapbox/mapboxsdk/style/sources/GeoJsonOptions;)V", "")]
        public unsafe SymbolManager (global::Com.Mapbox.Mapboxsdk.Maps.MapView mapView, global::Com.Mapbox.Mapboxsdk.Maps.MapboxMap mapboxMap, global::Com.Mapbox.Mapboxsdk.Maps.Style style, string belowLayerId, global::Com.Mapbox.Mapboxsdk.Style.Sources.GeoJsonOptions geoJsonOptions) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when a Java peer already exists.
            if (Handle != IntPtr.Zero)
                return;

            // Temporary Java string for belowLayerId, released in the finally.
            IntPtr native_belowLayerId = JNIEnv.NewString (belowLayerId);
            try {
                // Five slots: 0 MapView, 1 MapboxMap, 2 Style, 3 layer-id string, 4
                // GeoJsonOptions.
                JniArgumentValue* __args = stackalloc JniArgumentValue [5];
                __args [0] = new JniArgumentValue ((mapView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mapView).Handle);
                __args [1] = new JniArgumentValue ((mapboxMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mapboxMap).Handle);
                __args [2] = new JniArgumentValue ((style == null) ? IntPtr.Zero : ((global::Java.Lang.Object) style).Handle);
                __args [3] = new JniArgumentValue (native_belowLayerId);
                // A null geoJsonOptions is passed as IntPtr.Zero.
                __args [4] = new JniArgumentValue ((geoJsonOptions == null) ? IntPtr.Zero : ((global::Java.Lang.Object) geoJsonOptions).Handle);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/mapbox/mapboxsdk/maps/MapView;Lcom/mapbox/mapboxsdk/maps/MapboxMap;Lcom/mapbox/mapboxsdk/maps/Style;Ljava/lang/String;Lcom/mapbox/mapboxsdk/style/sources/GeoJsonOptions;)V", ((object) this).GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/mapbox/mapboxsdk/maps/MapView;Lcom/mapbox/mapboxsdk/maps/MapboxMap;Lcom/mapbox/mapboxsdk/maps/Style;Ljava/lang/String;Lcom/mapbox/mapboxsdk/style/sources/GeoJsonOptions;)V", this, __args);
            } finally {
                // Releases the layer-id string and keeps the four reference-type arguments alive
                // until construction ends.
                JNIEnv.DeleteLocalRef (native_belowLayerId);
                global::System.GC.KeepAlive (mapView);
                global::System.GC.KeepAlive (mapboxMap);
                global::System.GC.KeepAlive (style);
                global::System.GC.KeepAlive (geoJsonOptions);
            }
        }
#pragma warning restore 1591
    }
}
