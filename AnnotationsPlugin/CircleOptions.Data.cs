/*
 * Adds the data accessors to the managed CircleOptions wrapper in both directions. Managed calls
 * go to the Java getData and withData methods, and static n_ callbacks let Java calls reach a
 * managed override. Each callback's delegate is built once by its Get...Handler method, which the
 * Register attribute names, and is then cached in a static field.
 */
using System;
using Android.Runtime;
using Java.Interop;
using GoogleGson;

namespace Com.Mapbox.Mapboxsdk.Plugins.Annotation
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='CircleOptions']"
    public partial class CircleOptions
    {
        /// <summary>
        /// Filled on first request by the matching handler getter and reused afterwards.
        /// </summary>
        static Delegate cb_getData;
        static Delegate cb_withData_Lcom_google_gson_JsonElement_;

        static Delegate GetGetDataHandler()
        {
            if (cb_getData == null)
                cb_getData = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetData);
            return cb_getData;
        }

        /// <summary>
        /// Entry point when Java calls getData. The peer is fetched without taking ownership of
        /// Java's reference, and the result goes back as a new local reference.
        /// </summary>
        static IntPtr n_GetData(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<CircleOptions>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(self.Data);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='CircleOptions']/method[@name='getData' and count(parameter)=0]"
        public virtual unsafe JsonElement Data
		{
            // The third argument names GetGetDataHandler, through which a managed override is
            // connected to the Java method.
            [Register("getData", "()Lcom/google/gson/JsonElement;", "GetGetDataHandler")]
            get
            {
                const string id = "getData.()Lcom/google/gson/JsonElement;";
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod(id, this, null);
                // TransferLocalRef lets GetObject release the local reference after wrapping it.
                return Java.Lang.Object.GetObject<JsonElement>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetWithData_Lcom_google_gson_JsonElement_Handler()
        {
            if (cb_withData_Lcom_google_gson_JsonElement_ == null)
                cb_withData_Lcom_google_gson_JsonElement_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_WithData_Lcom_google_gson_JsonElement_);
            return cb_withData_Lcom_google_gson_JsonElement_;
        }

        static IntPtr n_WithData_Lcom_google_gson_JsonElement_(IntPtr jnienv, IntPtr native__this, IntPtr native_jsonElement)
        {
            var self = Java.Lang.Object.GetObject<CircleOptions>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // DoNotTransfer is used because both references belong to the Java caller, so neither
            // is released here.
            var element = Java.Lang.Object.GetObject<JsonElement>(native_jsonElement, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(self.WithData(element));
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.plugins.annotation']/class[@name='CircleOptions']/method[@name='withData' and count(parameter)=1 and parameter[1][@type='com.google.gson.JsonElement']]"
        [Register("withData", "(Lcom/google/gson/JsonElement;)Lcom/mapbox/mapboxsdk/plugins/annotation/CircleOptions;", "GetWithData_Lcom_google_gson_JsonElement_Handler")]
        public virtual unsafe Com.Mapbox.Mapboxsdk.Plugins.Annotation.CircleOptions WithData(JsonElement jsonElement)
        {
            const string id = "withData.(Lcom/google/gson/JsonElement;)Lcom/mapbox/mapboxsdk/plugins/annotation/CircleOptions;";
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // A null element is passed to Java as null.
                args[0] = new JniArgumentValue(jsonElement == null ? IntPtr.Zero : jsonElement.Handle);
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod(id, this, args);
                // The Java return value is wrapped as a CircleOptions and its local reference is
                // released.
                return Java.Lang.Object.GetObject<CircleOptions>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps the element wrapper alive until the Java call has finished with its
                // handle.
                GC.KeepAlive(jsonElement);
            }
        }
    }
}
