using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Logincenter.Widget
{
    /// <summary>
    /// 简单的dialog.
    /// </summary>
    [global::Android.Runtime.Register("com/lanverix/logincenter/widget/SimpleDiloag", DoNotGenerateAcw=true)]
    public class SimpleDiloag : global::Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/lanverix/logincenter/widget/SimpleDiloag", typeof (SimpleDiloag));

        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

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

        protected SimpleDiloag (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor path: path="/package[@name='com.lanverix.logincenter.widget']/class[@name='SimpleDiloag']/constructor[@name='SimpleDiloag' and count(parameter)=0]"
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe SimpleDiloag () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        [global::Android.Runtime.Register ("fourthButtonDialog", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZLcom/lanverix/logincenter/widget/SimpleDiloag$DialogSimpleCallBack;)V", "")]
        public static unsafe void FourthButtonDialog (global::Android.Content.Context? ct, string? title, string? message, string? okname, string? otherName, string? cancelname, string? fourthName, bool isShowNextButton, global::Com.Lanverix.Logincenter.Widget.SimpleDiloag.IDialogSimpleCallBack? callBack)
        {
            IntPtr native_title = global::Android.Runtime.JNIEnv.NewString (title);
            IntPtr native_message = global::Android.Runtime.JNIEnv.NewString (message);
            IntPtr native_okname = global::Android.Runtime.JNIEnv.NewString (okname);
            IntPtr native_otherName = global::Android.Runtime.JNIEnv.NewString (otherName);
            IntPtr native_cancelname = global::Android.Runtime.JNIEnv.NewString (cancelname);
            IntPtr native_fourthName = global::Android.Runtime.JNIEnv.NewString (fourthName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [9];
                __args [0] = new JniArgumentValue ((ct == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ct).Handle);
                __args [1] = new JniArgumentValue (native_title);
                __args [2] = new JniArgumentValue (native_message);
                __args [3] = new JniArgumentValue (native_okname);
                __args [4] = new JniArgumentValue (native_otherName);
                __args [5] = new JniArgumentValue (native_cancelname);
                __args [6] = new JniArgumentValue (native_fourthName);
                __args [7] = new JniArgumentValue (isShowNextButton);
                __args [8] = new JniArgumentValue ((callBack == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callBack).Handle);
                _members.StaticMethods.InvokeVoidMethod ("fourthButtonDialog.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZLcom/lanverix/logincenter/widget/SimpleDiloag$DialogSimpleCallBack;)V", __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_title);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_okname);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_otherName);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_cancelname);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_fourthName);
                GC.KeepAlive (ct);
                GC.KeepAlive (callBack);
            }
        }

        [global::Android.Runtime.Register ("oKCancelDialog", "(Landroid/content/Context;IIIILcom/lanverix/logincenter/widget/SimpleDiloag$DialogSimpleCallBack;)V", "")]
        public static unsafe void OKCancelDialog (global::Android.Content.Context? ct, int title, int message, int okname, int cancelname, global::Com.Lanverix.Logincenter.Widget.SimpleDiloag.IDialogSimpleCallBack? callBack)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [6];
                __args [0] = new JniArgumentValue ((ct == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ct).Handle);
                __args [1] = new JniArgumentValue (title);
                __args [2] = new JniArgumentValue (message);
                __args [3] = new JniArgumentValue (okname);
                __args [4] = new JniArgumentValue (cancelname);
                __args [5] = new JniArgumentValue ((callBack == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callBack).Handle);
                _members.StaticMethods.InvokeVoidMethod ("oKCancelDialog.(Landroid/content/Context;IIIILcom/lanverix/logincenter/widget/SimpleDiloag$DialogSimpleCallBack;)V", __args);
            } finally {
                GC.KeepAlive (ct);
                GC.KeepAlive (callBack);
            }
        }

        [global::Android.Runtime.Register ("oKCancelDialog", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lcom/lanverix/logincenter/widget/SimpleDiloag$DialogSimpleCallBack;)V", "")]
        public static unsafe void OKCancelDialog (global::Android.Content.Context? ct, string? title, string? message, global::Com.Lanverix.Logincenter.Widget.SimpleDiloag.IDialogSimpleCallBack? callBack)
        {
            IntPtr native_title = global::Android.Runtime.JNIEnv.NewString (title);
            IntPtr native_message = global::Android.Runtime.JNIEnv.NewString (message);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                __args [0] = new JniArgumentValue ((ct == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ct).Handle);
                __args [1] = new JniArgumentValue (native_title);
                __args [2] = new JniArgumentValue (native_message);
                __args [3] = new JniArgumentValue ((callBack == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callBack).Handle);
                _members.StaticMethods.InvokeVoidMethod ("oKCancelDialog.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lcom/lanverix/logincenter/widget/SimpleDiloag$DialogSimpleCallBack;)V", __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_title);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
                GC.KeepAlive (ct);
                GC.KeepAlive (callBack);
            }
        }

        [global::Android.Runtime.Register ("oKCancelDialog", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZLcom/lanverix/logincenter/widget/SimpleDiloag$DialogSimpleCallBack;)V", "")]
        public static unsafe void OKCancelDialog (global::Android.Content.Context? ct, string? title, string? message, string? okname, string? cancelname, bool isShowNextButton, global::Com.Lanverix.Logincenter.Widget.SimpleDiloag.IDialogSimpleCallBack? callBack)
        {
            IntPtr native_title = global::Android.Runtime.JNIEnv.NewString (title);
            IntPtr native_message = global::Android.Runtime.JNIEnv.NewString (message);
            IntPtr native_okname = global::Android.Runtime.JNIEnv.NewString (okname);
            IntPtr native_cancelname = global::Android.Runtime.JNIEnv.NewString (cancelname);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [7];
                __args [0] = new JniArgumentValue ((ct == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ct).Handle);
                __args [1] = new JniArgumentValue (native_title);
                __args [2] = new JniArgumentValue (native_message);
                __args [3] = new JniArgumentValue (native_okname);
                __args [4] = new JniArgumentValue (native_cancelname);
                __args [5] = new JniArgumentValue (isShowNextButton);
                __args [6] = new JniArgumentValue ((callBack == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callBack).Handle);
                _members.StaticMethods.InvokeVoidMethod ("oKCancelDialog.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZLcom/lanverix/logincenter/widget/SimpleDiloag$DialogSimpleCallBack;)V", __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_title);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_okname);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_cancelname);
                GC.KeepAlive (ct);
                GC.KeepAlive (callBack);
            }
        }

        [global::Android.Runtime.Register ("oKCancelDialog", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/lanverix/logincenter/widget/SimpleDiloag$DialogSimpleCallBack;)V", "")]
        public static unsafe void OKCancelDialog (global::Android.Content.Context? ct, string? title, string? message, string? okname, string? cancelname, global::Com.Lanverix.Logincenter.Widget.SimpleDiloag.IDialogSimpleCallBack? callBack)
        {
            IntPtr native_title = global::Android.Runtime.JNIEnv.NewString (title);
            IntPtr native_message = global::Android.Runtime.JNIEnv.NewString (message);
            IntPtr native_okname = global::Android.Runtime.JNIEnv.NewString (okname);
            IntPtr native_cancelname = global::Android.Runtime.JNIEnv.NewString (cancelname);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [6];
                __args [0] = new JniArgumentValue ((ct == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ct).Handle);
                __args [1] = new JniArgumentValue (native_title);
                __args [2] = new JniArgumentValue (native_message);
                __args [3] = new JniArgumentValue (native_okname);
                __args [4] = new JniArgumentValue (native_cancelname);
                __args [5] = new JniArgumentValue ((callBack == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callBack).Handle);
                _members.StaticMethods.InvokeVoidMethod ("oKCancelDialog.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/lanverix/logincenter/widget/SimpleDiloag$DialogSimpleCallBack;)V", __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_title);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_okname);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_cancelname);
                GC.KeepAlive (ct);
                GC.KeepAlive (callBack);
            }
        }

        [global::Android.Runtime.Register ("oKDialog", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/lanverix/logincenter/widget/SimpleDiloag$DialogSimpleCallBack;)V", "")]
        public static unsafe void OKDialog (global::Android.Content.Context? ct, string? title, string? message, string? buttonName, global::Com.Lanverix.Logincenter.Widget.SimpleDiloag.IDialogSimpleCallBack? callBack)
        {
            IntPtr native_title = global::Android.Runtime.JNIEnv.NewString (title);
            IntPtr native_message = global::Android.Runtime.JNIEnv.NewString (message);
            IntPtr native_buttonName = global::Android.Runtime.JNIEnv.NewString (buttonName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [5];
                __args [0] = new JniArgumentValue ((ct == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ct).Handle);
                __args [1] = new JniArgumentValue (native_title);
                __args [2] = new JniArgumentValue (native_message);
                __args [3] = new JniArgumentValue (native_buttonName);
                __args [4] = new JniArgumentValue ((callBack == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callBack).Handle);
                _members.StaticMethods.InvokeVoidMethod ("oKDialog.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/lanverix/logincenter/widget/SimpleDiloag$DialogSimpleCallBack;)V", __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_title);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_buttonName);
                GC.KeepAlive (ct);
                GC.KeepAlive (callBack);
            }
        }

        [global::Android.Runtime.Register ("thirdButtonDialog", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZLcom/lanverix/logincenter/widget/SimpleDiloag$DialogSimpleCallBack;)V", "")]
        public static unsafe void ThirdButtonDialog (global::Android.Content.Context? ct, string? title, string? message, string? okname, string? otherName, string? cancelname, bool isShowNextButton, global::Com.Lanverix.Logincenter.Widget.SimpleDiloag.IDialogSimpleCallBack? callBack)
        {
            IntPtr native_title = global::Android.Runtime.JNIEnv.NewString (title);
            IntPtr native_message = global::Android.Runtime.JNIEnv.NewString (message);
            IntPtr native_okname = global::Android.Runtime.JNIEnv.NewString (okname);
            IntPtr native_otherName = global::Android.Runtime.JNIEnv.NewString (otherName);
            IntPtr native_cancelname = global::Android.Runtime.JNIEnv.NewString (cancelname);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [8];
                __args [0] = new JniArgumentValue ((ct == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ct).Handle);
                __args [1] = new JniArgumentValue (native_title);
                __args [2] = new JniArgumentValue (native_message);
                __args [3] = new JniArgumentValue (native_okname);
                __args [4] = new JniArgumentValue (native_otherName);
                __args [5] = new JniArgumentValue (native_cancelname);
                __args [6] = new JniArgumentValue (isShowNextButton);
                __args [7] = new JniArgumentValue ((callBack == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callBack).Handle);
                _members.StaticMethods.InvokeVoidMethod ("thirdButtonDialog.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZLcom/lanverix/logincenter/widget/SimpleDiloag$DialogSimpleCallBack;)V", __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_title);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_okname);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_otherName);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_cancelname);
                GC.KeepAlive (ct);
                GC.KeepAlive (callBack);
            }
        }

        // Metadata.xml XPath class reference: path="/package[@name='com.lanverix.logincenter.widget']/class[@name='SimpleDiloag']/class[@name='DialogSimpleCallBack']"
        [Register ("com/lanverix/logincenter/widget/SimpleDiloag$DialogSimpleCallBack", DoNotGenerateAcw=true)]
        public abstract class DialogSimpleCallBack : global::Java.Lang.Object {
            // Metadata.xml XPath field reference: path="/package[@name='com.lanverix.logincenter.widget']/class[@name='SimpleDiloag']/class[@name='DialogSimpleCallBack']/field[@name='OK' and count(parameter)=0]"
            [Register ("OK")]
            public const int Ok = (int) 0;

            // Metadata.xml XPath field reference: path="/package[@name='com.lanverix.logincenter.widget']/class[@name='SimpleDiloag']/class[@name='DialogSimpleCallBack']/field[@name='CANCEL' and count(parameter)=0]"
            [Register ("CANCEL")]
            public const int Cancel = (int) 1;

            // Metadata.xml XPath field reference: path="/package[@name='com.lanverix.logincenter.widget']/class[@name='SimpleDiloag']/class[@name='DialogSimpleCallBack']/field[@name='OTHER' and count(parameter)=0]"
            [Register ("OTHER")]
            public const int Other = (int) 2;

            // Metadata.xml XPath field reference: path="/package[@name='com.lanverix.logincenter.widget']/class[@name='SimpleDiloag']/class[@name='DialogSimpleCallBack']/field[@name='FOURTH' and count(parameter)=0]"
            [Register ("FOURTH")]
            public const int Fourth = (int) 3;

            internal DialogSimpleCallBack ()
            {
            }
        }

        [global::Android.Runtime.Register ("com/lanverix/logincenter/widget/SimpleDiloag$DialogSimpleCallBack", DoNotGenerateAcw=true)]
        [global::System.Obsolete ("Use the 'DialogSimpleCallBack' type. This type will be removed in a future release.", true)]
        public abstract class DialogSimpleCallBackConsts : global::Com.Lanverix.Logincenter.Widget.SimpleDiloag.DialogSimpleCallBack {

            private DialogSimpleCallBackConsts ()
            {
            }
        }

        [global::Android.Runtime.Register ("com/lanverix/logincenter/widget/SimpleDiloag$DialogSimpleCallBack", DoNotGenerateAcw=true)]
        internal class IDialogSimpleCallBackInvoker : global::Java.Lang.Object, IDialogSimpleCallBack {

            static readonly JniPeerMembers _members = new XAPeerMembers ("com/lanverix/logincenter/widget/SimpleDiloag$DialogSimpleCallBack", typeof (IDialogSimpleCallBackInvoker));

            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            IntPtr class_ref;

            public static IDialogSimpleCallBack GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<IDialogSimpleCallBack> (handle, transfer);
            }

            static IntPtr Validate (IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                                JNIEnv.GetClassNameFromInstance (handle), "com.lanverix.logincenter.widget.SimpleDiloag.DialogSimpleCallBack"));
                return handle;
            }

            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            public IDialogSimpleCallBackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            static Delegate? cb_callBack_IZ;
#pragma warning disable 0169
            static Delegate GetCallBack_IZHandler ()
            {
                if (cb_callBack_IZ == null)
                    cb_callBack_IZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIZ_V) n_CallBack_IZ);
                return cb_callBack_IZ;
            }

            static void n_CallBack_IZ (IntPtr jnienv, IntPtr native__this, int p0, bool p1)
            {
                global::Com.Lanverix.Logincenter.Widget.SimpleDiloag.IDialogSimpleCallBack? __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Widget.SimpleDiloag.IDialogSimpleCallBack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.CallBack (p0, p1);
            }
#pragma warning restore 0169

            IntPtr id_callBack_IZ;
            public unsafe void CallBack (int p0, bool p1)
            {
                if (id_callBack_IZ == IntPtr.Zero)
                    id_callBack_IZ = JNIEnv.GetMethodID (class_ref, "callBack", "(IZ)V");
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (p1);
                JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_callBack_IZ, __args);
            }
        }

        // Metadata.xml XPath interface reference: path="/package[@name='com.lanverix.logincenter.widget']/class[@name='SimpleDiloag']/class[@name='DialogSimpleCallBack']"
        [global::Android.Runtime.Register ("com/lanverix/logincenter/widget/SimpleDiloag$DialogSimpleCallBack", "", "Com.Lanverix.Logincenter.Widget.SimpleDiloag/IDialogSimpleCallBackInvoker")]
        public interface IDialogSimpleCallBack : IJavaObject, IDisposable, IJavaPeerable
        {
            // Metadata.xml XPath method reference: path="/package[@name='com.lanverix.logincenter.widget']/class[@name='SimpleDiloag']/class[@name='DialogSimpleCallBack']/method[@name='callBack' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='boolean']]"
            [global::Android.Runtime.Register ("callBack", "(IZ)V", "GetCallBack_IZHandler:Com.Lanverix.Logincenter.Widget.SimpleDiloag/IDialogSimpleCallBackInvoker, Elmedex.ConEx.Bindings.LoginCenter.Droid")]
            void CallBack (int p0, bool p1);
        }
    }
}
namespace Com.Lanverix.Logincenter.Utils
{
    // Metadata.xml XPath class reference: path="/package[@name='com.lanverix.logincenter.utils']/class[@name='AesUtil']"
    [global::Android.Runtime.Register ("com/lanverix/logincenter/utils/AesUtil", DoNotGenerateAcw=true)]
    public class AesUtil : global::Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/lanverix/logincenter/utils/AesUtil", typeof (AesUtil));

        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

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

        protected AesUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor path: path="/package[@name='com.lanverix.logincenter.utils']/class[@name='AesUtil']/constructor[@name='AesUtil' and count(parameter)=0]"
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe AesUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        [global::Android.Runtime.Register ("decrypt", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
        public static unsafe string? Decrypt (string? sSrc, string? sKey)
        {
            IntPtr native_sSrc = global::Android.Runtime.JNIEnv.NewString (sSrc);
            IntPtr native_sKey = global::Android.Runtime.JNIEnv.NewString (sKey);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_sSrc);
                __args [1] = new JniArgumentValue (native_sKey);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("decrypt.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", __args);
                return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_sSrc);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_sKey);
            }
        }

        [global::Android.Runtime.Register ("encrypt", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
        public static unsafe string? Encrypt (string? sSrc, string? sKey)
        {
            IntPtr native_sSrc = global::Android.Runtime.JNIEnv.NewString (sSrc);
            IntPtr native_sKey = global::Android.Runtime.JNIEnv.NewString (sKey);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_sSrc);
                __args [1] = new JniArgumentValue (native_sKey);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("encrypt.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", __args);
                return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_sSrc);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_sKey);
            }
        }

        [global::Android.Runtime.Register ("parseByte2HexStr", "([B)Ljava/lang/String;", "")]
        public static unsafe string? ParseByte2HexStr (byte[]? buf)
        {
            IntPtr native_buf = JNIEnv.NewArray (buf);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_buf);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("parseByte2HexStr.([B)Ljava/lang/String;", __args);
                return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                if (buf != null) {
                    JNIEnv.CopyArray (native_buf, buf);
                    JNIEnv.DeleteLocalRef (native_buf);
                }
                GC.KeepAlive (buf);
            }
        }

        [global::Android.Runtime.Register ("parseHexStr2Byte", "(Ljava/lang/String;)[B", "")]
        public static unsafe byte[]? ParseHexStr2Byte (string? hexStr)
        {
            IntPtr native_hexStr = global::Android.Runtime.JNIEnv.NewString (hexStr);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_hexStr);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("parseHexStr2Byte.(Ljava/lang/String;)[B", __args);
                return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_hexStr);
            }
        }
    }
}
