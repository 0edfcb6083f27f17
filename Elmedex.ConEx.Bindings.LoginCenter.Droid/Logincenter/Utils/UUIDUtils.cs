/*
 * Supplies a device identifier string from a Java helper through the static UUID property, plus a
 * constructor that makes a Java instance. The managed side keeps no copy, so every read of UUID
 * makes a fresh Java call and returns whatever that call yields.
 */
using System;
using System.Text;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace Com.Lanverix.Logincenter.Utils
{
    [global::Android.Runtime.Register("com/lanverix/logincenter/utils/UUIDUtils", DoNotGenerateAcw = true)]
    public class UUIDUtils : global::Java.Lang.Object
    {

        /// <summary>
        /// Handle of the Java class that _members resolved; the same value backs ThresholdClass
        /// below.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        protected UUIDUtils(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/lanverix/logincenter/utils/UUIDUtils", typeof(UUIDUtils));

        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe UUIDUtils() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when a handle is already present, so one wrapper never gets two Java
            // objects.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniObjectReference o = _members.InstanceMethods.StartCreateInstance("()V", ((object)this).GetType(), null);
                // TransferLocalRef makes the wrapper the owner of the new object's local
                // reference.
                SetHandle(o.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
            finally
            {
            }
        }

        public static unsafe string UUID
        {
            // The Register attribute sits on the getter, since the Java method is getUUID while C#
            // sees a property.
            [global::Android.Runtime.Register("getUUID", "()Ljava/lang/String;", "")]
            get
            {
                const global::System.String __id = "getUUID.()Ljava/lang/String;";

                // The result arrives as a local object reference holding a Java string.
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
                // GetString turns it into a .NET string and, through TransferLocalRef, frees the
                // local reference, so callers get a plain string with nothing to release.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}
