/*
 * Binds a Java class's nested request and response types for .NET, each wrapper holding a JNI
 * handle and reaching the Java object's fields and methods through a cached JniPeerMembers table.
 * Req exposes a string url and Resp a string order id, both kept only in Java fields and converted
 * on each access. Both nested types are sealed, so Type, CheckArgs, FromBundle and ToBundle call
 * the Java methods non-virtually and register no callback connectors, which sends calls from Java
 * straight to the Java implementation. FromBundle and ToBundle pass a Bundle handle through to
 * Java and keep the Bundle wrapper alive for the duration of the call.
 */
using Com.Tencent.MM.Opensdk.Modelbase;
using Com.Tencent.MM.Opensdk.Utils;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Java.Interop;
using Org.Json;
using System;


namespace Com.Tencent.MM.Opensdk.Modelbiz {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXPayInsurance']"
	[global::Android.Runtime.Register ("com/tencent/mm/opensdk/modelbiz/WXPayInsurance", DoNotGenerateAcw=true)]
	public partial class WXPayInsurance : global::Java.Lang.Object {


		/// <summary>
		/// Cache of the Java class reference and member IDs for the outer class, which exposes
		/// nothing beyond its constructors.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tencent/mm/opensdk/modelbiz/WXPayInsurance", typeof (WXPayInsurance));

		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// With ThresholdType, identifies the exact bound class and managed type, so the runtime
		/// can tell this binding from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer tells whether the reference is taken over.
		/// </summary>
		protected WXPayInsurance (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXPayInsurance']/constructor[@name='WXPayInsurance' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe WXPayInsurance () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An already attached handle means the Java object exists, so no second one is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference o;
			// StartCreateInstance, SetHandle and FinishCreateInstance must run in this order: the
			// object is created, the wrapper takes over its local reference, then creation
			// completes with the wrapper already bound.
			o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
		[global::Android.Runtime.Register ("com/tencent/mm/opensdk/modelbiz/WXPayInsurance$Req", DoNotGenerateAcw=true)]
		public sealed partial class Req : global::Com.Tencent.MM.Opensdk.Modelbase.BaseReq {


			/// <summary>
			/// Req's own cache; the "name.signature" strings in Req resolve against the nested Java
			/// class.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tencent/mm/opensdk/modelbiz/WXPayInsurance$Req", typeof (Req));

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXPayInsurance']/class[@name='Req']/field[@name='url']"
			[Register ("url")]
			public string Url {
				get {
					// "url.Ljava/lang/String;" names the field and its JNI type; the string is
					// read from the Java field and converted on every access, with
					// TransferLocalRef releasing the local reference.
					return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("url.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// A Java string is created for value and stored in the field; finally deletes
					// the temporary local reference afterwards, even if the store throws.
					IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("url.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			internal static new global::System.IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so only code in this assembly can wrap an existing Java Req handle; the
			/// class is sealed, so no subclass calls it.
			/// </summary>
			internal Req (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXPayInsurance']/class[@name='Req']/constructor[@name='Req' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Req () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when a handle is already attached, then creates and binds the
				// Java object in the same three steps as the outer class.
				if (Handle != IntPtr.Zero)
					return;

				global::Java.Interop.JniObjectReference o;
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			public unsafe override int Type {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXPayInsurance']/class[@name='Req']/method[@name='getType' and count(parameter)=0]"
				[Register ("getType", "()I", "")]
				get {
					// Non-virtual: the class is sealed and the connector is empty, so the call
					// goes straight to the Java class's getType with no override dispatch and no
					// path back into managed code.
					int __ret = _members.InstanceMethods.InvokeNonvirtualInt32Method ("getType.()I", this, null);
					return __ret;
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXPayInsurance']/class[@name='Req']/method[@name='checkArgs' and count(parameter)=0]"
			[Register ("checkArgs", "()Z", "")]
			public sealed override unsafe bool CheckArgs ()
			{
				// Non-virtual call to the Java checkArgs; as a sealed override it cannot be
				// replaced by a managed subclass.
				bool __ret = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("checkArgs.()Z", this, null);
				return __ret;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXPayInsurance']/class[@name='Req']/method[@name='fromBundle' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
			[Register ("fromBundle", "(Landroid/os/Bundle;)V", "")]
			public sealed override unsafe void FromBundle (global::Android.OS.Bundle p0)
			{
				// The id joins the Java method name with its JNI signature: one Bundle argument
				// and a void (V) return.
				const string __id = "fromBundle.(Landroid/os/Bundle;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null Bundle is passed to Java as a null reference; the one-slot argument
					// array lives on the stack and is gone when the method returns.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps p0's wrapper alive until the Java call returns, so its handle is not
					// released mid-call.
					global::System.GC.KeepAlive (p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXPayInsurance']/class[@name='Req']/method[@name='toBundle' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
			[Register ("toBundle", "(Landroid/os/Bundle;)V", "")]
			public sealed override unsafe void ToBundle (global::Android.OS.Bundle p0)
			{
				// Same call shape as FromBundle, aimed at toBundle; what is written into p0 is
				// decided by the Java method.
				const string __id = "toBundle.(Landroid/os/Bundle;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (p0);
				}
			}

		}

		[global::Android.Runtime.Register ("com/tencent/mm/opensdk/modelbiz/WXPayInsurance$Resp", DoNotGenerateAcw=true)]
		public sealed partial class Resp : global::Com.Tencent.MM.Opensdk.Modelbase.BaseResp {


			/// <summary>
			/// Resp's own cache, separate from Req's.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tencent/mm/opensdk/modelbiz/WXPayInsurance$Resp", typeof (Resp));

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXPayInsurance']/class[@name='Resp']/field[@name='wxOrderId']"
			[Register ("wxOrderId")]
			public string WxOrderId {
				get {
					// wxOrderId is read from the Java String field on each access;
					// TransferLocalRef releases the local reference from the read.
					return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("wxOrderId.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// As in Req.Url, the temporary Java string reference is deleted in finally
					// once the field holds the value.
					IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("wxOrderId.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			internal static new global::System.IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal wrapping constructor, like Req's.
			/// </summary>
			internal Resp (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXPayInsurance']/class[@name='Resp']/constructor[@name='Resp' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Resp () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Same guard and three-step creation as Req's constructor.
				if (Handle != IntPtr.Zero)
					return;

				global::Java.Interop.JniObjectReference o;
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			public unsafe override int Type {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXPayInsurance']/class[@name='Resp']/method[@name='getType' and count(parameter)=0]"
				[Register ("getType", "()I", "")]
				get {
					// Non-virtual call to Resp's Java getType, with no managed callback
					// registered.
					int __ret = _members.InstanceMethods.InvokeNonvirtualInt32Method ("getType.()I", this, null);
					return __ret;
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXPayInsurance']/class[@name='Resp']/method[@name='checkArgs' and count(parameter)=0]"
			[Register ("checkArgs", "()Z", "")]
			public sealed override unsafe bool CheckArgs ()
			{
				// Non-virtual call to the Java checkArgs for Resp.
				bool __ret = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("checkArgs.()Z", this, null);
				return __ret;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXPayInsurance']/class[@name='Resp']/method[@name='fromBundle' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
			[Register ("fromBundle", "(Landroid/os/Bundle;)V", "")]
			public sealed override unsafe void FromBundle (global::Android.OS.Bundle p0)
			{
				const string __id = "fromBundle.(Landroid/os/Bundle;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The Bundle argument is marshalled as in Req.FromBundle, null becoming a null
					// reference.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXPayInsurance']/class[@name='Resp']/method[@name='toBundle' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
			[Register ("toBundle", "(Landroid/os/Bundle;)V", "")]
			public sealed override unsafe void ToBundle (global::Android.OS.Bundle p0)
			{
				const string __id = "toBundle.(Landroid/os/Bundle;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the Bundle wrapper reachable until toBundle returns.
					global::System.GC.KeepAlive (p0);
				}
			}

		}

	}
}
