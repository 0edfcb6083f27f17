/*
 * Wraps a Java game-video-file media object so that managed code can read and write its three
 * string fields and call its checkArgs, serialize, unserialize and type methods through JNI. All
 * field access and outgoing calls go through the shared static _members table, keyed by Java
 * name-and-descriptor strings. Each virtual method has a static n_ callback and a lazily cached
 * delegate, so a call made from Java on an instance with a managed subclass is routed back to the
 * overriding C# method. Strings passed in become temporary JNI local references, which are deleted
 * in finally blocks after the call.
 */
using Android.OS;
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Tencent.MM.Opensdk.Modelmsg
{
    [Register("com/tencent/mm/opensdk/modelmsg/WXGameVideoFileObject", DoNotGenerateAcw = true)]
    public partial class WXGameVideoFileObject : Java.Lang.Object, WXMediaMessage.IMediaObject
    {
        /// <summary>
        /// These are C# constants, so their values are copied into calling code when it is built.
        /// They must equal the Java constants they are registered against; a changed Java value
        /// would not be seen here.
        /// </summary>
        public static class InterfaceConsts
        {
            [Register("TYPE_APPBRAND")]
            public const int TypeAppbrand = 33;
            [Register("TYPE_APPDATA")]
            public const int TypeAppdata = 7;
            [Register("TYPE_BUSINESS_CARD")]
            public const int TypeBusinessCard = 45;
            [Register("TYPE_CARD_SHARE")]
            public const int TypeCardShare = 16;
            [Register("TYPE_DESIGNER_SHARED")]
            public const int TypeDesignerShared = 25;
            [Register("TYPE_DEVICE_ACCESS")]
            public const int TypeDeviceAccess = 12;
            [Register("TYPE_EMOJI")]
            public const int TypeEmoji = 8;
            [Register("TYPE_EMOJILIST_SHARED")]
            public const int TypeEmojilistShared = 27;
            [Register("TYPE_EMOTICON_GIFT")]
            public const int TypeEmoticonGift = 11;
            [Register("TYPE_EMOTICON_SHARED")]
            public const int TypeEmoticonShared = 15;
            [Register("TYPE_EMOTIONLIST_SHARED")]
            public const int TypeEmotionlistShared = 26;
            [Register("TYPE_FILE")]
            public const int TypeFile = 6;
            [Register("TYPE_GAME_VIDEO_FILE")]
            public const int TypeGameVideoFile = 39;
            [Register("TYPE_GIFTCARD")]
            public const int TypeGiftcard = 34;
            [Register("TYPE_IMAGE")]
            public const int TypeImage = 2;
            [Register("TYPE_LOCATION")]
            public const int TypeLocation = 30;
            [Register("TYPE_LOCATION_SHARE")]
            public const int TypeLocationShare = 17;
            [Register("TYPE_MALL_PRODUCT")]
            public const int TypeMallProduct = 13;
            [Register("TYPE_MUSIC")]
            public const int TypeMusic = 3;
            [Register("TYPE_NOTE")]
            public const int TypeNote = 24;
            [Register("TYPE_OLD_TV")]
            public const int TypeOldTv = 14;
            [Register("TYPE_OPENSDK_APPBRAND")]
            public const int TypeOpensdkAppbrand = 36;
            [Register("TYPE_OPENSDK_APPBRAND_WEISHIVIDEO")]
            public const int TypeOpensdkAppbrandWeishivideo = 46;
            [Register("TYPE_OPENSDK_WEWORK_OBJECT")]
            public const int TypeOpensdkWeworkObject = 49;
            [Register("TYPE_PRODUCT")]
            public const int TypeProduct = 10;
            [Register("TYPE_RECORD")]
            public const int TypeRecord = 19;
            [Register("TYPE_TEXT")]
            public const int TypeText = 1;
            [Register("TYPE_TV")]
            public const int TypeTv = 20;
            [Register("TYPE_UNKNOWN")]
            public const int TypeUnknown = 0;
            [Register("TYPE_URL")]
            public const int TypeUrl = 5;
            [Register("TYPE_VIDEO")]
            public const int TypeVideo = 4;
            [Register("TYPE_VIDEO_FILE")]
            public const int TypeVideoFile = 38;
        }

        /// <summary>
        /// Binds to the Java class by its JNI name. Every key used with it below, such as
        /// "filePath.Ljava/lang/String;", must match the Java member name and type descriptor
        /// exactly, or the lookup fails at run time rather than at build time.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/tencent/mm/opensdk/modelmsg/WXGameVideoFileObject", typeof(WXGameVideoFileObject));

        /// <summary>
        /// These hold one cached callback delegate for each overridable method. Each is filled the
        /// first time its Get...Handler method is asked for it, and is reused after that.
        /// </summary>
        private static Delegate cb_checkArgs;
        private static Delegate cb_serialize_Landroid_os_Bundle_;
        private static Delegate cb_type;
        private static Delegate cb_unserialize_Landroid_os_Bundle_;

        [Register("filePath")]
        public string FilePath
        {
            get
            {
                // GetObjectValue returns a new local reference to the Java string.
                JniObjectReference reference = _members.InstanceFields.GetObjectValue("filePath.Ljava/lang/String;", this);
                // TransferLocalRef hands that local reference to GetString, which releases it
                // after copying the characters, so repeated reads do not build up local
                // references.
                return JNIEnv.GetString(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                // NewString creates a Java string as a local reference.
                IntPtr nativeValue = JNIEnv.NewString(value);
                try
                {
                    _members.InstanceFields.SetValue("filePath.Ljava/lang/String;", this, new JniObjectReference(nativeValue));
                }
                finally
                {
                    // Deleting the local reference after SetValue does not free the string,
                    // because the Java field now holds its own reference to the same object.
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }
        }

        /// <summary>
        /// Same read and write pattern as FilePath, applied to the Java field thumbUrl.
        /// </summary>
        [Register("thumbUrl")]
        public string ThumbUrl
        {
            get
            {
                JniObjectReference reference = _members.InstanceFields.GetObjectValue("thumbUrl.Ljava/lang/String;", this);
                return JNIEnv.GetString(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                IntPtr nativeValue = JNIEnv.NewString(value);
                try
                {
                    _members.InstanceFields.SetValue("thumbUrl.Ljava/lang/String;", this, new JniObjectReference(nativeValue));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }
        }

        /// <summary>
        /// Same read and write pattern as FilePath, applied to the Java field videoUrl.
        /// </summary>
        [Register("videoUrl")]
        public string VideoUrl
        {
            get
            {
                JniObjectReference reference = _members.InstanceFields.GetObjectValue("videoUrl.Ljava/lang/String;", this);
                return JNIEnv.GetString(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                IntPtr nativeValue = JNIEnv.NewString(value);
                try
                {
                    _members.InstanceFields.SetValue("videoUrl.Ljava/lang/String;", this, new JniObjectReference(nativeValue));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }
        }

        /// <summary>
        /// Raw JNI handle of the Java class, for use by other code in this assembly.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Gives the base Java.Lang.Object machinery this class's member table.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType let the runtime tell an instance of exactly this type
        /// apart from a managed subclass when it dispatches calls.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object. The transfer value states whether this wrapper takes over
        /// the passed reference or leaves it with the caller.
        /// </summary>
        protected WXGameVideoFileObject(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe WXGameVideoFileObject()
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "()V";
            // If a Java object is already attached to this wrapper, the constructor returns
            // without creating a second one.
            if (((Java.Lang.Object)this).Handle != IntPtr.Zero)
                return;

            // StartCreateInstance and FinishCreateInstance together create the Java object and run
            // its "()V" constructor. Passing GetType() lets a managed subclass be created as its
            // own Java peer.
            JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
            // The wrapper takes over the new local reference before construction finishes, so
            // FinishCreateInstance can act on this object.
            SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, null);
        }

        [Register(".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe WXGameVideoFileObject(string p0, string p1, string p2)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
            if (((Java.Lang.Object)this).Handle != IntPtr.Zero)
                return;

            // The three strings are passed in the same order as the three String parameters in the
            // signature: p0, then p1, then p2.
            IntPtr nativeP0 = JNIEnv.NewString(p0);
            IntPtr nativeP1 = JNIEnv.NewString(p1);
            IntPtr nativeP2 = JNIEnv.NewString(p2);
            try
            {
                // The argument array lives on the stack for this call only, and its slots must
                // follow the order of the signature.
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(nativeP0);
                args[1] = new JniArgumentValue(nativeP1);
                args[2] = new JniArgumentValue(nativeP2);
                JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // All three local references are deleted even if creating the instance throws.
                JNIEnv.DeleteLocalRef(nativeP0);
                JNIEnv.DeleteLocalRef(nativeP1);
                JNIEnv.DeleteLocalRef(nativeP2);
            }
        }

        /// <summary>
        /// Supplies the delegate through which Java calls back into CheckArgs. Its name is the
        /// third argument of the Register attribute on CheckArgs.
        /// </summary>
        private static Delegate GetCheckArgsHandler()
        {
            if (cb_checkArgs == null)
                cb_checkArgs = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_CheckArgs));
            return cb_checkArgs;
        }

        private static bool n_CheckArgs(IntPtr jnienv, IntPtr native__this)
        {
            // Finds the managed wrapper for the Java object without taking ownership of the
            // reference. It then calls the virtual CheckArgs, so a C# override runs instead of the
            // Java method.
            WXGameVideoFileObject self = Java.Lang.Object.GetObject<WXGameVideoFileObject>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.CheckArgs();
        }

        [Register("checkArgs", "()Z", "GetCheckArgsHandler")]
        public virtual unsafe bool CheckArgs()
        {
            // Calls the Java checkArgs method and returns its boolean result unchanged.
            return _members.InstanceMethods.InvokeVirtualBooleanMethod("checkArgs.()Z", this, null);
        }

        private static Delegate GetSerialize_Landroid_os_Bundle_Handler()
        {
            if (cb_serialize_Landroid_os_Bundle_ == null)
                cb_serialize_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_Serialize_Landroid_os_Bundle_));
            return cb_serialize_Landroid_os_Bundle_;
        }

        private static void n_Serialize_Landroid_os_Bundle_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // Both references belong to the Java caller, so they are wrapped with DoNotTransfer
            // and are not released here.
            WXGameVideoFileObject self = Java.Lang.Object.GetObject<WXGameVideoFileObject>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Bundle bundle = Java.Lang.Object.GetObject<Bundle>(native_p0, JniHandleOwnership.DoNotTransfer);
            self.Serialize(bundle);
        }

        [Register("serialize", "(Landroid/os/Bundle;)V", "GetSerialize_Landroid_os_Bundle_Handler")]
        public virtual unsafe void Serialize(Bundle p0)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // A null Bundle is sent to Java as a null reference rather than being rejected
                // here. How it is handled is left to the Java method.
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("serialize.(Landroid/os/Bundle;)V", this, args);
            }
            finally
            {
                // Only the raw handle of p0 reaches Java, so KeepAlive stops the garbage collector
                // from collecting the Bundle wrapper before the Java call returns.
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Lazily creates the callback delegate for type, as GetCheckArgsHandler does for
        /// checkArgs.
        /// </summary>
        private static Delegate GetTypeHandler()
        {
            if (cb_type == null)
                cb_type = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_Type));
            return cb_type;
        }

        private static int n_Type(IntPtr jnienv, IntPtr native__this)
        {
            WXGameVideoFileObject self = Java.Lang.Object.GetObject<WXGameVideoFileObject>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.Type();
        }

        [Register("type", "()I", "GetTypeHandler")]
        public virtual unsafe int Type()
        {
            // Returns the int that the Java type method produces. It can be compared with the
            // values in InterfaceConsts.
            return _members.InstanceMethods.InvokeVirtualInt32Method("type.()I", this, null);
        }

        private static Delegate GetUnserialize_Landroid_os_Bundle_Handler()
        {
            // Lazily creates the callback delegate for unserialize, in the same way as the other
            // handler methods.
            if (cb_unserialize_Landroid_os_Bundle_ == null)
                cb_unserialize_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_Unserialize_Landroid_os_Bundle_));
            return cb_unserialize_Landroid_os_Bundle_;
        }

        private static void n_Unserialize_Landroid_os_Bundle_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            WXGameVideoFileObject self = Java.Lang.Object.GetObject<WXGameVideoFileObject>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The incoming Bundle is wrapped without taking ownership, as in the serialize
            // callback.
            Bundle bundle = Java.Lang.Object.GetObject<Bundle>(native_p0, JniHandleOwnership.DoNotTransfer);
            self.Unserialize(bundle);
        }

        [Register("unserialize", "(Landroid/os/Bundle;)V", "GetUnserialize_Landroid_os_Bundle_Handler")]
        public virtual unsafe void Unserialize(Bundle p0)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
                // Uses the same null handling and KeepAlive protection as Serialize, but calls the
                // Java unserialize method.
                _members.InstanceMethods.InvokeVirtualVoidMethod("unserialize.(Landroid/os/Bundle;)V", this, args);
            }
            finally
            {
                GC.KeepAlive(p0);
            }
        }
    }
}
