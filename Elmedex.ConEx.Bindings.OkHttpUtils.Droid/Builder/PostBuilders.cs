/*
 * Managed wrappers for three Java builder classes: a form-post builder that collects text fields
 * and file parts, its nested FileInput record holding key, filename and file, and a
 * plain-text-body post builder. Each managed method turns its arguments into JNI local references,
 * calls the Java method of the same name through its class's JniPeerMembers table, wraps the
 * returned Java object as a managed peer, and deletes the local references it made in a finally
 * block. For each virtual method, a static handler getter lazily builds a delegate to a static n_
 * callback. Java calls on a managed subclass then come back into the managed override. The builder
 * methods return a builder so calls can be chained, and Build ends the chain with a RequestCall.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Zhy.Http.Okhttp.Builder {


	// Metadata.xml XPath class reference: path="/api/package[@name='com.zhy.http.okhttp.builder']/class[@name='PostFormBuilder']"
	[global::Android.Runtime.Register ("com/zhy/http/okhttp/builder/PostFormBuilder", DoNotGenerateAcw=true)]
	public class PostFormBuilder : global::Com.Zhy.Http.Okhttp.Builder.OkHttpRequestBuilder, global::Com.Zhy.Http.Okhttp.Builder.IHasParamsable {
		/// <summary>
		/// The new modifier hides the base builder's class_ref, so code in this class gets this
		/// class's own JNI class handle rather than the parent's.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Pointing the base machinery at this class's table makes field and method lookups resolve
		/// against the PostFormBuilder Java class and not the base builder.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class this wrapper binds, read from the same _members table as
		/// everything else.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Paired with ThresholdClass and reports the managed type that _members was created for.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping an existing Java object: javaReference is its handle, and transfer
		/// says whether the new peer takes ownership of that reference.
		/// </summary>
		protected PostFormBuilder (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe PostFormBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes IntPtr.Zero, so a non-zero Handle means a Java object is
			// already attached to this peer; creating another would leave two Java objects for one
			// wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// The "()V" constructor takes no arguments, so a null argument pointer is enough.
			global::Java.Interop.JniArgumentValue* __args = null;
			// GetType () is used instead of a fixed type so that a managed subclass gets an
			// instance of its own Java class.
			var __result = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), __args);
			// The handle is taken over before FinishCreateInstance runs the Java constructor, so
			// the peer is already bound if Java code calls back into it during construction.
			SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
		}

		/// <summary>
		/// Cached callback delegate, null until the handler getter is first asked for it, then
		/// reused.
		/// </summary>
		static Delegate cb_addFile_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on AddFile, so the runtime asks
		/// this getter for the delegate it binds to the Java method; the null check builds the
		/// delegate only once.
		/// </summary>
		static Delegate GetAddFile_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_Handler ()
		{
			if (cb_addFile_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_ == null)
				cb_addFile_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_AddFile_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_);
			return cb_addFile_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_;
		}

		/// <summary>
		/// Entry point when Java calls addFile on an object whose peer is managed. The JNI handles
		/// belong to the Java caller, hence DoNotTransfer. Calling the virtual AddFile lets a
		/// managed override run.
		/// </summary>
		static IntPtr n_AddFile_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name, IntPtr native_filename, IntPtr native_file)
		{
			global::Com.Zhy.Http.Okhttp.Builder.PostFormBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Builder.PostFormBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			string filename = JNIEnv.GetString (native_filename, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.File file = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_file, JniHandleOwnership.DoNotTransfer);
			// The managed result goes back to Java as a fresh local reference, which the caller
			// receives as the method's return value.
			var __ret = JNIEnv.ToLocalJniHandle (__this.AddFile (name, filename, file));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp.builder']/class[@name='PostFormBuilder']/method[@name='addFile' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.io.File']]"
		[global::Android.Runtime.Register ("addFile", "(Ljava/lang/String;Ljava/lang/String;Ljava/io/File;)Lcom/zhy/http/okhttp/builder/PostFormBuilder;", "GetAddFile_Ljava_lang_String_Ljava_lang_String_Ljava_io_File_Handler")]
		public virtual unsafe global::Com.Zhy.Http.Okhttp.Builder.PostFormBuilder AddFile (string name, string filename, global::Java.IO.File file)
		{
			// Both strings become JNI local references that stay valid only until the
			// DeleteLocalRef calls in the finally block, so they must not escape this method.
			IntPtr native_name = JNIEnv.NewString (name);
			IntPtr native_filename = JNIEnv.NewString (filename);
			try {
				// Three slots in the order of the Java signature: name, filename, file.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue (native_filename);
				// A null file is passed as a null JNI reference instead of reading Handle on a
				// null object.
				__args [2] = new JniArgumentValue ((file == null) ? IntPtr.Zero : ((global::Java.Lang.Object) file).Handle);
				// The member key is the Java method name, a dot, and its JNI signature, and it
				// must match the Java declaration exactly or the lookup fails.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("addFile.(Ljava/lang/String;Ljava/lang/String;Ljava/io/File;)Lcom/zhy/http/okhttp/builder/PostFormBuilder;", this, __args);
				// TransferLocalRef lets the wrapper own the returned local reference. If Java
				// returns the same builder, GetObject finds the peer already registered for it
				// instead of creating a second wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Builder.PostFormBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
				JNIEnv.DeleteLocalRef (native_filename);
				// Keeps the file wrapper reachable until the Java call has finished, so its handle
				// is not released while Java is still using it.
				GC.KeepAlive (file);
			}
		}

		/// <summary>
		/// Cached delegate for the addParams callback, filled on first use by the getter below.
		/// </summary>
		static Delegate cb_addParams_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy build-once pattern as the addFile handler getter, here for a key/value pair.
		/// </summary>
		static Delegate GetAddParams_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_addParams_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_addParams_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AddParams_Ljava_lang_String_Ljava_lang_String_);
			return cb_addParams_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java key and value strings to managed strings without taking ownership of
		/// the caller's references, then dispatches to the virtual AddParams.
		/// </summary>
		static IntPtr n_AddParams_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_val)
		{
			global::Com.Zhy.Http.Okhttp.Builder.PostFormBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Builder.PostFormBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			string val = JNIEnv.GetString (native_val, JniHandleOwnership.DoNotTransfer);
			var __ret = JNIEnv.ToLocalJniHandle (__this.AddParams (key, val));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp.builder']/class[@name='PostFormBuilder']/method[@name='addParams' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("addParams", "(Ljava/lang/String;Ljava/lang/String;)Lcom/zhy/http/okhttp/builder/PostFormBuilder;", "GetAddParams_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Zhy.Http.Okhttp.Builder.OkHttpRequestBuilder AddParams (string key, string val)
		{
			// Both strings are local references released in the finally block, whether or not the
			// Java call throws.
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_val = JNIEnv.NewString (val);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (native_val);
				// Arguments go in the signature's order, key first and value second.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("addParams.(Ljava/lang/String;Ljava/lang/String;)Lcom/zhy/http/okhttp/builder/PostFormBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Builder.OkHttpRequestBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// No GC.KeepAlive is needed here because the arguments are managed strings copied
				// into new Java strings, not peers whose handles are borrowed.
				JNIEnv.DeleteLocalRef (native_key);
				JNIEnv.DeleteLocalRef (native_val);
			}
		}

		/// <summary>
		/// Cached delegate for the build callback. It is a separate field from PostStringBuilder's
		/// cb_build because each class declares its own static.
		/// </summary>
		static Delegate cb_build;
#pragma warning disable 0169
		static Delegate GetBuildHandler ()
		{
			// Builds the delegate on the first request and returns the same one afterwards.
			if (cb_build == null)
				cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
			return cb_build;
		}

		/// <summary>
		/// Java-side build call routed into the managed Build override, whose RequestCall result
		/// goes back as a new local reference.
		/// </summary>
		static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zhy.Http.Okhttp.Builder.PostFormBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Builder.PostFormBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Build ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp.builder']/class[@name='PostFormBuilder']/method[@name='build' and count(parameter)=0]"
		[global::Android.Runtime.Register ("build", "()Lcom/zhy/http/okhttp/request/RequestCall;", "GetBuildHandler")]
		public override unsafe global::Com.Zhy.Http.Okhttp.Request.RequestCall Build ()
		{
			// build takes no arguments, so the call passes null for the argument pointer.
			const string __id = "build.()Lcom/zhy/http/okhttp/request/RequestCall;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The returned RequestCall local reference is adopted by its wrapper, so nothing is
			// left to delete here.
			return global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Request.RequestCall> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for the files callback, created lazily by its getter.
		/// </summary>
		static Delegate cb_files_Ljava_lang_String_Ljava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the one shared delegate for the files(String, Map) overload, creating it on the
		/// first call.
		/// </summary>
		static Delegate GetFiles_Ljava_lang_String_Ljava_util_Map_Handler ()
		{
			if (cb_files_Ljava_lang_String_Ljava_util_Map_ == null)
				cb_files_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Files_Ljava_lang_String_Ljava_util_Map_);
			return cb_files_Ljava_lang_String_Ljava_util_Map_;
		}

		/// <summary>
		/// The Java map is presented as an IDictionary of string to File without taking ownership
		/// of the caller's reference, then passed to the virtual Files.
		/// </summary>
		static IntPtr n_Files_Ljava_lang_String_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_files)
		{
			global::Com.Zhy.Http.Okhttp.Builder.PostFormBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Builder.PostFormBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, global::Java.IO.File> files = global::Android.Runtime.JavaDictionary<string, global::Java.IO.File>.FromJniHandle (native_files, JniHandleOwnership.DoNotTransfer);
			var __ret = JNIEnv.ToLocalJniHandle (__this.Files (key, files));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp.builder']/class[@name='PostFormBuilder']/method[@name='files' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.io.File&gt;']]"
		[global::Android.Runtime.Register ("files", "(Ljava/lang/String;Ljava/util/Map;)Lcom/zhy/http/okhttp/builder/PostFormBuilder;", "GetFiles_Ljava_lang_String_Ljava_util_Map_Handler")]
		public virtual unsafe global::Com.Zhy.Http.Okhttp.Builder.PostFormBuilder Files (string key, global::System.Collections.Generic.IDictionary<string, global::Java.IO.File> files)
		{
			// The key becomes a Java string and the dictionary a Java map handle. Both are local
			// references deleted in the finally block.
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_files = global::Android.Runtime.JavaDictionary<string, global::Java.IO.File>.ToLocalJniHandle (files);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				// Order follows the signature: the key string first, then the map of names to
				// files.
				__args [1] = new JniArgumentValue (native_files);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("files.(Ljava/lang/String;Ljava/util/Map;)Lcom/zhy/http/okhttp/builder/PostFormBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Builder.PostFormBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				JNIEnv.DeleteLocalRef (native_files);
				// Keeps the managed dictionary reachable until the Java call returns, so nothing
				// it holds is collected while the map handle is in use.
				GC.KeepAlive (files);
			}
		}

		/// <summary>
		/// Cached delegate for the params callback, filled on first use.
		/// </summary>
		static Delegate cb_params_Ljava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and then reuses the delegate for params(Map).
		/// </summary>
		static Delegate GetParams_Ljava_util_Map_Handler ()
		{
			if (cb_params_Ljava_util_Map_ == null)
				cb_params_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Params_Ljava_util_Map_);
			return cb_params_Ljava_util_Map_;
		}

		/// <summary>
		/// Wraps the incoming Java map as an IDictionary of strings without owning it, then calls
		/// the virtual Params.
		/// </summary>
		static IntPtr n_Params_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params)
		{
			global::Com.Zhy.Http.Okhttp.Builder.PostFormBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Builder.PostFormBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, string> @params = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native__params, JniHandleOwnership.DoNotTransfer);
			var __ret = JNIEnv.ToLocalJniHandle (__this.Params (@params));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp.builder']/class[@name='PostFormBuilder']/method[@name='params' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[global::Android.Runtime.Register ("params", "(Ljava/util/Map;)Lcom/zhy/http/okhttp/builder/PostFormBuilder;", "GetParams_Ljava_util_Map_Handler")]
		public virtual unsafe global::Com.Zhy.Http.Okhttp.Builder.OkHttpRequestBuilder Params (global::System.Collections.Generic.IDictionary<string, string> @params)
		{
			// The dictionary becomes a Java map local reference, passed as the only argument and
			// deleted in the finally block.
			IntPtr native__params = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (@params);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native__params);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("params.(Ljava/util/Map;)Lcom/zhy/http/okhttp/builder/PostFormBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Builder.OkHttpRequestBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native__params);
				// Keeps the managed dictionary alive until the Java call has returned.
				global::System.GC.KeepAlive (@params);
			}
		}

		/// <summary>
		/// Shared by every member of the class. It binds the Java class name to the managed type,
		/// and all method and field lookups above go through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/zhy/http/okhttp/builder/PostFormBuilder", typeof (global::Com.Zhy.Http.Okhttp.Builder.PostFormBuilder));

		// Metadata.xml XPath class reference: path="/api/package[@name='com.zhy.http.okhttp.builder']/class[@name='PostFormBuilder.FileInput']"
		[global::Android.Runtime.Register ("com/zhy/http/okhttp/builder/PostFormBuilder$FileInput", DoNotGenerateAcw=true)]
		public class FileInput : global::Java.Lang.Object {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.zhy.http.okhttp.builder']/class[@name='PostFormBuilder.FileInput']/field[@name='file']"
			[Register ("file")]
			public global::Java.IO.File File {
				// Reads the Java file field. The local reference from GetObjectValue is handed to
				// the wrapper with TransferLocalRef.
				get {
					const string __id = "file.Ljava/io/File;";
					var __v = _members.InstanceFields.GetObjectValue (__id, this);
					return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
				// Writes the Java file field from the value's handle.
				set {
					const string __id = "file.Ljava/io/File;";
					// A new local reference is made for the value so that the finally block can
					// release it after SetValue, whatever happens.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						 _members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
				
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.zhy.http.okhttp.builder']/class[@name='PostFormBuilder.FileInput']/field[@name='filename']"
			[Register ("filename")]
			public string Filename {
				// Reads the Java filename string field and copies it into a managed string,
				// releasing the local reference as part of the copy.
				get {
					const string __id = "filename.Ljava/lang/String;";
					var __v = _members.InstanceFields.GetObjectValue (__id, this);
					return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					const string __id = "filename.Ljava/lang/String;";
					// The managed string is copied into a new Java string. Only the local
					// reference is deleted afterwards, because the field holds its own reference.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						 _members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
				
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.zhy.http.okhttp.builder']/class[@name='PostFormBuilder.FileInput']/field[@name='key']"
			[Register ("key")]
			public string Key {
				// Reads the Java key field the same way as Filename, through a separate field id.
				get {
					const string __id = "key.Ljava/lang/String;";
					var __v = _members.InstanceFields.GetObjectValue (__id, this);
					return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					const string __id = "key.Ljava/lang/String;";
					// Sets the key field through a temporary Java string released in the finally
					// block.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						 _members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
				
			}

			/// <summary>
			/// Inside FileInput, _members resolves to the nested class's own table, so this handle
			/// is the PostFormBuilder$FileInput class and not the outer builder.
			/// </summary>
			internal static new IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Makes lookups on a FileInput instance use the nested class's table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java FileInput, with transfer saying whether the peer takes over
			/// the reference.
			/// </summary>
			protected FileInput (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/io/File;)V", "")]
			public unsafe FileInput (string name, string filename, global::Java.IO.File file) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early if a Java object is already attached, as in the builder
				// constructors.
				if (Handle != IntPtr.Zero)
					return;

				// Both strings are local references freed in the finally block, after the
				// constructor has used them.
				IntPtr native_name = JNIEnv.NewString (name);
				IntPtr native_filename = JNIEnv.NewString (filename);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue (native_name);
					__args [1] = new JniArgumentValue (native_filename);
					// A null file becomes a null JNI argument rather than a dereference.
					__args [2] = new JniArgumentValue ((file == null) ? IntPtr.Zero : ((global::Java.Lang.Object) file).Handle);
					// Creating the instance is split into two steps: allocate for GetType (), bind
					// the handle, then run the Java constructor with the three arguments.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/io/File;)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/io/File;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
					JNIEnv.DeleteLocalRef (native_filename);
					// Keeps the file wrapper alive through the Java constructor call so its handle
					// stays valid.
					GC.KeepAlive (file);
				}
			}

			/// <summary>
			/// Declared inside FileInput, this field hides the outer builder's _members for all
			/// code in the nested class.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/zhy/http/okhttp/builder/PostFormBuilder$FileInput", typeof (global::Com.Zhy.Http.Okhttp.Builder.PostFormBuilder.FileInput));
		}
	}
}

namespace Com.Zhy.Http.Okhttp.Builder {


	// Metadata.xml XPath class reference: path="/api/package[@name='com.zhy.http.okhttp.builder']/class[@name='PostStringBuilder']"
	[global::Android.Runtime.Register ("com/zhy/http/okhttp/builder/PostStringBuilder", DoNotGenerateAcw=true)]
	public class PostStringBuilder : global::Com.Zhy.Http.Okhttp.Builder.OkHttpRequestBuilder {
		/// <summary>
		/// Hides the base class_ref so this class reports the PostStringBuilder Java class handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Binds lookups on this wrapper to the PostStringBuilder table.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap an existing Java PostStringBuilder, with transfer deciding ownership of the
		/// reference.
		/// </summary>
		protected PostStringBuilder (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe PostStringBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already bound to this peer.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniArgumentValue* __args = null;
			// Same two-step creation as the form builder, with no constructor arguments.
			var __result = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), __args);
			SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
		}

		static Delegate cb_build;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the delegate for Java calls to build on a managed subclass.
		/// </summary>
		static Delegate GetBuildHandler ()
		{
			if (cb_build == null)
				cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
			return cb_build;
		}

		/// <summary>
		/// Routes a Java build call into the managed Build override and returns its RequestCall as
		/// a new local reference.
		/// </summary>
		static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zhy.Http.Okhttp.Builder.PostStringBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Builder.PostStringBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Build ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp.builder']/class[@name='PostStringBuilder']/method[@name='build' and count(parameter)=0]"
		[global::Android.Runtime.Register ("build", "()Lcom/zhy/http/okhttp/request/RequestCall;", "GetBuildHandler")]
		public override unsafe global::Com.Zhy.Http.Okhttp.Request.RequestCall Build ()
		{
			// Dispatches to the Java build method with no arguments.
			const string __id = "build.()Lcom/zhy/http/okhttp/request/RequestCall;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Request.RequestCall> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_content_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the content callback delegate once and reuses it.
		/// </summary>
		static Delegate GetContent_Ljava_lang_String_Handler ()
		{
			if (cb_content_Ljava_lang_String_ == null)
				cb_content_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Content_Ljava_lang_String_);
			return cb_content_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string argument without taking ownership, then calls the virtual
		/// Content.
		/// </summary>
		static IntPtr n_Content_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			global::Com.Zhy.Http.Okhttp.Builder.PostStringBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Builder.PostStringBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string content = JNIEnv.GetString (native_content, JniHandleOwnership.DoNotTransfer);
			var __ret = JNIEnv.ToLocalJniHandle (__this.Content (content));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp.builder']/class[@name='PostStringBuilder']/method[@name='content' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("content", "(Ljava/lang/String;)Lcom/zhy/http/okhttp/builder/PostStringBuilder;", "GetContent_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Zhy.Http.Okhttp.Builder.PostStringBuilder Content (string content)
		{
			// The body text is copied into a Java string local reference, released after the call.
			IntPtr native_content = JNIEnv.NewString (content);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_content);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("content.(Ljava/lang/String;)Lcom/zhy/http/okhttp/builder/PostStringBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Builder.PostStringBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_content);
			}
		}

		/// <summary>
		/// Static table for PostStringBuilder, shared by its constructor, Build and Content.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/zhy/http/okhttp/builder/PostStringBuilder", typeof (global::Com.Zhy.Http.Okhttp.Builder.PostStringBuilder));
	}
}
