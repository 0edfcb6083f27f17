/*
 * Exposes a Java HTTP helper class to C# through JNI wrappers. Static factories such as Get, Post
 * and Put each call a Java static method and wrap the builder object it returns. The static
 * Instance property wraps the Java object from getInstance, and the instance members Delivery,
 * CancelTag, Execute and SendSuccessResultCallback are then called on that object.
 * DefaultMilliseconds (10000 ms, that is 10 s) and the nested verb strings are C# constants, so
 * their values are compiled into callers and never read from Java at run time. The instance
 * members each have a cached delegate and an n_ trampoline so that Java-side calls reach C#
 * overrides.
 */
using Android.Runtime;
using Com.Zhy.Http.Okhttp.Builder;
using Com.Zhy.Http.Okhttp.Callback;
using Com.Zhy.Http.Okhttp.Request;
using Java.Lang;
using Java.Util.Concurrent;
namespace Com.Zhy.Http.Okhttp
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.zhy.http.okhttp']/class[@name='OkHttpUtils']"
    [global::Android.Runtime.Register("com/zhy/http/okhttp/OkHttpUtils", DoNotGenerateAcw = true)]
    public class OkHttpUtils : global::Java.Lang.Object
    {
        // Metadata.xml XPath field reference: path="/api/package[@name='com.zhy.http.okhttp']/class[@name='OkHttpUtils']/field[@name='DEFAULT_MILLISECONDS']"
        [global::Android.Runtime.Register("DEFAULT_MILLISECONDS")]
        public const long DefaultMilliseconds = (long)10000;

        // Metadata.xml XPath class reference: path="/api/package[@name='com.zhy.http.okhttp']/class[@name='OkHttpUtils.METHOD']"
        [global::Android.Runtime.Register("com/zhy/http/okhttp/OkHttpUtils$METHOD", DoNotGenerateAcw = true)]
        public class METHOD : global::Java.Lang.Object
        {
            // Metadata.xml XPath field reference: path="/api/package[@name='com.zhy.http.okhttp']/class[@name='OkHttpUtils.METHOD']/field[@name='DELETE']"
            [global::Android.Runtime.Register("DELETE")]
            public const string Delete = "DELETE";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.zhy.http.okhttp']/class[@name='OkHttpUtils.METHOD']/field[@name='HEAD']"
            [global::Android.Runtime.Register("HEAD")]
            public const string Head = "HEAD";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.zhy.http.okhttp']/class[@name='OkHttpUtils.METHOD']/field[@name='PATCH']"
            [global::Android.Runtime.Register("PATCH")]
            public const string Patch = "PATCH";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.zhy.http.okhttp']/class[@name='OkHttpUtils.METHOD']/field[@name='PUT']"
            [global::Android.Runtime.Register("PUT")]
            public const string Put = "PUT";

            /// <summary>
            /// The nested Java class is named with a $ separator and needs its own member table,
            /// apart from the outer class. Its verb strings are plain constants, so this table
            /// serves only construction and wrapping.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/zhy/http/okhttp/OkHttpUtils$METHOD", typeof(METHOD));

            internal static global::System.IntPtr class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            protected override global::System.IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override global::System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Called by the runtime when a Java reference of this nested type is wrapped.
            /// </summary>
            protected METHOD(global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            // Metadata.xml XPath constructor reference: path="/api/package[@name='com.zhy.http.okhttp']/class[@name='OkHttpUtils.METHOD']/constructor[@name='OkHttpUtils.METHOD' and count(parameter)=0]"
            [global::Android.Runtime.Register(".ctor", "()V", "")]
            public unsafe METHOD() : base(global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
            {
                const string __id = "()V";

                // Returns early when the handle is already set, which happens when the Java object
                // exists first and only the peer is being built.
                if (((global::Java.Lang.Object)this).Handle != global::System.IntPtr.Zero)
                    return;

                try
                {
                    // GetType rather than typeof(METHOD) lets a C# subclass get its own Java type.
                    // The handle is set before FinishCreateInstance runs the Java constructor.
                    var __r = _members.InstanceMethods.StartCreateInstance(__id, ((object)this).GetType(), null);
                    SetHandle(__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance(__id, this, null);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Shared by every instance and static member below. The method IDs it resolves from the
        /// __id strings are cached after first use.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/zhy/http/okhttp/OkHttpUtils", typeof(OkHttpUtils));

        internal static global::System.IntPtr class_ref
        {
            get
            {
                // Handle of the Java class itself rather than of an instance, visible only inside
                // this assembly.
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override global::System.IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// With ThresholdClass, this names the Java class and C# type this wrapper was made for,
        /// which lets the base object tell when an instance belongs to a C# subclass.
        /// </summary>
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap an existing Java object; transfer decides whether the
        /// reference is taken over.
        /// </summary>
        protected OkHttpUtils(global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Delegate for the native route of getDelivery, built on first request and then cached.
        /// _JniMarshal_PP_L stands for env and this in, one reference out.
        /// </summary>
        private static System.Delegate cb_getDelivery;
        private static System.Delegate GetGetDeliveryHandler()
        {
            if (cb_getDelivery == null)
                cb_getDelivery = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetDelivery));
            return cb_getDelivery;
        }

        private static global::System.IntPtr n_GetDelivery(global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            // The peer for native__this is found without taking over the caller's reference.
            // Reading the virtual property reaches an override if one exists.
            var __this = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.OkHttpUtils>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // The result goes back to Java as a new local reference, separate from the one the
            // wrapper keeps.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.Delivery);
        }

        /// <summary>Gets the delivery.</summary>
        /// <value>The delivery.</value>
        // Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp']/class[@name='OkHttpUtils']/method[@name='getDelivery' and count(parameter)=0]"
        public virtual unsafe global::Java.Util.Concurrent.IExecutor Delivery
        {
            [global::Android.Runtime.Register("getDelivery", "()Ljava/util/concurrent/Executor;", "GetGetDeliveryHandler")]
            get
            {
                // Every read makes a JNI call and a wrapper lookup, because nothing is cached on
                // the C# side; keep the result rather than reading it repeatedly.
                const string __id = "getDelivery.()Ljava/util/concurrent/Executor;";
                try
                {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[0];
                    // For an instance of a C# subclass, the call goes non-virtually to the Java
                    // method, so an override's base call does not recurse.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // The wrapper takes over the returned local reference; a Java null comes back
                    // as null.
                    return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IExecutor>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }


        /// <summary>Gets the instance.</summary>
        /// <value>The instance.</value>
        // Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp']/class[@name='OkHttpUtils']/method[@name='getInstance' and count(parameter)=0]"
        public static unsafe global::Com.Zhy.Http.Okhttp.OkHttpUtils Instance
        {
            [global::Android.Runtime.Register("getInstance", "()Lcom/zhy/http/okhttp/OkHttpUtils;", "")]
            get
            {
                // Static, so it has no callback route and cannot be overridden; each read calls
                // getInstance in Java.
                const string __id = "getInstance.()Lcom/zhy/http/okhttp/OkHttpUtils;";
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
                return global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.OkHttpUtils>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Same lazy-delegate pattern as Delivery. _JniMarshal_PPL_V means env, this and one object
        /// reference in, with a void return, matching cancelTag(Object).
        /// </summary>
        private static System.Delegate cb_cancelTag_Ljava_lang_Object_;
        private static System.Delegate GetCancelTag_Ljava_lang_Object_Handler()
        {
            if (cb_cancelTag_Ljava_lang_Object_ == null)
                cb_cancelTag_Ljava_lang_Object_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_CancelTag_Ljava_lang_Object_));
            return cb_cancelTag_Ljava_lang_Object_;
        }

        private static void n_CancelTag_Ljava_lang_Object_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_tag)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.OkHttpUtils>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // A Java null tag becomes null here and is passed on unchanged to the C# method.
            var tag = global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(native_tag, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.CancelTag(tag);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp']/class[@name='OkHttpUtils']/method[@name='cancelTag' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
        [global::Android.Runtime.Register("cancelTag", "(Ljava/lang/Object;)V", "GetCancelTag_Ljava_lang_Object_Handler")]
        public virtual unsafe void CancelTag(global::Java.Lang.Object tag)
        {
            const string __id = "cancelTag.(Ljava/lang/Object;)V";
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // A null tag is sent as Java null. The cast cannot fail, because tag is already a
                // Java.Lang.Object.
                __args[0] = new global::Java.Interop.JniArgumentValue((tag == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)tag).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Keeps the tag wrapper alive until the call returns, so its handle stays valid
                // during the JNI call.
                global::System.GC.KeepAlive(tag);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp']/class[@name='OkHttpUtils']/method[@name='delete' and count(parameter)=0]"
        [global::Android.Runtime.Register("delete", "()Lcom/zhy/http/okhttp/builder/OtherRequestBuilder;", "")]
        public static unsafe global::Com.Zhy.Http.Okhttp.Builder.OtherRequestBuilder Delete()
        {
            // Delete, Patch and Put all return OtherRequestBuilder, and only this __id string
            // decides which Java method runs. A copy of one of these methods must therefore change
            // its id too.
            const string __id = "delete.()Lcom/zhy/http/okhttp/builder/OtherRequestBuilder;";
            var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
            return global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Builder.OtherRequestBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// _JniMarshal_PPLL_V means env, this and two object references in, with a void return,
        /// matching execute(RequestCall, Callback).
        /// </summary>
        private static System.Delegate cb_execute_Lcom_zhy_http_okhttp_request_RequestCall_Lcom_zhy_http_okhttp_callback_Callback_;
        private static System.Delegate GetExecute_Lcom_zhy_http_okhttp_request_RequestCall_Lcom_zhy_http_okhttp_callback_Callback_Handler()
        {
            if (cb_execute_Lcom_zhy_http_okhttp_request_RequestCall_Lcom_zhy_http_okhttp_callback_Callback_ == null)
                cb_execute_Lcom_zhy_http_okhttp_request_RequestCall_Lcom_zhy_http_okhttp_callback_Callback_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_Execute_Lcom_zhy_http_okhttp_request_RequestCall_Lcom_zhy_http_okhttp_callback_Callback_));
            return cb_execute_Lcom_zhy_http_okhttp_request_RequestCall_Lcom_zhy_http_okhttp_callback_Callback_;
        }

        private static void n_Execute_Lcom_zhy_http_okhttp_request_RequestCall_Lcom_zhy_http_okhttp_callback_Callback_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_requestCall, global::System.IntPtr native__callback)
        {
            // Both arguments are wrapped from references still owned by the Java caller, so
            // nothing is freed here.
            var __this = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.OkHttpUtils>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            var requestCall = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Request.RequestCall>(native_requestCall, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            var callback = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Callback.Callback>(native__callback, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.Execute(requestCall, callback);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp']/class[@name='OkHttpUtils']/method[@name='execute' and count(parameter)=2 and parameter[1][@type='com.zhy.http.okhttp.request.RequestCall']]"
        [global::Android.Runtime.Register("execute", "(Lcom/zhy/http/okhttp/request/RequestCall;Lcom/zhy/http/okhttp/callback/Callback;)V", "GetExecute_Lcom_zhy_http_okhttp_request_RequestCall_Lcom_zhy_http_okhttp_callback_Callback_Handler")]
        public virtual unsafe void Execute(global::Com.Zhy.Http.Okhttp.Request.RequestCall requestCall, global::Com.Zhy.Http.Okhttp.Callback.Callback callback)
        {
            const string __id = "execute.(Lcom/zhy/http/okhttp/request/RequestCall;Lcom/zhy/http/okhttp/callback/Callback;)V";
            try
            {
                // Two slots, filled in the order of the Java signature: request call first,
                // callback second. Swapping them would pass arguments of the wrong types to the
                // Java method.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                __args[0] = new global::Java.Interop.JniArgumentValue((requestCall == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)requestCall).Handle);
                __args[1] = new global::Java.Interop.JniArgumentValue((callback == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)callback).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Both wrappers stay alive until the call returns; this finally block runs even if
                // the Java method throws.
                global::System.GC.KeepAlive(requestCall);
                global::System.GC.KeepAlive(callback);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp']/class[@name='OkHttpUtils']/method[@name='get' and count(parameter)=0]"
        [global::Android.Runtime.Register("get", "()Lcom/zhy/http/okhttp/builder/GetBuilder;", "")]
        public static unsafe global::Com.Zhy.Http.Okhttp.Builder.GetBuilder Get()
        {
            // Calls the Java static get and wraps the GetBuilder it returns, taking over the
            // returned local reference.
            const string __id = "get.()Lcom/zhy/http/okhttp/builder/GetBuilder;";
            var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
            return global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Builder.GetBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp']/class[@name='OkHttpUtils']/method[@name='head' and count(parameter)=0]"
        [global::Android.Runtime.Register("head", "()Lcom/zhy/http/okhttp/builder/HeadBuilder;", "")]
        public static unsafe global::Com.Zhy.Http.Okhttp.Builder.HeadBuilder Head()
        {
            // Head has a builder type of its own, unlike Delete, Patch and Put, which share
            // OtherRequestBuilder.
            const string __id = "head.()Lcom/zhy/http/okhttp/builder/HeadBuilder;";
            var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
            return global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Builder.HeadBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp']/class[@name='OkHttpUtils']/method[@name='patch' and count(parameter)=0]"
        [global::Android.Runtime.Register("patch", "()Lcom/zhy/http/okhttp/builder/OtherRequestBuilder;", "")]
        public static unsafe global::Com.Zhy.Http.Okhttp.Builder.OtherRequestBuilder Patch()
        {
            const string __id = "patch.()Lcom/zhy/http/okhttp/builder/OtherRequestBuilder;";
            var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
            return global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Builder.OtherRequestBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp']/class[@name='OkHttpUtils']/method[@name='post' and count(parameter)=0]"
        [global::Android.Runtime.Register("post", "()Lcom/zhy/http/okhttp/builder/PostFormBuilder;", "")]
        public static unsafe global::Com.Zhy.Http.Okhttp.Builder.PostFormBuilder Post()
        {
            // Returns the form builder; file and string bodies come from PostFile and PostString
            // instead.
            const string __id = "post.()Lcom/zhy/http/okhttp/builder/PostFormBuilder;";
            var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
            return global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Builder.PostFormBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp']/class[@name='OkHttpUtils']/method[@name='postFile' and count(parameter)=0]"
        [global::Android.Runtime.Register("postFile", "()Lcom/zhy/http/okhttp/builder/PostFileBuilder;", "")]
        public static unsafe global::Com.Zhy.Http.Okhttp.Builder.PostFileBuilder PostFile()
        {
            const string __id = "postFile.()Lcom/zhy/http/okhttp/builder/PostFileBuilder;";
            var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
            return global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Builder.PostFileBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp']/class[@name='OkHttpUtils']/method[@name='postString' and count(parameter)=0]"
        [global::Android.Runtime.Register("postString", "()Lcom/zhy/http/okhttp/builder/PostStringBuilder;", "")]
        public static unsafe global::Com.Zhy.Http.Okhttp.Builder.PostStringBuilder PostString()
        {
            const string __id = "postString.()Lcom/zhy/http/okhttp/builder/PostStringBuilder;";
            var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
            return global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Builder.PostStringBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp']/class[@name='OkHttpUtils']/method[@name='put' and count(parameter)=0]"
        [global::Android.Runtime.Register("put", "()Lcom/zhy/http/okhttp/builder/OtherRequestBuilder;", "")]
        public static unsafe global::Com.Zhy.Http.Okhttp.Builder.OtherRequestBuilder Put()
        {
            // Shares OtherRequestBuilder with Delete and Patch; only the __id differs.
            const string __id = "put.()Lcom/zhy/http/okhttp/builder/OtherRequestBuilder;";
            var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
            return global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Builder.OtherRequestBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// _JniMarshal_PPLLI_V means env, this, two object references and a 32-bit int in, with a
        /// void return, matching (Object, Callback, int).
        /// </summary>
        private static System.Delegate cb_sendSuccessResultCallback_Ljava_lang_Object_Lcom_zhy_http_okhttp_callback_Callback_I;
        private static System.Delegate GetSendSuccessResultCallback_Ljava_lang_Object_Lcom_zhy_http_okhttp_callback_Callback_IHandler()
        {
            if (cb_sendSuccessResultCallback_Ljava_lang_Object_Lcom_zhy_http_okhttp_callback_Callback_I == null)
                cb_sendSuccessResultCallback_Ljava_lang_Object_Lcom_zhy_http_okhttp_callback_Callback_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLI_V(n_SendSuccessResultCallback_Ljava_lang_Object_Lcom_zhy_http_okhttp_callback_Callback_I));
            return cb_sendSuccessResultCallback_Ljava_lang_Object_Lcom_zhy_http_okhttp_callback_Callback_I;
        }

        private static void n_SendSuccessResultCallback_Ljava_lang_Object_Lcom_zhy_http_okhttp_callback_Callback_I(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native__object, global::System.IntPtr native__callback, int id)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.OkHttpUtils>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            var @object = global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(native__object, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            var callback = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Callback.Callback>(native__callback, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // The int id arrives as a plain value and needs no wrapping; only the two references
            // are looked up.
            __this.SendSuccessResultCallback(@object, callback, id);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp']/class[@name='OkHttpUtils']/method[@name='sendSuccessResultCallback' and count(parameter)=3 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='com.zhy.http.okhttp.callback.Callback'] and parameter[3][@type='int']]"
        [global::Android.Runtime.Register("sendSuccessResultCallback", "(Ljava/lang/Object;Lcom/zhy/http/okhttp/callback/Callback;I)V", "GetSendSuccessResultCallback_Ljava_lang_Object_Lcom_zhy_http_okhttp_callback_Callback_IHandler")]
        public virtual unsafe void SendSuccessResultCallback(global::Java.Lang.Object @object, global::Com.Zhy.Http.Okhttp.Callback.Callback callback, int id)
        {
            // The result parameter is a Java.Lang.Object, so a C# value has to be wrapped as a
            // Java object before it can be passed.
            const string __id = "sendSuccessResultCallback.(Ljava/lang/Object;Lcom/zhy/http/okhttp/callback/Callback;I)V";
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[3];
                __args[0] = new global::Java.Interop.JniArgumentValue((@object == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)@object).Handle);
                __args[1] = new global::Java.Interop.JniArgumentValue((callback == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)callback).Handle);
                // The int is stored directly as a JNI value; it is not a reference, so it needs no
                // KeepAlive or cleanup.
                __args[2] = new global::Java.Interop.JniArgumentValue(id);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Both wrappers stay reachable until the Java call returns, even if it throws.
                global::System.GC.KeepAlive(@object);
                global::System.GC.KeepAlive(callback);
            }
        }
    }
}
