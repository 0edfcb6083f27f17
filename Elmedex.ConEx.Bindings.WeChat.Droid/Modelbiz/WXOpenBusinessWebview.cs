/*
 * Gives .NET code a request type and a response type, nested in an outer class that has no members
 * of its own beyond constructors, whose fields and methods live in Java objects reached over JNI.
 * Each wrapper holds a JNI handle, and every property read or write and every method call is
 * looked up by a "name.signature" string in a per-class cached JniPeerMembers table and forwarded
 * to the Java object, so no field value is kept on the managed side. A constructor creates the
 * Java object and binds it to the wrapper before returning; Resp can also be built from a Bundle.
 * Type and CheckArgs are called virtually and register callback connectors, so Java calls to
 * getType or checkArgs on an instance of a managed subclass reach the managed override.
 */
using Com.Tencent.MM.Opensdk.Modelbase;
using Com.Tencent.MM.Opensdk.Utils;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Java.Interop;
using System.Collections;
using System.Collections.Generic;
using Org.Json;
using System;


namespace Com.Tencent.MM.Opensdk.Modelbiz {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXOpenBusinessWebview']"
	[global::Android.Runtime.Register ("com/tencent/mm/opensdk/modelbiz/WXOpenBusinessWebview", DoNotGenerateAcw=true)]
	public partial class WXOpenBusinessWebview : global::Java.Lang.Object {


		/// <summary>
		/// Per-class cache of the Java class reference and of method and field IDs, looked up by
		/// the "name.signature" strings below; the nested Req and Resp each declare their own,
		/// bound to their own Java classes.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tencent/mm/opensdk/modelbiz/WXOpenBusinessWebview", typeof (WXOpenBusinessWebview));

		/// <summary>
		/// Raw JNI handle of the bound Java class, taken from the cache; `new` hides the base
		/// class's class_ref so that this name resolves to this Java class here.
		/// </summary>
		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Handed to the Java.Lang.Object base so its JNI helpers use this class's cache rather
		/// than the base class's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// With ThresholdType, names the exact bound Java class and managed type, letting the
		/// runtime tell an instance of this binding from one of a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer states whether the wrapper takes over
		/// the given reference.
		/// </summary>
		protected WXOpenBusinessWebview (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXOpenBusinessWebview']/constructor[@name='WXOpenBusinessWebview' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe WXOpenBusinessWebview () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle set before this point means the Java object already exists, and returning
			// keeps a second one from being created for the same wrapper.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference o;
			// Creation is split around SetHandle so the wrapper owns its handle before
			// FinishCreateInstance completes construction; passing GetType() lets a managed
			// subclass be created as its own Java class, and TransferLocalRef makes the wrapper
			// take over the local reference returned here.
			o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.Register ("com/tencent/mm/opensdk/modelbiz/WXOpenBusinessWebview$Req", DoNotGenerateAcw=true)]
		public partial class Req : global::Com.Tencent.MM.Opensdk.Modelbase.BaseReq {


			/// <summary>
			/// Req's own cache; every field and method string inside Req resolves against the
			/// nested Java class.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tencent/mm/opensdk/modelbiz/WXOpenBusinessWebview$Req", typeof (Req));

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXOpenBusinessWebview']/class[@name='Req']/field[@name='businessType']"
			[Register ("businessType")]
			public int BusinessType {
				get {
					int __ret = _members.InstanceFields.GetInt32Value ("businessType.I", this);
					return __ret;
				}
				set {
					_members.InstanceFields.SetValue ("businessType.I", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXOpenBusinessWebview']/class[@name='Req']/field[@name='queryInfo']"
			[Register ("queryInfo")]
			public global::System.Collections.IDictionary QueryInfo {
				get {
					// Reads the field typed java.util.HashMap and wraps its reference as an
					// IDictionary; TransferLocalRef hands the local reference to the wrapper, so
					// the getter leaves none behind.
					return global::Android.Runtime.JavaDictionary.FromJniHandle (_members.InstanceFields.GetObjectValue ("queryInfo.Ljava/util/HashMap;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// The dictionary is turned into a Java map local reference and stored in the
					// field; once the field holds it the local reference is not needed, so finally
					// deletes it even if SetValue throws, freeing its slot in the JNI local
					// reference table.
					IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("queryInfo.Ljava/util/HashMap;", this, new JniObjectReference (native_value));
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

			protected Req (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXOpenBusinessWebview']/class[@name='Req']/constructor[@name='Req' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Req () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				global::Java.Interop.JniObjectReference o;
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			/// <summary>
			/// Cached delegate for the Java-to-managed getType callback; being held by a static
			/// field keeps it reachable while Java can call through it.
			/// </summary>
			static Delegate cb_getType;
#pragma warning disable 0169
			/// <summary>
			/// Named as the connector in the Register attribute on Type, so it is found by name
			/// when a managed subclass registers its native getType; it builds the delegate on the
			/// first request and reuses it afterwards.
			/// </summary>
			static Delegate GetGetTypeHandler ()
			{
				if (cb_getType == null)
					cb_getType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetType);
				return cb_getType;
			}

			/// <summary>
			/// Java calls this for getType on a managed subclass's peer: it finds the managed
			/// wrapper for native__this without taking over the reference, which belongs to the
			/// caller, and returns its Type, so a managed override answers.
			/// </summary>
			static int n_GetType (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Tencent.MM.Opensdk.Modelbiz.WXOpenBusinessWebview.Req __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Opensdk.Modelbiz.WXOpenBusinessWebview.Req> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Type;
			}
#pragma warning restore 0169

			public unsafe override int Type {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXOpenBusinessWebview']/class[@name='Req']/method[@name='getType' and count(parameter)=0]"
				[Register ("getType", "()I", "GetGetTypeHandler")]
				get {
					// A virtual call, so the Java side dispatches to the most derived getType of
					// the actual object.
					int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getType.()I", this, null);
					return __ret;
				}
			}


			/// <summary>
			/// Cached delegate for the checkArgs callback, built and kept the same way as
			/// cb_getType.
			/// </summary>
			static Delegate cb_checkArgs;
#pragma warning disable 0169
			static Delegate GetCheckArgsHandler ()
			{
				if (cb_checkArgs == null)
					cb_checkArgs = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_CheckArgs);
				return cb_checkArgs;
			}

			/// <summary>
			/// Java entry point for checkArgs; as with n_GetType, it resolves the managed wrapper
			/// and returns its CheckArgs result, which may come from a managed override.
			/// </summary>
			static bool n_CheckArgs (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Tencent.MM.Opensdk.Modelbiz.WXOpenBusinessWebview.Req __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Opensdk.Modelbiz.WXOpenBusinessWebview.Req> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.CheckArgs ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXOpenBusinessWebview']/class[@name='Req']/method[@name='checkArgs' and count(parameter)=0]"
			[Register ("checkArgs", "()Z", "GetCheckArgsHandler")]
			public unsafe override bool CheckArgs ()
			{
				// Virtual call into the Java checkArgs; the answer comes from the Java object
				// unless a managed subclass overrides this method.
				bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod ("checkArgs.()Z", this, null);
				return __ret;
			}

		}

		[global::Android.Runtime.Register ("com/tencent/mm/opensdk/modelbiz/WXOpenBusinessWebview$Resp", DoNotGenerateAcw=true)]
		public partial class Resp : global::Com.Tencent.MM.Opensdk.Modelbase.BaseResp {


			/// <summary>
			/// Resp's own cache, separate from Req's and the outer class's.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tencent/mm/opensdk/modelbiz/WXOpenBusinessWebview$Resp", typeof (Resp));

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXOpenBusinessWebview']/class[@name='Resp']/field[@name='businessType']"
			[Register ("businessType")]
			public int BusinessType {
				get {
					// Read through JNI from the Java int field on each access, like
					// Req.BusinessType.
					int __ret = _members.InstanceFields.GetInt32Value ("businessType.I", this);
					return __ret;
				}
				set {
					_members.InstanceFields.SetValue ("businessType.I", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXOpenBusinessWebview']/class[@name='Resp']/field[@name='resultInfo']"
			[Register ("resultInfo")]
			public string ResultInfo {
				get {
					// Reads the String field and converts it to a .NET string; TransferLocalRef
					// releases the local reference returned by the field read.
					return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("resultInfo.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// NewString creates a Java string local reference for value; after SetValue
					// stores it in the field, finally deletes the local reference whether or not
					// the store succeeded.
					IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("resultInfo.Ljava/lang/String;", this, new JniObjectReference (native_value));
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

			protected Resp (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXOpenBusinessWebview']/class[@name='Resp']/constructor[@name='Resp' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Resp () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				global::Java.Interop.JniObjectReference o;
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXOpenBusinessWebview']/class[@name='Resp']/constructor[@name='Resp' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
			[global::Android.Runtime.Register (".ctor", "(Landroid/os/Bundle;)V", "")]
			public unsafe Resp (global::Android.OS.Bundle p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				try {
					// One-slot JNI argument array on the stack; a null Bundle is sent as a null
					// Java reference.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					global::Java.Interop.JniObjectReference o;
					// The signature "(Landroid/os/Bundle;)V" picks the Java constructor taking a
					// Bundle; creation then follows the same Start, SetHandle, Finish order as the
					// parameterless constructor.
					o = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Bundle;)V", GetType (), __args);
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Bundle;)V", this, __args);
				} finally {
					// Keeps p0's wrapper reachable until the JNI calls return, so garbage
					// collection cannot release the Bundle handle while Java still uses it.
					global::System.GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Resp's own getType callback delegate, registered independently of Req's.
			/// </summary>
			static Delegate cb_getType;
#pragma warning disable 0169
			static Delegate GetGetTypeHandler ()
			{
				if (cb_getType == null)
					cb_getType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetType);
				return cb_getType;
			}

			static int n_GetType (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Tencent.MM.Opensdk.Modelbiz.WXOpenBusinessWebview.Resp __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Opensdk.Modelbiz.WXOpenBusinessWebview.Resp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Type;
			}
#pragma warning restore 0169

			public unsafe override int Type {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXOpenBusinessWebview']/class[@name='Resp']/method[@name='getType' and count(parameter)=0]"
				[Register ("getType", "()I", "GetGetTypeHandler")]
				get {
					// Virtual call, as in Req.Type, resolved against Resp's cache.
					int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getType.()I", this, null);
					return __ret;
				}
			}


			/// <summary>
			/// Resp's own cached checkArgs callback delegate.
			/// </summary>
			static Delegate cb_checkArgs;
#pragma warning disable 0169
			static Delegate GetCheckArgsHandler ()
			{
				if (cb_checkArgs == null)
					cb_checkArgs = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_CheckArgs);
				return cb_checkArgs;
			}

			static bool n_CheckArgs (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Tencent.MM.Opensdk.Modelbiz.WXOpenBusinessWebview.Resp __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Opensdk.Modelbiz.WXOpenBusinessWebview.Resp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.CheckArgs ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXOpenBusinessWebview']/class[@name='Resp']/method[@name='checkArgs' and count(parameter)=0]"
			[Register ("checkArgs", "()Z", "GetCheckArgsHandler")]
			public unsafe override bool CheckArgs ()
			{
				// Virtual call into Resp's Java checkArgs.
				bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod ("checkArgs.()Z", this, null);
				return __ret;
			}

		}

	}
}
