/*
 * Forwards analytics calls to a Java helper built on the Zhuge IO SDK. InitZhuGeIO and Flush take
 * no arguments, Identify attaches a user id with optional JSON properties, the two Track overloads
 * send a named event with or without JSON properties, and four typed methods send click,
 * device-connect, login and page-view events as fixed sets of strings. Each method converts its
 * strings to local Java strings, packs them in signature order, makes one static Java call and
 * frees the strings in finally. The managed class keeps no state between calls.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;
using Org.Json;

namespace Com.Lanverix.Logincenter.Utils
{
    [global::Android.Runtime.Register("com/lanverix/logincenter/utils/ZhugeSDKHelper", DoNotGenerateAcw = true)]
    public class ZhugeSDKHelper : global::Java.Lang.Object
    {

        /// <summary>
        /// Handle of the Java helper class, shared with ThresholdClass.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returns the shared member table, so base-class lookups on an instance resolve against
        /// this Java class too.
        /// </summary>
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
        /// Wrapping constructor: transfer decides whether this wrapper owns the given handle.
        /// </summary>
        protected ZhugeSDKHelper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Member table for the Java helper; each method below finds its Java counterpart here by
        /// name and signature, so a renamed Java method fails only when called.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/lanverix/logincenter/utils/ZhugeSDKHelper", typeof(ZhugeSDKHelper));

        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe ZhugeSDKHelper() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle already set means a Java object exists for this wrapper, so none is
            // created.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // Uses the runtime type so a subclass is created as its own Java class.
                JniObjectReference o = _members.InstanceMethods.StartCreateInstance("()V", ((object)this).GetType(), null);
                SetHandle(o.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
            finally
            {
            }
        }

        [global::Android.Runtime.Register("flush", "()V", "")]
        public static unsafe void Flush()
        {
            // Forwards flush to the Java helper with a null argument pointer; the managed side has
            // nothing of its own to flush.
            const global::System.String __id = "flush.()V";

            _members.StaticMethods.InvokeVoidMethod(__id, null);
        }

        [global::Android.Runtime.Register("identify", "(Ljava/lang/String;Lorg/json/JSONObject;)V", "")]
        public static unsafe void Identify(string uid, global::Org.Json.JSONObject jsonObject)
        {
            // The user id becomes a local Java string, released in finally.
            IntPtr native_uid = JNIEnv.NewString(uid);
            try
            {
                const global::System.String __id = "identify.(Ljava/lang/String;Lorg/json/JSONObject;)V";
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_uid);
                // A null jsonObject is sent as a null Java reference, so properties are optional
                // at this layer.
                __args[1] = new JniArgumentValue((jsonObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object)jsonObject).Handle);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_uid);
                // Keeps jsonObject alive until the Java call has used its handle.
                GC.KeepAlive(jsonObject);
            }
        }

        [global::Android.Runtime.Register("initZhuGeIO", "()V", "")]
        public static unsafe void InitZhuGeIO()
        {
            const global::System.String __id = "initZhuGeIO.()V";

            // Starts the SDK through the Java helper; the managed side does not record whether
            // this has run.
            _members.StaticMethods.InvokeVoidMethod(__id, null);
        }

        [global::Android.Runtime.Register("track", "(Ljava/lang/String;)V", "")]
        public static unsafe void Track(string eventName)
        {
            // Event name only, one slot; the overload below adds a JSON properties object.
            IntPtr native_eventName = JNIEnv.NewString(eventName);
            try
            {
                const global::System.String __id = "track.(Ljava/lang/String;)V";
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_eventName);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                // Freed in finally so repeated tracking does not fill the local reference table.
                JNIEnv.DeleteLocalRef(native_eventName);
            }
        }

        /// <summary>
        /// Adds a JSON properties object to the named event; null is allowed here and reaches Java
        /// as a null reference.
        /// </summary>
        [global::Android.Runtime.Register("track", "(Ljava/lang/String;Lorg/json/JSONObject;)V", "")]
        public static unsafe void Track(string eventName, global::Org.Json.JSONObject jsonObject)
        {
            IntPtr native_eventName = JNIEnv.NewString(eventName);
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_eventName);
                __args[1] = new JniArgumentValue((jsonObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object)jsonObject).Handle);
                // The id string is written inline rather than held in a const; it must still match
                // the Java signature exactly.
                _members.StaticMethods.InvokeVoidMethod("track.(Ljava/lang/String;Lorg/json/JSONObject;)V", __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_eventName);
                GC.KeepAlive(jsonObject);
            }
        }

        [global::Android.Runtime.Register("trackClickEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
        public static unsafe void TrackClickEvent(string eventName, string eventDetail, string actionType, string actionObject, string pageName)
        {
            // Five strings in fixed order: event name, detail, action type, action object and page
            // name. For example, TrackClickEvent("tap", "ok", "click", "button", "login") fills
            // slots 0 to 4 in that order.
            IntPtr native_eventName = JNIEnv.NewString(eventName);
            IntPtr native_eventDetail = JNIEnv.NewString(eventDetail);
            IntPtr native_actionType = JNIEnv.NewString(actionType);
            IntPtr native_actionObject = JNIEnv.NewString(actionObject);
            IntPtr native_pageName = JNIEnv.NewString(pageName);
            try
            {
                const global::System.String __id = "trackClickEvent.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[5];
                // Java receives the strings purely by position, so swapping two arguments silently
                // swaps their meaning.
                __args[0] = new JniArgumentValue(native_eventName);
                __args[1] = new JniArgumentValue(native_eventDetail);
                __args[2] = new JniArgumentValue(native_actionType);
                __args[3] = new JniArgumentValue(native_actionObject);
                __args[4] = new JniArgumentValue(native_pageName);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                // All five local strings are freed even if the Java call throws.
                JNIEnv.DeleteLocalRef(native_eventName);
                JNIEnv.DeleteLocalRef(native_eventDetail);
                JNIEnv.DeleteLocalRef(native_actionType);
                JNIEnv.DeleteLocalRef(native_actionObject);
                JNIEnv.DeleteLocalRef(native_pageName);
            }
        }

        /// <summary>
        /// Same five-string signature as TrackClickEvent but a different Java method, so swapping
        /// the two sends the event under the other type.
        /// </summary>
        [global::Android.Runtime.Register("trackConnectDeviceEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
        public static unsafe void TrackConnectDeviceEvent(string eventName, string eventDetail, string actionType, string actionObject, string pageName)
        {
            IntPtr native_eventName = JNIEnv.NewString(eventName);
            IntPtr native_eventDetail = JNIEnv.NewString(eventDetail);
            IntPtr native_actionType = JNIEnv.NewString(actionType);
            IntPtr native_actionObject = JNIEnv.NewString(actionObject);
            IntPtr native_pageName = JNIEnv.NewString(pageName);
            try
            {
                const global::System.String __id = "trackConnectDeviceEvent.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[5];
                __args[0] = new JniArgumentValue(native_eventName);
                __args[1] = new JniArgumentValue(native_eventDetail);
                __args[2] = new JniArgumentValue(native_actionType);
                __args[3] = new JniArgumentValue(native_actionObject);
                __args[4] = new JniArgumentValue(native_pageName);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_eventName);
                JNIEnv.DeleteLocalRef(native_eventDetail);
                JNIEnv.DeleteLocalRef(native_actionType);
                JNIEnv.DeleteLocalRef(native_actionObject);
                JNIEnv.DeleteLocalRef(native_pageName);
            }
        }

        /// <summary>
        /// Matches the click layout except that the second string is loginMode, placed in slot 1
        /// where the other methods carry eventDetail.
        /// </summary>
        [global::Android.Runtime.Register("trackLoginEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
        public static unsafe void TrackLoginEvent(string eventName, string loginMode, string actionType, string actionObject, string pageName)
        {
            IntPtr native_eventName = JNIEnv.NewString(eventName);
            IntPtr native_loginMode = JNIEnv.NewString(loginMode);
            IntPtr native_actionType = JNIEnv.NewString(actionType);
            IntPtr native_actionObject = JNIEnv.NewString(actionObject);
            IntPtr native_pageName = JNIEnv.NewString(pageName);
            try
            {
                const global::System.String __id = "trackLoginEvent.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
                // Five slots, the same count as the click and device-connect methods.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[5];
                __args[0] = new JniArgumentValue(native_eventName);
                __args[1] = new JniArgumentValue(native_loginMode);
                __args[2] = new JniArgumentValue(native_actionType);
                __args[3] = new JniArgumentValue(native_actionObject);
                __args[4] = new JniArgumentValue(native_pageName);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_eventName);
                JNIEnv.DeleteLocalRef(native_loginMode);
                JNIEnv.DeleteLocalRef(native_actionType);
                JNIEnv.DeleteLocalRef(native_actionObject);
                JNIEnv.DeleteLocalRef(native_pageName);
            }
        }

        /// <summary>
        /// Three strings: event name, page category and userType. userType is text here while
        /// WebUtil takes it as an int, so callers convert it, e.g. 2 becomes "2".
        /// </summary>
        [global::Android.Runtime.Register("trackPageView", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
        public static unsafe void TrackPageView(string eventName, string pageCategory, string userType)
        {
            IntPtr native_eventName = JNIEnv.NewString(eventName);
            IntPtr native_pageCategory = JNIEnv.NewString(pageCategory);
            IntPtr native_userType = JNIEnv.NewString(userType);
            try
            {
                const global::System.String __id = "trackPageView.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[3];
                // For TrackPageView("pv", "login", "2"), slots 0 to 2 hold "pv", "login" and "2"
                // as Java strings.
                __args[0] = new JniArgumentValue(native_eventName);
                __args[1] = new JniArgumentValue(native_pageCategory);
                __args[2] = new JniArgumentValue(native_userType);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                // Each of the three local strings is released in finally, whatever the Java call
                // does.
                JNIEnv.DeleteLocalRef(native_eventName);
                JNIEnv.DeleteLocalRef(native_pageCategory);
                JNIEnv.DeleteLocalRef(native_userType);
            }
        }

    }
}
