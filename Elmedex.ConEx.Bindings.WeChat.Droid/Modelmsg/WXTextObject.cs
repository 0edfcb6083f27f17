/*
 * Wraps a Java text-payload object so that managed code can read and write its text field,
 * construct it, and call its checkArgs, type, serialize and unserialize methods through JNI. Every
 * field and method access goes through the static _members table, which finds Java members by
 * "name.signature" strings. Managed-to-Java calls use the InstanceMethods invoke helpers. The
 * static n_ methods and their cached handler delegates carry calls the other way, so Java can
 * reach a managed subclass that overrides one of the virtual methods. Each constructor returns
 * early when a Java handle is already attached, so no second Java object is created.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.MM.Opensdk.Modelmsg
{
	/// <java-name>
	/// com/tencent/mm/opensdk/modelmsg/WXTextObject
	/// </java-name>
	[global::Android.Runtime.Register ("com/tencent/mm/opensdk/modelmsg/WXTextObject", DoNotGenerateAcw=true)]
	public partial class WXTextObject : global::Java.Lang.Object, global::Com.Tencent.MM.Opensdk.Modelmsg.WXMediaMessage.IMediaObject {
		/// <summary>
		/// These are C# constants, so their values are copied into calling assemblies at build
		/// time, and callers must be rebuilt to see a changed value.
		/// </summary>
		public static class InterfaceConsts {

			/// <java-name>
			/// TYPE_APPBRAND
			/// </java-name>
			[global::Android.Runtime.Register ("TYPE_APPBRAND")]
			public const int TypeAppbrand = 33;

			/// <java-name>
			/// TYPE_APPDATA
			/// </java-name>
			[global::Android.Runtime.Register ("TYPE_APPDATA")]
			public const int TypeAppdata = 7;

			/// <java-name>
			/// TYPE_BUSINESS_CARD
			/// </java-name>
			[global::Android.Runtime.Register ("TYPE_BUSINESS_CARD")]
			public const int TypeBusinessCard = 45;

			/// <java-name>
			/// TYPE_CARD_SHARE
			/// </java-name>
			[global::Android.Runtime.Register ("TYPE_CARD_SHARE")]
			public const int TypeCardShare = 16;

			/// <java-name>
			/// TYPE_DESIGNER_SHARED
			/// </java-name>
			[global::Android.Runtime.Register ("TYPE_DESIGNER_SHARED")]
			public const int TypeDesignerShared = 25;

			/// <java-name>
			/// TYPE_DEVICE_ACCESS
			/// </java-name>
			[global::Android.Runtime.Register ("TYPE_DEVICE_ACCESS")]
			public const int TypeDeviceAccess = 12;

			/// <java-name>
			/// TYPE_EMOJI
			/// </java-name>
			[global::Android.Runtime.Register ("TYPE_EMOJI")]
			public const int TypeEmoji = 8;

			/// <java-name>
			/// TYPE_EMOJILIST_SHARED
			/// </java-name>
			[global::Android.Runtime.Register ("TYPE_EMOJILIST_SHARED")]
			public const int TypeEmojilistShared = 27;

			/// <java-name>
			/// TYPE_EMOTICON_GIFT
			/// </java-name>
			[global::Android.Runtime.Register ("TYPE_EMOTICON_GIFT")]
			public const int TypeEmoticonGift = 11;

			/// <java-name>
			/// TYPE_EMOTICON_SHARED
			/// </java-name>
			[global::Android.Runtime.Register ("TYPE_EMOTICON_SHARED")]
			public const int TypeEmoticonShared = 15;

			/// <java-name>
			/// TYPE_EMOTIONLIST_SHARED
			/// </java-name>
			[global::Android.Runtime.Register ("TYPE_EMOTIONLIST_SHARED")]
			public const int TypeEmotionlistShared = 26;

			/// <java-name>
			/// TYPE_FILE
			/// </java-name>
			[global::Android.Runtime.Register ("TYPE_FILE")]
			public const int TypeFile = 6;

			/// <java-name>
			/// TYPE_GAME_VIDEO_FILE
			/// </java-name>
			[global::Android.Runtime.Register ("TYPE_GAME_VIDEO_FILE")]
			public const int TypeGameVideoFile = 39;

			/// <java-name>
			/// TYPE_GIFTCARD
			/// </java-name>
			[global::Android.Runtime.Register ("TYPE_GIFTCARD")]
			public const int TypeGiftcard = 34;

			/// <java-name>
			/// TYPE_IMAGE
			/// </java-name>
			[global::Android.Runtime.Register ("TYPE_IMAGE")]
			public const int TypeImage = 2;

			/// <java-name>
			/// TYPE_LOCATION
			/// </java-name>
			[global::Android.Runtime.Register ("TYPE_LOCATION")]
			public const int TypeLocation = 30;

			/// <java-name>
			/// TYPE_LOCATION_SHARE
			/// </java-name>
			[global::Android.Runtime.Register ("TYPE_LOCATION_SHARE")]
			public const int TypeLocationShare = 17;

			/// <java-name>
			/// TYPE_MALL_PRODUCT
			/// </java-name>
			[global::Android.Runtime.Register ("TYPE_MALL_PRODUCT")]
			public const int TypeMallProduct = 13;

			/// <java-name>
			/// TYPE_MUSIC
			/// </java-name>
			[global::Android.Runtime.Register ("TYPE_MUSIC")]
			public const int TypeMusic = 3;

			/// <java-name>
			/// TYPE_NOTE
			/// </java-name>
			[global::Android.Runtime.Register ("TYPE_NOTE")]
			public const int TypeNote = 24;

			/// <java-name>
			/// TYPE_OLD_TV
			/// </java-name>
			[global::Android.Runtime.Register ("TYPE_OLD_TV")]
			public const int TypeOldTv = 14;

			/// <java-name>
			/// TYPE_OPENSDK_APPBRAND
			/// </java-name>
			[global::Android.Runtime.Register ("TYPE_OPENSDK_APPBRAND")]
			public const int TypeOpensdkAppbrand = 36;

			/// <java-name>
			/// TYPE_OPENSDK_APPBRAND_WEISHIVIDEO
			/// </java-name>
			[global::Android.Runtime.Register ("TYPE_OPENSDK_APPBRAND_WEISHIVIDEO")]
			public const int TypeOpensdkAppbrandWeishivideo = 46;

			/// <java-name>
			/// TYPE_OPENSDK_WEWORK_OBJECT
			/// </java-name>
			[global::Android.Runtime.Register ("TYPE_OPENSDK_WEWORK_OBJECT")]
			public const int TypeOpensdkWeworkObject = 49;

			/// <java-name>
			/// TYPE_PRODUCT
			/// </java-name>
			[global::Android.Runtime.Register ("TYPE_PRODUCT")]
			public const int TypeProduct = 10;

			/// <java-name>
			/// TYPE_RECORD
			/// </java-name>
			[global::Android.Runtime.Register ("TYPE_RECORD")]
			public const int TypeRecord = 19;

			/// <java-name>
			/// TYPE_TEXT
			/// </java-name>
			[global::Android.Runtime.Register ("TYPE_TEXT")]
			public const int TypeText = 1;

			/// <java-name>
			/// TYPE_TV
			/// </java-name>
			[global::Android.Runtime.Register ("TYPE_TV")]
			public const int TypeTv = 20;

			/// <java-name>
			/// TYPE_UNKNOWN
			/// </java-name>
			[global::Android.Runtime.Register ("TYPE_UNKNOWN")]
			public const int TypeUnknown = 0;

			/// <java-name>
			/// TYPE_URL
			/// </java-name>
			[global::Android.Runtime.Register ("TYPE_URL")]
			public const int TypeUrl = 5;

			/// <java-name>
			/// TYPE_VIDEO
			/// </java-name>
			[global::Android.Runtime.Register ("TYPE_VIDEO")]
			public const int TypeVideo = 4;

			/// <java-name>
			/// TYPE_VIDEO_FILE
			/// </java-name>
			[global::Android.Runtime.Register ("TYPE_VIDEO_FILE")]
			public const int TypeVideoFile = 38;

		}


		/// <java-name>
		/// text
		/// </java-name>
		[global::Android.Runtime.Register ("text")]
		public string Text {
			get {
				// Reads the Java field on every access, with no managed caching. TransferLocalRef
				// hands the local reference returned by GetObjectValue to GetString, which frees
				// it once the text has been copied into a managed string.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("text.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// NewString makes a Java string local reference. The Java field keeps its own
				// reference once it is set, so deleting the local reference in the finally block
				// frees only this call's handle and not the stored value.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("text.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		internal static IntPtr class_ref {
			// Exposes the JNI class handle held by _members so that other code in the assembly can
			// use this Java class directly.
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Points the Java.Lang.Object base class at this type's member table, so lookups made
			// by the base class resolve against this Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, tells the base class which Java class and which managed
			// type this binding stands for.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java object handle. The transfer
		/// value decides whether the wrapper takes ownership of that reference.
		/// </summary>
		protected WXTextObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		/// <summary>
		/// This table is built once per type and shared by all instances. Every signature string
		/// passed to it must exactly match the Java class, or the lookup fails at run time rather
		/// than at build time.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/tencent/mm/opensdk/modelmsg/WXTextObject", typeof (WXTextObject));

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe WXTextObject () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Passes GetType() rather than this class so that a managed subclass is created with
			// its own registered Java type. StartCreateInstance returns the new reference,
			// SetHandle takes ownership of that local reference, and FinishCreateInstance then
			// completes the constructor call with the same signature.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe WXTextObject (string p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Converts p0 to a Java string before the call. The finally block deletes that local
			// reference once construction has finished or failed.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// Allocates one argument slot, which matches the single String parameter in
				// "(Ljava/lang/String;)V". stackalloc memory lives only for this call, and the
				// constructor does not need it after that.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}


		static Delegate cb_checkArgs;
		static Delegate GetCheckArgsHandler ()
		{
			// Builds the marshalling delegate on first use and then returns the same instance. The
			// Register attribute on CheckArgs names this method, so renaming it breaks
			// registration of the Java callback.
			if (cb_checkArgs == null)
				cb_checkArgs = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_CheckArgs);
			return cb_checkArgs;
		}

		static bool n_CheckArgs (IntPtr jnienv, IntPtr native__this)
		{
			// Java calls this entry point. DoNotTransfer is used because the handle belongs to the
			// incoming JNI frame, not to the wrapper. The call then dispatches virtually, so a
			// managed override of CheckArgs runs.
			global::Com.Tencent.MM.Opensdk.Modelmsg.WXTextObject __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Opensdk.Modelmsg.WXTextObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CheckArgs ();
		}

		[global::Android.Runtime.Register ("checkArgs", "()Z", "GetCheckArgsHandler")]
		public virtual unsafe bool CheckArgs ()
		{
			// Calls the Java checkArgs()Z method on this object and returns the Java boolean as a
			// bool. The check itself runs on the Java side.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("checkArgs.()Z", this, null);
			return __rm;
		}

		static Delegate cb_serialize_Landroid_os_Bundle_;
		static Delegate GetSerialize_Landroid_os_Bundle_Handler ()
		{
			if (cb_serialize_Landroid_os_Bundle_ == null)
				cb_serialize_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Serialize_Landroid_os_Bundle_);
			return cb_serialize_Landroid_os_Bundle_;
		}

		static void n_Serialize_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.MM.Opensdk.Modelmsg.WXTextObject __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Opensdk.Modelmsg.WXTextObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both the receiver and the Bundle argument are wrapped without taking ownership,
			// because the JNI caller keeps ownership of both references.
			global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Serialize (p0);
		}

		[global::Android.Runtime.Register ("serialize", "(Landroid/os/Bundle;)V", "GetSerialize_Landroid_os_Bundle_Handler")]
		public virtual unsafe void Serialize (global::Android.OS.Bundle p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Bundle is passed as IntPtr.Zero, which is a Java null. The cast to object
				// makes the null test use plain reference comparison.
				__args [0] = new JniArgumentValue ((object) p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("serialize.(Landroid/os/Bundle;)V", this, __args);
			} finally {
				// Only the raw handle is passed to JNI. KeepAlive stops the managed Bundle, and
				// with it the Java reference it holds, from being collected before the call
				// returns.
				GC.KeepAlive (p0);
			}
		}

		static Delegate cb_type;
		static Delegate GetTypeHandler ()
		{
			if (cb_type == null)
				cb_type = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Type);
			return cb_type;
		}

		static int n_Type (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.MM.Opensdk.Modelmsg.WXTextObject __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Opensdk.Modelmsg.WXTextObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Type ();
		}

		[global::Android.Runtime.Register ("type", "()I", "GetTypeHandler")]
		public virtual unsafe int Type ()
		{
			// Returns the Java int from type()I, which callers can compare with the
			// InterfaceConsts values.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("type.()I", this, null);
			return __rm;
		}

		static Delegate cb_unserialize_Landroid_os_Bundle_;
		static Delegate GetUnserialize_Landroid_os_Bundle_Handler ()
		{
			if (cb_unserialize_Landroid_os_Bundle_ == null)
				cb_unserialize_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Unserialize_Landroid_os_Bundle_);
			return cb_unserialize_Landroid_os_Bundle_;
		}

		static void n_Unserialize_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Mirrors n_Serialize: it wraps the receiver and the Bundle without taking ownership,
			// then dispatches virtually to Unserialize.
			global::Com.Tencent.MM.Opensdk.Modelmsg.WXTextObject __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Opensdk.Modelmsg.WXTextObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Unserialize (p0);
		}

		[global::Android.Runtime.Register ("unserialize", "(Landroid/os/Bundle;)V", "GetUnserialize_Landroid_os_Bundle_Handler")]
		public virtual unsafe void Unserialize (global::Android.OS.Bundle p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Uses the same null-to-IntPtr.Zero mapping and KeepAlive rule as Serialize. The
				// Java unserialize method receives the same Bundle reference that the caller
				// holds.
				__args [0] = new JniArgumentValue ((object) p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("unserialize.(Landroid/os/Bundle;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

	}
}
