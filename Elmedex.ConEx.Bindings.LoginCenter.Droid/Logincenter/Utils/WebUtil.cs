/*
 * Opens the account-binding web flow for an ada value from a BaseActivity, either directly through
 * OpenBindAda or through OpenWechatBindAda, which also carries a union id, a bind ticket and a
 * flag string. Both methods turn each string into a local Java string, pack the arguments in the
 * order the JNI signature lists, make one static Java call and free the strings afterwards. The
 * activity and requestCode are passed on unchanged.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.Lanverix.Logincenter.Base;
using Java.Interop;

namespace Com.Lanverix.Logincenter.Utils
{
    [global::Android.Runtime.Register("com/lanverix/logincenter/utils/WebUtil", DoNotGenerateAcw = true)]
    public class WebUtil : global::Java.Lang.Object
    {
        /// <summary>
        /// Java class handle taken from _members, which every method below also uses.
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

        /// <summary>
        /// Used when an existing Java object is wrapped; transfer tells the wrapper whether it now
        /// owns the handle.
        /// </summary>
        protected WebUtil(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Every static call in this class is looked up here by its name plus JNI signature string.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/lanverix/logincenter/utils/WebUtil", typeof(WebUtil));

        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe WebUtil() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Already bound to a Java object, so no new one is created.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniObjectReference o = _members.InstanceMethods.StartCreateInstance("()V", ((object)this).GetType(), null);
                SetHandle(o.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
            finally
            {
            }
        }

        [global::Android.Runtime.Register("openBindAda", "(Lcom/lanverix/logincenter/base/BaseActivity;Ljava/lang/String;II)V", "")]
        public static unsafe void OpenBindAda(global::Com.Lanverix.Logincenter.Base.BaseActivity activity, string ada, int userType, int requestCode)
        {
            // The ada text becomes a local Java string, freed in finally once the call returns.
            IntPtr native_ada = JNIEnv.NewString(ada);
            try
            {
                const global::System.String __id = "openBindAda.(Lcom/lanverix/logincenter/base/BaseActivity;Ljava/lang/String;II)V";
                // Four slots, one per parameter in the signature; for example
                // OpenBindAda(activity, "a", 1, 100) fills them as the activity handle, Java
                // string "a", int 1 and int 100.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[4];
                // A null activity is sent as a null Java reference rather than rejected here.
                __args[0] = new JniArgumentValue((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object)activity).Handle);
                __args[1] = new JniArgumentValue(native_ada);
                __args[2] = new JniArgumentValue(userType);
                __args[3] = new JniArgumentValue(requestCode);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_ada);
                // Keeps activity reachable until the Java call has finished with its handle.
                GC.KeepAlive(activity);
            }
        }

        [global::Android.Runtime.Register("openWechatBindAda", "(Lcom/lanverix/logincenter/base/BaseActivity;Ljava/lang/String;ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;I)V", "")]
        public static unsafe void OpenWechatBindAda(global::Com.Lanverix.Logincenter.Base.BaseActivity activity, string ada, int userType, string unionId, string bindUserticket, string isNeedBindWechat, int requestCode)
        {
            // Four strings are converted up front; each gets its own local reference, and all are
            // freed together in finally.
            IntPtr native_ada = JNIEnv.NewString(ada);
            IntPtr native_unionId = JNIEnv.NewString(unionId);
            IntPtr native_bindUserticket = JNIEnv.NewString(bindUserticket);
            IntPtr native_isNeedBindWechat = JNIEnv.NewString(isNeedBindWechat);
            try
            {
                const global::System.String __id = "openWechatBindAda.(Lcom/lanverix/logincenter/base/BaseActivity;Ljava/lang/String;ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;I)V";
                // Seven slots in signature order: activity, ada, userType, unionId,
                // bindUserticket, isNeedBindWechat, requestCode. isNeedBindWechat is a string, not
                // a bool, so callers pass its text form.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[7];
                __args[0] = new JniArgumentValue((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object)activity).Handle);
                __args[1] = new JniArgumentValue(native_ada);
                __args[2] = new JniArgumentValue(userType);
                __args[3] = new JniArgumentValue(native_unionId);
                __args[4] = new JniArgumentValue(native_bindUserticket);
                __args[5] = new JniArgumentValue(native_isNeedBindWechat);
                // requestCode is last here but fourth in OpenBindAda, so the two methods cannot
                // share argument packing.
                __args[6] = new JniArgumentValue(requestCode);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_ada);
                JNIEnv.DeleteLocalRef(native_unionId);
                JNIEnv.DeleteLocalRef(native_bindUserticket);
                JNIEnv.DeleteLocalRef(native_isNeedBindWechat);
                GC.KeepAlive(activity);
            }
        }

    }
}
