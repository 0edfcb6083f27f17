/*
 * Exposes one yes/no check from a Java helper, OnlyAbo, whose answer about the signed-in user's
 * type is worked out entirely on the Java side; the managed class only forwards the call and
 * returns the boolean unchanged.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace Com.Lanverix.Logincenter.Utils
{
    [global::Android.Runtime.Register("com/lanverix/logincenter/utils/UserTypeUtil", DoNotGenerateAcw = true)]
    public class UserTypeUtil : global::Java.Lang.Object
    {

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

        protected UserTypeUtil(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/lanverix/logincenter/utils/UserTypeUtil", typeof(UserTypeUtil));

        /// <summary>
        /// Creates a new Java UserTypeUtil when managed code calls new; the static check does not
        /// need an instance.
        /// </summary>
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe UserTypeUtil() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java object is already bound to this wrapper, so creating
            // a second one would replace it.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // Passing the runtime type lets a managed subclass be matched to its own Java
                // class rather than this one.
                JniObjectReference o = _members.InstanceMethods.StartCreateInstance("()V", ((object)this).GetType(), null);
                // The handle is set before FinishCreateInstance so the Java constructor runs on
                // the object this wrapper already owns.
                SetHandle(o.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
            finally
            {
            }
        }

        [global::Android.Runtime.Register("onlyAbo", "()Z", "")]
        public static unsafe bool OnlyAbo()
        {
            const global::System.String __id = "onlyAbo.()Z";

            // There are no arguments, so a null argument pointer is passed; the Java boolean comes
            // back as a bool.
            bool __rm = _members.StaticMethods.InvokeBooleanMethod(__id, null);
            return __rm;
        }
    }
}
