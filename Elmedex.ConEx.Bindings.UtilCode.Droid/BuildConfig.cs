/*
 * Mirrors the build constants of a Java class as C# compile-time constants and gives a managed
 * peer that wraps Java instances of that class. One static member table, keyed by the Java class
 * name, supplies the class handle, the threshold class and type, and the JNI calls the
 * constructors use. The public constructor keeps a handle the base constructor already set, or
 * else builds the Java object in a start, bind, finish sequence.
 */
using System;
using Android.Runtime;

namespace Com.Blankj.Utilcode
{
    // GENERATED FILE; DO NOT MODIFY!!! WILL BE OVERWRITTEN!!!
    [global::Android.Runtime.Register ("com/blankj/utilcode/BuildConfig", DoNotGenerateAcw=true)]
    public sealed class BuildConfig : global::Java.Lang.Object {

        /// <summary>
        /// Returns the same JNI class handle as ThresholdClass, read from the shared member table.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "XAPeerMembers preserve everywhere")]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "XAPeerMembers preserve everywhere")]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "XAPeerMembers preserve everywhere")]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Static, so every instance and every static member share one lookup of the Java class;
        /// all the properties above read from it.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/blankj/utilcode/BuildConfig", typeof (BuildConfig));

        /// <summary>
        /// Wraps an existing Java reference; transfer decides whether this wrapper takes over that
        /// JNI reference.
        /// </summary>
        internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "XAPeerMembers preserve everywhere")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2072:UnrecognizedReflectionPattern", Justification = "Allow generic type in Java.Interop.JniPeerMembers.InstanceMethods.FinishCreateInstance")]
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java object is already bound to this wrapper, so creating
            // another one here would leave two Java objects for one wrapper.
            if (Handle != IntPtr.Zero)
                return;

            // "()V" is the JNI signature of the no-argument constructor; passing GetType() lets
            // the instance be created for the actual runtime type.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            // TransferLocalRef hands the returned local reference to this wrapper, which then owns
            // and manages it.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs after SetHandle, so the construction finishes on a Java object already bound to
            // this wrapper.
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// Each Register attribute maps a constant to its Java field name; because these are const,
        /// their values are compiled into the calling code.
        /// </summary>
        [global::Android.Runtime.Register ("DEBUG")]
        public const bool Debug = (bool) false;

        [global::Android.Runtime.Register ("FLAVOR")]
        public const string Flavor = (string) "";

        [global::Android.Runtime.Register ("APPLICATION_ID")]
        public const string ApplicationId = (string) "com.blankj.utilcode";

        [global::Android.Runtime.Register ("BUILD_TYPE")]
        public const string BuildType = (string) "release";

        [global::Android.Runtime.Register ("VERSION_CODE")]
        public const int VersionCode = (int) 1017000;

        [global::Android.Runtime.Register ("VERSION_NAME")]
        public const string VersionName = (string) "1.17.0";
    }
}
