/*
 * Exposes the static methods of the Java IntentUtils class to C#, each returning an Android Intent
 * wrapped as a managed Intent. Every wrapper follows one path: C# strings become new JNI local
 * string references, Java-backed arguments (Uri, File, Bundle) lend their existing handles or a
 * zero handle for null, and booleans pass as JNI booleans. All of these are packed into a
 * stack-allocated argument block in the exact order of the JNI signature. The call goes through
 * the shared static _members table, which finds the Java method by its name-and-signature key, and
 * GetObject turns the returned local reference into the managed Intent. Each finally block
 * releases the string references that wrapper created and keeps lent managed peers reachable until
 * Java has returned.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Java.Interop;
using Java.IO;

namespace Com.Blankj.Utilcode.Util
{
    /// <summary>
    /// DoNotGenerateAcw = true maps this managed type onto the existing Java class named in the
    /// attribute, so no new Java wrapper class is emitted and that Java class must be present in
    /// the app at run time. Deriving from Java.Lang.Object lets the runtime wrap a Java instance if
    /// one is handed back, though every wrapper below is static.
    /// </summary>
    [Register("com/blankj/utilcode/util/IntentUtils", DoNotGenerateAcw = true)]
    public sealed class IntentUtils : Java.Lang.Object
    {
        /// <summary>
        /// The one member table shared by the whole type; every wrapper resolves its target through
        /// _members.StaticMethods with a key of the form name.descriptor, so each key must match a
        /// Java method exactly or the lookup fails when that wrapper is called. Being static
        /// readonly, it is built once per type.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/blankj/utilcode/util/IntentUtils", typeof(IntentUtils));

        /// <summary>
        /// Returns the raw JNI class handle held by _members, for code inside this assembly that
        /// needs the jclass directly; it is the same value ThresholdClass returns.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// The Java.Lang.Object base reads this override to find the member table for this type;
        /// returning the static _members means instance and static calls share one lookup cache.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
        /// managed type this binding covers; both come from _members, so they stay consistent with
        /// the class name given to its constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when the runtime wraps an existing Java reference; transfer says how the new
        /// wrapper treats that reference, and the base constructor acts on it. Being internal, it
        /// keeps C# callers outside this assembly from creating instances.
        /// </summary>
        internal IntentUtils(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Calls the parameterless getShutdownIntent; with no arguments the argument pointer is
        /// null and there is no reference to release, so the getter needs no try/finally.
        /// GetShutdownIntent(bool) is the form that passes a flag.
        /// </summary>
        public static unsafe Intent ShutdownIntent
        {
            [Register("getShutdownIntent", "()Landroid/content/Intent;", "")]
            get
            {
                JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod(
                    "getShutdownIntent.()Landroid/content/Intent;", null);
                // TransferLocalRef hands the local reference in __result to GetObject, which owns
                // and releases it from here; the wrapper must not delete it again.
                return Java.Lang.Object.GetObject<Intent>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Forwards phoneNumber as a Java string to the one-argument getCallIntent; no parsing or
        /// validation of the number is done in this wrapper.
        /// </summary>
        [Register("getCallIntent", "(Ljava/lang/String;)Landroid/content/Intent;", "")]
        public static unsafe Intent GetCallIntent(string phoneNumber)
        {
            // NewString makes a JNI local reference owned by this method; it is created before the
            // try, so the finally only deletes a reference that was actually made.
            IntPtr native_phoneNumber = JNIEnv.NewString(phoneNumber);
            try
            {
                // stackalloc puts the argument block in the current stack frame, so it needs no
                // pinning and is gone when the method returns; its length, 1 here, must equal the
                // parameter count in the JNI descriptor.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_phoneNumber);
                // The key joins the Java method name and its JNI descriptor: (Ljava/lang/String;)
                // is one String parameter and Landroid/content/Intent; is the Intent return type;
                // _members uses the whole key to pick this overload among same-named ones.
                JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod(
                    "getCallIntent.(Ljava/lang/String;)Landroid/content/Intent;", __args);
                // The managed Intent is returned from inside the try, and the finally still runs
                // after the return value is computed, so the string reference is freed only once
                // Java is done with it.
                return Java.Lang.Object.GetObject<Intent>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Deleting after the call keeps the string valid while Java reads it; without the
                // delete, local references would pile up on a thread that keeps calling these
                // wrappers.
                JNIEnv.DeleteLocalRef(native_phoneNumber);
            }
        }

        /// <summary>
        /// Same as the one-argument GetCallIntent with isNewTask appended; the trailing Z in the
        /// descriptor is the JNI boolean, so the key differs only by that letter. Example:
        /// GetCallIntent(number, true) fills __args as [string ref, true].
        /// </summary>
        [Register("getCallIntent", "(Ljava/lang/String;Z)Landroid/content/Intent;", "")]
        public static unsafe Intent GetCallIntent(string phoneNumber, bool isNewTask)
        {
            IntPtr native_phoneNumber = JNIEnv.NewString(phoneNumber);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_phoneNumber);
                // The flag must sit at index 1 because Z is the second parameter in the
                // descriptor; the bool constructor of JniArgumentValue encodes it as a JNI
                // boolean.
                __args[1] = new JniArgumentValue(isNewTask);
                JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod(
                    "getCallIntent.(Ljava/lang/String;Z)Landroid/content/Intent;", __args);
                return Java.Lang.Object.GetObject<Intent>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_phoneNumber);
            }
        }

        /// <summary>
        /// Passes outUri's existing Java handle instead of creating a new reference, so this method
        /// has nothing to delete; only the managed Uri must stay alive through the call.
        /// </summary>
        [Register("getCaptureIntent", "(Landroid/net/Uri;)Landroid/content/Intent;", "")]
        public static unsafe Intent GetCaptureIntent(Android.Net.Uri outUri)
        {
            // The try frees no resource; it exists so GC.KeepAlive in the finally runs after the
            // Java call on every path, including when the call throws.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null outUri becomes IntPtr.Zero, which reaches Java as null; the cast to
                // Java.Lang.Object reads the peer's base Handle without creating a new reference.
                __args[0] = new JniArgumentValue((outUri == null) ? IntPtr.Zero : ((Java.Lang.Object)outUri).Handle);
                JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod(
                    "getCaptureIntent.(Landroid/net/Uri;)Landroid/content/Intent;", __args);
                return Java.Lang.Object.GetObject<Intent>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps outUri reachable until here; without it the managed peer could be
                // collected and its handle released while Java is still using the raw handle read
                // earlier.
                GC.KeepAlive(outUri);
            }
        }

        /// <summary>
        /// Uri handle first and isNewTask second, matching (Landroid/net/Uri;Z); null handling and
        /// the KeepAlive rule match the one-argument form.
        /// </summary>
        [Register("getCaptureIntent", "(Landroid/net/Uri;Z)Landroid/content/Intent;", "")]
        public static unsafe Intent GetCaptureIntent(Android.Net.Uri outUri, bool isNewTask)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((outUri == null) ? IntPtr.Zero : ((Java.Lang.Object)outUri).Handle);
                __args[1] = new JniArgumentValue(isNewTask);
                JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod(
                    "getCaptureIntent.(Landroid/net/Uri;Z)Landroid/content/Intent;", __args);
                return Java.Lang.Object.GetObject<Intent>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(outUri);
            }
        }

        /// <summary>
        /// Creates two Java strings, pkg then cls, and passes them in that order. Both parameters
        /// are String in the descriptor, so swapped slots would still resolve and call the same
        /// Java method, with the values reversed; only the slot order keeps them right.
        /// </summary>
        [Register("getComponentIntent", "(Ljava/lang/String;Ljava/lang/String;)Landroid/content/Intent;", "")]
        public static unsafe Intent GetComponentIntent(string pkg, string cls)
        {
            IntPtr native_pkg = JNIEnv.NewString(pkg);
            IntPtr native_cls = JNIEnv.NewString(cls);
            try
            {
                // Two slots for the two String parameters; slot 0 must hold the pkg reference and
                // slot 1 the cls reference.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_pkg);
                __args[1] = new JniArgumentValue(native_cls);
                JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod(
                    "getComponentIntent.(Ljava/lang/String;Ljava/lang/String;)Landroid/content/Intent;", __args);
                return Java.Lang.Object.GetObject<Intent>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Both strings are deleted after the call; the references are independent, so the
                // order of the two deletes does not matter.
                JNIEnv.DeleteLocalRef(native_pkg);
                JNIEnv.DeleteLocalRef(native_cls);
            }
        }

        /// <summary>
        /// Adds a Bundle after the two strings; the Bundle only lends its handle, so the finally
        /// deletes just the two strings this method created and keeps bundle alive with
        /// GC.KeepAlive.
        /// </summary>
        [Register("getComponentIntent", "(Ljava/lang/String;Ljava/lang/String;Landroid/os/Bundle;)Landroid/content/Intent;", "")]
        public static unsafe Intent GetComponentIntent(string pkg, string cls, Android.OS.Bundle bundle)
        {
            IntPtr native_pkg = JNIEnv.NewString(pkg);
            IntPtr native_cls = JNIEnv.NewString(cls);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_pkg);
                __args[1] = new JniArgumentValue(native_cls);
                // A null bundle is sent as a zero handle, i.e. Java null; a non-null one lends its
                // own handle, which is why it is kept alive rather than deleted.
                __args[2] = new JniArgumentValue((bundle == null) ? IntPtr.Zero : ((Java.Lang.Object)bundle).Handle);
                JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod(
                    "getComponentIntent.(Ljava/lang/String;Ljava/lang/String;Landroid/os/Bundle;)Landroid/content/Intent;", __args);
                return Java.Lang.Object.GetObject<Intent>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_pkg);
                JNIEnv.DeleteLocalRef(native_cls);
                // KeepAlive comes last so bundle stays reachable at least until both string
                // deletes have run, well after Java has returned.
                GC.KeepAlive(bundle);
            }
        }

        /// <summary>
        /// Four-argument form with slots pkg, cls, bundle, isNewTask, matching (String, String,
        /// Bundle, Z). Example: GetComponentIntent(p, c, null, true) fills __args as [p ref, c ref,
        /// IntPtr.Zero, true].
        /// </summary>
        [Register("getComponentIntent", "(Ljava/lang/String;Ljava/lang/String;Landroid/os/Bundle;Z)Landroid/content/Intent;", "")]
        public static unsafe Intent GetComponentIntent(string pkg, string cls, Android.OS.Bundle bundle, bool isNewTask)
        {
            IntPtr native_pkg = JNIEnv.NewString(pkg);
            IntPtr native_cls = JNIEnv.NewString(cls);
            try
            {
                // Four slots, one per parameter in the descriptor; the count and the order must
                // both match it.
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue(native_pkg);
                __args[1] = new JniArgumentValue(native_cls);
                __args[2] = new JniArgumentValue((bundle == null) ? IntPtr.Zero : ((Java.Lang.Object)bundle).Handle);
                __args[3] = new JniArgumentValue(isNewTask);
                JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod(
                    "getComponentIntent.(Ljava/lang/String;Ljava/lang/String;Landroid/os/Bundle;Z)Landroid/content/Intent;", __args);
                return Java.Lang.Object.GetObject<Intent>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_pkg);
                JNIEnv.DeleteLocalRef(native_cls);
                GC.KeepAlive(bundle);
            }
        }

        /// <summary>
        /// Skips the Bundle and puts isNewTask in the third slot; since the descriptor ends in Z
        /// rather than a Bundle, _members resolves a different Java overload from the four-argument
        /// form. No peer is lent, so only the two strings need releasing.
        /// </summary>
        [Register("getComponentIntent", "(Ljava/lang/String;Ljava/lang/String;Z)Landroid/content/Intent;", "")]
        public static unsafe Intent GetComponentIntent(string pkg, string cls, bool isNewTask)
        {
            IntPtr native_pkg = JNIEnv.NewString(pkg);
            IntPtr native_cls = JNIEnv.NewString(cls);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_pkg);
                __args[1] = new JniArgumentValue(native_cls);
                __args[2] = new JniArgumentValue(isNewTask);
                JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod(
                    "getComponentIntent.(Ljava/lang/String;Ljava/lang/String;Z)Landroid/content/Intent;", __args);
                return Java.Lang.Object.GetObject<Intent>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_pkg);
                JNIEnv.DeleteLocalRef(native_cls);
            }
        }

        /// <summary>
        /// Same shape as GetCallIntent(string) but resolved by the getDialIntent key; the phone
        /// number goes through unchanged as a single Java string.
        /// </summary>
        [Register("getDialIntent", "(Ljava/lang/String;)Landroid/content/Intent;", "")]
        public static unsafe Intent GetDialIntent(string phoneNumber)
        {
            IntPtr native_phoneNumber = JNIEnv.NewString(phoneNumber);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_phoneNumber);
                JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod(
                    "getDialIntent.(Ljava/lang/String;)Landroid/content/Intent;", __args);
                return Java.Lang.Object.GetObject<Intent>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_phoneNumber);
            }
        }

        /// <summary>
        /// Two slots, phone number then isNewTask, matching (Ljava/lang/String;Z); the string
        /// reference is freed in the finally as in the one-argument form.
        /// </summary>
        [Register("getDialIntent", "(Ljava/lang/String;Z)Landroid/content/Intent;", "")]
        public static unsafe Intent GetDialIntent(string phoneNumber, bool isNewTask)
        {
            IntPtr native_phoneNumber = JNIEnv.NewString(phoneNumber);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_phoneNumber);
                __args[1] = new JniArgumentValue(isNewTask);
                JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod(
                    "getDialIntent.(Ljava/lang/String;Z)Landroid/content/Intent;", __args);
                return Java.Lang.Object.GetObject<Intent>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_phoneNumber);
            }
        }

        /// <summary>
        /// Takes a Java.IO.File peer rather than a path string; its handle is only lent to the
        /// call, so nothing is deleted and the finally just keeps file alive.
        /// </summary>
        [Register("getInstallAppIntent", "(Ljava/io/File;)Landroid/content/Intent;", "")]
        public static unsafe Intent GetInstallAppIntent(File file)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null file is sent as IntPtr.Zero, which Java receives as null.
                __args[0] = new JniArgumentValue((file == null) ? IntPtr.Zero : ((Java.Lang.Object)file).Handle);
                JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod(
                    "getInstallAppIntent.(Ljava/io/File;)Landroid/content/Intent;", __args);
                return Java.Lang.Object.GetObject<Intent>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(file);
            }
        }

        /// <summary>
        /// File handle first, isNewTask second, matching (Ljava/io/File;Z); cleanup is the same
        /// KeepAlive as the one-argument File form.
        /// </summary>
        [Register("getInstallAppIntent", "(Ljava/io/File;Z)Landroid/content/Intent;", "")]
        public static unsafe Intent GetInstallAppIntent(File file, bool isNewTask)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((file == null) ? IntPtr.Zero : ((Java.Lang.Object)file).Handle);
                __args[1] = new JniArgumentValue(isNewTask);
                JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod(
                    "getInstallAppIntent.(Ljava/io/File;Z)Landroid/content/Intent;", __args);
                return Java.Lang.Object.GetObject<Intent>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(file);
            }
        }

        /// <summary>
        /// Mixes both argument kinds: authority is a new Java string this method owns and deletes,
        /// while file is only lent and kept alive. Example: GetInstallAppIntent(f, a) fills __args
        /// as [f's handle, a ref].
        /// </summary>
        [Register("getInstallAppIntent", "(Ljava/io/File;Ljava/lang/String;)Landroid/content/Intent;", "")]
        public static unsafe Intent GetInstallAppIntent(File file, string authority)
        {
            IntPtr native_authority = JNIEnv.NewString(authority);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((file == null) ? IntPtr.Zero : ((Java.Lang.Object)file).Handle);
                __args[1] = new JniArgumentValue(native_authority);
                JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod(
                    "getInstallAppIntent.(Ljava/io/File;Ljava/lang/String;)Landroid/content/Intent;", __args);
                return Java.Lang.Object.GetObject<Intent>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // The string is deleted and the File kept alive in the same finally, so both
                // happen after the Java call whether it returns or throws.
                JNIEnv.DeleteLocalRef(native_authority);
                GC.KeepAlive(file);
            }
        }

        /// <summary>
        /// Three slots in the order file, authority, isNewTask, matching (File, String, Z); cleanup
        /// is the same as in the File-and-authority form.
        /// </summary>
        [Register("getInstallAppIntent", "(Ljava/io/File;Ljava/lang/String;Z)Landroid/content/Intent;", "")]
        public static unsafe Intent GetInstallAppIntent(File file, string authority, bool isNewTask)
        {
            IntPtr native_authority = JNIEnv.NewString(authority);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue((file == null) ? IntPtr.Zero : ((Java.Lang.Object)file).Handle);
                __args[1] = new JniArgumentValue(native_authority);
                __args[2] = new JniArgumentValue(isNewTask);
                JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod(
                    "getInstallAppIntent.(Ljava/io/File;Ljava/lang/String;Z)Landroid/content/Intent;", __args);
                return Java.Lang.Object.GetObject<Intent>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_authority);
                GC.KeepAlive(file);
            }
        }

        /// <summary>
        /// Path-string form: the path is turned into a Java string and no File peer is involved;
        /// this wrapper does not check that the path exists.
        /// </summary>
        [Register("getInstallAppIntent", "(Ljava/lang/String;)Landroid/content/Intent;", "")]
        public static unsafe Intent GetInstallAppIntent(string filePath)
        {
            IntPtr native_filePath = JNIEnv.NewString(filePath);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_filePath);
                JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod(
                    "getInstallAppIntent.(Ljava/lang/String;)Landroid/content/Intent;", __args);
                return Java.Lang.Object.GetObject<Intent>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_filePath);
            }
        }

        /// <summary>
        /// Path plus isNewTask; the only differences from the previous overload are the trailing Z
        /// in the key and the second slot.
        /// </summary>
        [Register("getInstallAppIntent", "(Ljava/lang/String;Z)Landroid/content/Intent;", "")]
        public static unsafe Intent GetInstallAppIntent(string filePath, bool isNewTask)
        {
            IntPtr native_filePath = JNIEnv.NewString(filePath);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_filePath);
                __args[1] = new JniArgumentValue(isNewTask);
                JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod(
                    "getInstallAppIntent.(Ljava/lang/String;Z)Landroid/content/Intent;", __args);
                return Java.Lang.Object.GetObject<Intent>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_filePath);
            }
        }

        /// <summary>
        /// Two strings, filePath then authority; both are String in the descriptor, so as with pkg
        /// and cls, only the slot order keeps the two values from being swapped.
        /// </summary>
        [Register("getInstallAppIntent", "(Ljava/lang/String;Ljava/lang/String;)Landroid/content/Intent;", "")]
        public static unsafe Intent GetInstallAppIntent(string filePath, string authority)
        {
            IntPtr native_filePath = JNIEnv.NewString(filePath);
            IntPtr native_authority = JNIEnv.NewString(authority);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_filePath);
                __args[1] = new JniArgumentValue(native_authority);
                JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod(
                    "getInstallAppIntent.(Ljava/lang/String;Ljava/lang/String;)Landroid/content/Intent;", __args);
                return Java.Lang.Object.GetObject<Intent>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_filePath);
                JNIEnv.DeleteLocalRef(native_authority);
            }
        }

        /// <summary>
        /// Three slots, filePath, authority, isNewTask. A string first argument selects this
        /// overload over the File form in C#, because a string does not convert to Java.IO.File.
        /// </summary>
        [Register("getInstallAppIntent", "(Ljava/lang/String;Ljava/lang/String;Z)Landroid/content/Intent;", "")]
        public static unsafe Intent GetInstallAppIntent(string filePath, string authority, bool isNewTask)
        {
            IntPtr native_filePath = JNIEnv.NewString(filePath);
            IntPtr native_authority = JNIEnv.NewString(authority);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_filePath);
                __args[1] = new JniArgumentValue(native_authority);
                __args[2] = new JniArgumentValue(isNewTask);
                JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod(
                    "getInstallAppIntent.(Ljava/lang/String;Ljava/lang/String;Z)Landroid/content/Intent;", __args);
                return Java.Lang.Object.GetObject<Intent>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_filePath);
                JNIEnv.DeleteLocalRef(native_authority);
            }
        }

        /// <summary>
        /// Sends the package name as one Java string; the name is not checked here, so an unknown
        /// package reaches Java unchanged.
        /// </summary>
        [Register("getLaunchAppDetailsSettingsIntent", "(Ljava/lang/String;)Landroid/content/Intent;", "")]
        public static unsafe Intent GetLaunchAppDetailsSettingsIntent(string pkg)
        {
            IntPtr native_pkg = JNIEnv.NewString(pkg);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_pkg);
                JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod(
                    "getLaunchAppDetailsSettingsIntent.(Ljava/lang/String;)Landroid/content/Intent;", __args);
                return Java.Lang.Object.GetObject<Intent>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_pkg);
            }
        }

        /// <summary>
        /// Package name in slot 0 and isNewTask in slot 1, matching (Ljava/lang/String;Z).
        /// </summary>
        [Register("getLaunchAppDetailsSettingsIntent", "(Ljava/lang/String;Z)Landroid/content/Intent;", "")]
        public static unsafe Intent GetLaunchAppDetailsSettingsIntent(string pkg, bool isNewTask)
        {
            IntPtr native_pkg = JNIEnv.NewString(pkg);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_pkg);
                __args[1] = new JniArgumentValue(isNewTask);
                JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod(
                    "getLaunchAppDetailsSettingsIntent.(Ljava/lang/String;Z)Landroid/content/Intent;", __args);
                return Java.Lang.Object.GetObject<Intent>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_pkg);
            }
        }

        /// <summary>
        /// Single package-name argument, same pattern as GetLaunchAppDetailsSettingsIntent but
        /// resolved by the getLaunchAppIntent key.
        /// </summary>
        [Register("getLaunchAppIntent", "(Ljava/lang/String;)Landroid/content/Intent;", "")]
        public static unsafe Intent GetLaunchAppIntent(string pkg)
        {
            IntPtr native_pkg = JNIEnv.NewString(pkg);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_pkg);
                JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod(
                    "getLaunchAppIntent.(Ljava/lang/String;)Landroid/content/Intent;", __args);
                return Java.Lang.Object.GetObject<Intent>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_pkg);
            }
        }

        /// <summary>
        /// Package name then isNewTask; the package string reference is deleted after the call as
        /// in the one-argument form.
        /// </summary>
        [Register("getLaunchAppIntent", "(Ljava/lang/String;Z)Landroid/content/Intent;", "")]
        public static unsafe Intent GetLaunchAppIntent(string pkg, bool isNewTask)
        {
            IntPtr native_pkg = JNIEnv.NewString(pkg);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_pkg);
                __args[1] = new JniArgumentValue(isNewTask);
                JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod(
                    "getLaunchAppIntent.(Ljava/lang/String;Z)Landroid/content/Intent;", __args);
                return Java.Lang.Object.GetObject<Intent>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_pkg);
            }
        }

        /// <summary>
        /// Two strings, phoneNumber then content, both String in the descriptor; the message text
        /// is copied into a new Java string as given, with no length handling in this wrapper.
        /// </summary>
        [Register("getSendSmsIntent", "(Ljava/lang/String;Ljava/lang/String;)Landroid/content/Intent;", "")]
        public static unsafe Intent GetSendSmsIntent(string phoneNumber, string content)
        {
            IntPtr native_phoneNumber = JNIEnv.NewString(phoneNumber);
            IntPtr native_content = JNIEnv.NewString(content);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_phoneNumber);
                __args[1] = new JniArgumentValue(native_content);
                JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod(
                    "getSendSmsIntent.(Ljava/lang/String;Ljava/lang/String;)Landroid/content/Intent;", __args);
                return Java.Lang.Object.GetObject<Intent>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_phoneNumber);
                JNIEnv.DeleteLocalRef(native_content);
            }
        }

        /// <summary>
        /// Adds isNewTask as the third slot; both string references are deleted after the call
        /// whether it returns or throws.
        /// </summary>
        [Register("getSendSmsIntent", "(Ljava/lang/String;Ljava/lang/String;Z)Landroid/content/Intent;", "")]
        public static unsafe Intent GetSendSmsIntent(string phoneNumber, string content, bool isNewTask)
        {
            IntPtr native_phoneNumber = JNIEnv.NewString(phoneNumber);
            IntPtr native_content = JNIEnv.NewString(content);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_phoneNumber);
                __args[1] = new JniArgumentValue(native_content);
                __args[2] = new JniArgumentValue(isNewTask);
                JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod(
                    "getSendSmsIntent.(Ljava/lang/String;Ljava/lang/String;Z)Landroid/content/Intent;", __args);
                return Java.Lang.Object.GetObject<Intent>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_phoneNumber);
                JNIEnv.DeleteLocalRef(native_content);
            }
        }

        /// <summary>
        /// Caption text becomes a new Java string and the image is a lent Uri handle; the finally
        /// deletes the string and keeps the Uri alive. The image can be given as Uri, File or path
        /// string, each with and without isNewTask, and C# picks among these six overloads by the
        /// static type of the second argument.
        /// </summary>
        [Register("getShareImageIntent", "(Ljava/lang/String;Landroid/net/Uri;)Landroid/content/Intent;", "")]
        public static unsafe Intent GetShareImageIntent(string content, Android.Net.Uri imagePath)
        {
            IntPtr native_content = JNIEnv.NewString(content);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_content);
                // A null imagePath is sent as Java null through IntPtr.Zero.
                __args[1] = new JniArgumentValue((imagePath == null) ? IntPtr.Zero : ((Java.Lang.Object)imagePath).Handle);
                JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod(
                    "getShareImageIntent.(Ljava/lang/String;Landroid/net/Uri;)Landroid/content/Intent;", __args);
                return Java.Lang.Object.GetObject<Intent>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_content);
                GC.KeepAlive(imagePath);
            }
        }

        /// <summary>
        /// Uri form with isNewTask in the third slot, matching (String, Uri, Z).
        /// </summary>
        [Register("getShareImageIntent", "(Ljava/lang/String;Landroid/net/Uri;Z)Landroid/content/Intent;", "")]
        public static unsafe Intent GetShareImageIntent(string content, Android.Net.Uri imagePath, bool isNewTask)
        {
            IntPtr native_content = JNIEnv.NewString(content);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_content);
                __args[1] = new JniArgumentValue((imagePath == null) ? IntPtr.Zero : ((Java.Lang.Object)imagePath).Handle);
                __args[2] = new JniArgumentValue(isNewTask);
                JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod(
                    "getShareImageIntent.(Ljava/lang/String;Landroid/net/Uri;Z)Landroid/content/Intent;", __args);
                return Java.Lang.Object.GetObject<Intent>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_content);
                GC.KeepAlive(imagePath);
            }
        }

        /// <summary>
        /// File form: handled like the Uri form, but the descriptor names java/io/File, so a
        /// different Java overload is resolved.
        /// </summary>
        [Register("getShareImageIntent", "(Ljava/lang/String;Ljava/io/File;)Landroid/content/Intent;", "")]
        public static unsafe Intent GetShareImageIntent(string content, File image)
        {
            IntPtr native_content = JNIEnv.NewString(content);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_content);
                __args[1] = new JniArgumentValue((image == null) ? IntPtr.Zero : ((Java.Lang.Object)image).Handle);
                JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod(
                    "getShareImageIntent.(Ljava/lang/String;Ljava/io/File;)Landroid/content/Intent;", __args);
                return Java.Lang.Object.GetObject<Intent>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_content);
                GC.KeepAlive(image);
            }
        }

        /// <summary>
        /// File form with isNewTask third; the File is lent and kept alive, the caption string is
        /// deleted.
        /// </summary>
        [Register("getShareImageIntent", "(Ljava/lang/String;Ljava/io/File;Z)Landroid/content/Intent;", "")]
        public static unsafe Intent GetShareImageIntent(string content, File image, bool isNewTask)
        {
            IntPtr native_content = JNIEnv.NewString(content);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_content);
                __args[1] = new JniArgumentValue((image == null) ? IntPtr.Zero : ((Java.Lang.Object)image).Handle);
                __args[2] = new JniArgumentValue(isNewTask);
                JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod(
                    "getShareImageIntent.(Ljava/lang/String;Ljava/io/File;Z)Landroid/content/Intent;", __args);
                return Java.Lang.Object.GetObject<Intent>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_content);
                GC.KeepAlive(image);
            }
        }

        /// <summary>
        /// Path form: caption and path are both new Java strings, so both are deleted and nothing
        /// needs KeepAlive. A bare null literal as the second C# argument is ambiguous among the
        /// string, Uri and File overloads, so the null must be typed.
        /// </summary>
        [Register("getShareImageIntent", "(Ljava/lang/String;Ljava/lang/String;)Landroid/content/Intent;", "")]
        public static unsafe Intent GetShareImageIntent(string content, string imagePath)
        {
            IntPtr native_content = JNIEnv.NewString(content);
            IntPtr native_imagePath = JNIEnv.NewString(imagePath);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_content);
                __args[1] = new JniArgumentValue(native_imagePath);
                JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod(
                    "getShareImageIntent.(Ljava/lang/String;Ljava/lang/String;)Landroid/content/Intent;", __args);
                return Java.Lang.Object.GetObject<Intent>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_content);
                JNIEnv.DeleteLocalRef(native_imagePath);
            }
        }

        /// <summary>
        /// Path form with isNewTask in the third slot, matching (String, String, Z).
        /// </summary>
        [Register("getShareImageIntent", "(Ljava/lang/String;Ljava/lang/String;Z)Landroid/content/Intent;", "")]
        public static unsafe Intent GetShareImageIntent(string content, string imagePath, bool isNewTask)
        {
            IntPtr native_content = JNIEnv.NewString(content);
            IntPtr native_imagePath = JNIEnv.NewString(imagePath);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_content);
                __args[1] = new JniArgumentValue(native_imagePath);
                __args[2] = new JniArgumentValue(isNewTask);
                JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod(
                    "getShareImageIntent.(Ljava/lang/String;Ljava/lang/String;Z)Landroid/content/Intent;", __args);
                return Java.Lang.Object.GetObject<Intent>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_content);
                JNIEnv.DeleteLocalRef(native_imagePath);
            }
        }

        /// <summary>
        /// Sends only the text, as one Java string, to the one-argument getShareTextIntent.
        /// </summary>
        [Register("getShareTextIntent", "(Ljava/lang/String;)Landroid/content/Intent;", "")]
        public static unsafe Intent GetShareTextIntent(string content)
        {
            IntPtr native_content = JNIEnv.NewString(content);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_content);
                JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod(
                    "getShareTextIntent.(Ljava/lang/String;)Landroid/content/Intent;", __args);
                return Java.Lang.Object.GetObject<Intent>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_content);
            }
        }

        /// <summary>
        /// Text then isNewTask; the text reference is deleted in the finally after Java returns.
        /// </summary>
        [Register("getShareTextIntent", "(Ljava/lang/String;Z)Landroid/content/Intent;", "")]
        public static unsafe Intent GetShareTextIntent(string content, bool isNewTask)
        {
            IntPtr native_content = JNIEnv.NewString(content);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_content);
                __args[1] = new JniArgumentValue(isNewTask);
                JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod(
                    "getShareTextIntent.(Ljava/lang/String;Z)Landroid/content/Intent;", __args);
                return Java.Lang.Object.GetObject<Intent>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_content);
            }
        }

        /// <summary>
        /// Only a boolean crosses to Java, so there is no reference to delete and no peer to keep
        /// alive; that is why this wrapper has no try/finally and passes the call result straight
        /// to GetObject.
        /// </summary>
        [Register("getShutdownIntent", "(Z)Landroid/content/Intent;", "")]
        public static unsafe Intent GetShutdownIntent(bool isNewTask)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(isNewTask);
            return Java.Lang.Object.GetObject<Intent>(_members.StaticMethods.InvokeObjectMethod(
                "getShutdownIntent.(Z)Landroid/content/Intent;", __args).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Sends the package name as a single Java string; no check that such a package is
        /// installed is made here.
        /// </summary>
        [Register("getUninstallAppIntent", "(Ljava/lang/String;)Landroid/content/Intent;", "")]
        public static unsafe Intent GetUninstallAppIntent(string pkg)
        {
            IntPtr native_pkg = JNIEnv.NewString(pkg);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_pkg);
                JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod(
                    "getUninstallAppIntent.(Ljava/lang/String;)Landroid/content/Intent;", __args);
                return Java.Lang.Object.GetObject<Intent>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_pkg);
            }
        }

        /// <summary>
        /// Package name then isNewTask, matching (Ljava/lang/String;Z); the string is freed after
        /// the call.
        /// </summary>
        [Register("getUninstallAppIntent", "(Ljava/lang/String;Z)Landroid/content/Intent;", "")]
        public static unsafe Intent GetUninstallAppIntent(string pkg, bool isNewTask)
        {
            IntPtr native_pkg = JNIEnv.NewString(pkg);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_pkg);
                __args[1] = new JniArgumentValue(isNewTask);
                JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod(
                    "getUninstallAppIntent.(Ljava/lang/String;Z)Landroid/content/Intent;", __args);
                return Java.Lang.Object.GetObject<Intent>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_pkg);
            }
        }
    }
}
