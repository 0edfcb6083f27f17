/*
 * Binds the Java PostFormRequest, an OkHttpRequest that also takes a list of
 * PostFormBuilder.FileInput entries. The public constructor converts the URL, both maps and the
 * file list to JNI local references and builds the Java object with the six-argument constructor.
 * It releases those references afterwards. The protected constructor only attaches to an existing
 * Java object.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Zhy.Http.Okhttp.Request {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zhy.http.okhttp.request']/class[@name='PostFormRequest']"
	[global::Android.Runtime.Register ("com/zhy/http/okhttp/request/PostFormRequest", DoNotGenerateAcw=true)]
	public class PostFormRequest : global::Com.Zhy.Http.Okhttp.Request.OkHttpRequest {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected PostFormRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.zhy.http.okhttp.request']/class[@name='PostFormRequest']/constructor[@name='PostFormRequest' and count(parameter)=6 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object'] and parameter[3][@type='java.util.Map'] and parameter[4][@type='java.util.Map'] and parameter[5][@type='java.util.List&lt;com.zhy.http.okhttp.builder.PostFormBuilder.FileInput&gt;'] and parameter[6][@type='int']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/Object;Ljava/util/Map;Ljava/util/Map;Ljava/util/List;I)V", "")]
		public unsafe PostFormRequest (string? url, global::Java.Lang.Object? tag, global::System.Collections.Generic.IDictionary<string, string>? @params, global::System.Collections.Generic.IDictionary<string, string>? headers, global::System.Collections.Generic.IList<global::Com.Zhy.Http.Okhttp.Builder.PostFormBuilder.FileInput> files, int id) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already attached, so creating another Java
			// object is skipped.
			if (Handle != IntPtr.Zero)
				return;

			var native_url = JNIEnv.NewString (url);
			var native_params = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (@params);
			var native_headers = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (headers);
			// Unlike the maps, files is declared non-nullable, yet it is converted the same way,
			// into a local reference for a Java List. It becomes the fifth constructor argument.
			var native_files = global::Android.Runtime.JavaList<global::Com.Zhy.Http.Okhttp.Builder.PostFormBuilder.FileInput>.ToLocalJniHandle (files);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (native_url);
				__args [1] = new JniArgumentValue (tag == null ? IntPtr.Zero : ((global::Java.Lang.Object) tag).Handle);
				__args [2] = new JniArgumentValue (native_params);
				__args [3] = new JniArgumentValue (native_headers);
				__args [4] = new JniArgumentValue (native_files);
				__args [5] = new JniArgumentValue (id);
				// The argument order must match the signature string: url, tag, params, headers,
				// files, then id as a Java int. Both the arguments and the signature string must
				// change together. SetHandle binds the new object before FinishCreateInstance runs
				// its constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/Object;Ljava/util/Map;Ljava/util/Map;Ljava/util/List;I)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/Object;Ljava/util/Map;Ljava/util/Map;Ljava/util/List;I)V", this, __args);
			} finally {
				// Releases all four local references even if construction throws. KeepAlive holds
				// tag, params, headers and files reachable until the JNI call has used their
				// handles.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_url);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_params);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_headers);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_files);
				GC.KeepAlive (tag);
				GC.KeepAlive (@params);
				GC.KeepAlive (headers);
				GC.KeepAlive (files);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/zhy/http/okhttp/request/PostFormRequest", typeof (PostFormRequest));
	}
}
