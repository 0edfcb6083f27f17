/*
 * Wraps a Java media object so managed code can read and write its three Java fields and call its
 * checkArgs, serialize, type and unserialize methods through JNI. Every member goes through the
 * shared static _members table, which resolves fields and methods from "name.signature" keys
 * against the registered Java class. Calls run both ways. Managed calls reach Java through the
 * Invoke* helpers. When Java calls one of these methods on a managed subclass, a lazily built
 * handler delegate finds the managed peer and runs its virtual override. A Java object must exist
 * before any field or method is used, and the constructors provide it.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.MM.Opensdk.Modelmsg {
	[Register ("com/tencent/mm/opensdk/modelmsg/WXWeWorkObject", DoNotGenerateAcw = true)]
	public class WXWeWorkObject : Java.Lang.Object, WXMediaMessage.IMediaObject {

		/// 消息记录
		[Register ("SUB_TYPE_MSG_RECORD")]
		public const int SubTypeMsgRecord = 1;

		/// <summary>
		/// Created once per type and shared by every instance; it holds the Java class reference
		/// and caches the field and method IDs named by the string keys in each member below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/mm/opensdk/modelmsg/WXWeWorkObject", typeof (WXWeWorkObject));

		/// <summary>
		/// Each starts null and is built on first request by the matching Get...Handler method,
		/// whose name is the third argument of that method's Register attribute; being static, each
		/// is then reused for all instances.
		/// </summary>
		static Delegate cb_checkArgs;
		static Delegate cb_serialize_Landroid_os_Bundle_;
		static Delegate cb_type;
		static Delegate cb_unserialize_Landroid_os_Bundle_;

		/// <summary>
		/// The key "data.[B" names the Java field data with JNI type byte array; every get and set
		/// crosses JNI.
		/// </summary>
		[Register ("data")]
		public IList<byte> Data {
			get {
				const string fieldId = "data.[B";
				var reference = _members.InstanceFields.GetObjectValue (fieldId, this);
				// TransferLocalRef hands the local reference from the field read to the array
				// wrapper, which takes over releasing it, so nothing here deletes it.
				return JavaArray<byte>.FromJniHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string fieldId = "data.[B";
				// ToLocalJniHandle makes a local Java array reference from the value. Wrapping it
				// with the Invalid type lets SetValue use the pointer without owning it, so the
				// finally block must delete it, even when SetValue throws.
				IntPtr nativeValue = JavaArray<byte>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (fieldId, this, new JniObjectReference (nativeValue, JniObjectReferenceType.Invalid));
				} finally {
					JNIEnv.DeleteLocalRef (nativeValue);
				}
			}
		}

		[Register ("extInfo")]
		public string ExtInfo {
			get {
				const string fieldId = "extInfo.Ljava/lang/String;";
				var reference = _members.InstanceFields.GetObjectValue (fieldId, this);
				return JNIEnv.GetString (reference.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string fieldId = "extInfo.Ljava/lang/String;";
				IntPtr nativeValue = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (fieldId, this, new JniObjectReference (nativeValue, JniObjectReferenceType.Invalid));
				} finally {
					JNIEnv.DeleteLocalRef (nativeValue);
				}
			}
		}

		/// <summary>
		/// A Java int field read and written by value, with no references to manage;
		/// SubTypeMsgRecord (1) is the one named value for it in this class.
		/// </summary>
		[Register ("subType")]
		public int SubType {
			get {
				const string fieldId = "subType.I";
				return _members.InstanceFields.GetInt32Value (fieldId, this);
			}
			set {
				const string fieldId = "subType.I";
				_members.InstanceFields.SetValue (fieldId, this, value);
			}
		}

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the same class handle as class_ref; together with ThresholdType it tells the
		/// base class which Java class and managed type this binding level stands for.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap an existing Java object; transfer says whether the new peer takes over the
		/// given reference.
		/// </summary>
		protected WXWeWorkObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe WXWeWorkObject () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "()V";
			// Handle is already set when the Java side created the object first and this
			// constructor runs only to activate its managed peer; returning here avoids making a
			// second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// StartCreateInstance creates the object for the runtime type, which may be a managed
			// subclass. SetHandle must adopt its local reference before FinishCreateInstance
			// completes construction, so the peer holds the object by the time construction ends.
			var created = _members.InstanceMethods.StartCreateInstance (signature, GetType (), null);
			SetHandle (created.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (signature, this, null);
		}

		static Delegate GetCheckArgsHandler ()
		{
			// Wraps n_CheckArgs with JNINativeWrapper before caching it, so later requests get the
			// same delegate.
			if (cb_checkArgs == null)
				cb_checkArgs = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_CheckArgs));
			return cb_checkArgs;
		}

		static bool n_CheckArgs (IntPtr jnienv, IntPtr native__this)
		{
			// Entry point for calls from Java. DoNotTransfer is used because native__this belongs
			// to the JNI call frame and must not be released here. The peer's virtual CheckArgs
			// then runs, so a managed override answers Java.
			var self = Java.Lang.Object.GetObject<WXWeWorkObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.CheckArgs ();
		}

		[Register ("checkArgs", "()Z", "GetCheckArgsHandler")]
		public virtual unsafe bool CheckArgs ()
		{
			const string methodId = "checkArgs.()Z";
			// For a managed subclass the helper calls this class's Java method non-virtually, so
			// base.CheckArgs() from an override reaches the Java code instead of looping back
			// through n_CheckArgs.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (methodId, this, null);
		}

		static Delegate GetSerialize_Landroid_os_Bundle_Handler ()
		{
			if (cb_serialize_Landroid_os_Bundle_ == null)
				cb_serialize_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_Serialize_Landroid_os_Bundle_));
			return cb_serialize_Landroid_os_Bundle_;
		}

		static void n_Serialize_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var self = Java.Lang.Object.GetObject<WXWeWorkObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var bundle = Java.Lang.Object.GetObject<Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			self.Serialize (bundle);
		}

		[Register ("serialize", "(Landroid/os/Bundle;)V", "GetSerialize_Landroid_os_Bundle_Handler")]
		public virtual unsafe void Serialize (Android.OS.Bundle p0)
		{
			const string methodId = "serialize.(Landroid/os/Bundle;)V";
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				// A null bundle is passed to Java as a null reference (IntPtr.Zero); otherwise the
				// handle of its peer is passed.
				args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (methodId, this, args);
			} finally {
				// Keeps p0 reachable until the Java call returns, so its handle stays valid
				// throughout the call.
				GC.KeepAlive (p0);
			}
		}

		static Delegate GetTypeHandler ()
		{
			if (cb_type == null)
				cb_type = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_Type));
			return cb_type;
		}

		static int n_Type (IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<WXWeWorkObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.Type ();
		}

		[Register ("type", "()I", "GetTypeHandler")]
		public virtual unsafe int Type ()
		{
			const string methodId = "type.()I";
			// Returns whatever the Java type() method returns; InterfaceConsts below names int
			// codes of that kind.
			return _members.InstanceMethods.InvokeVirtualInt32Method (methodId, this, null);
		}

		static Delegate GetUnserialize_Landroid_os_Bundle_Handler ()
		{
			if (cb_unserialize_Landroid_os_Bundle_ == null)
				cb_unserialize_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_Unserialize_Landroid_os_Bundle_));
			return cb_unserialize_Landroid_os_Bundle_;
		}

		static void n_Unserialize_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var self = Java.Lang.Object.GetObject<WXWeWorkObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// As in n_Serialize_Landroid_os_Bundle_, the bundle peer is fetched without taking
			// ownership because the JNI frame owns native_p0; then the virtual Unserialize runs.
			var bundle = Java.Lang.Object.GetObject<Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			self.Unserialize (bundle);
		}

		[Register ("unserialize", "(Landroid/os/Bundle;)V", "GetUnserialize_Landroid_os_Bundle_Handler")]
		public virtual unsafe void Unserialize (Android.OS.Bundle p0)
		{
			const string methodId = "unserialize.(Landroid/os/Bundle;)V";
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (methodId, this, args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Named int codes with gaps (for example, 9 and 18 are unused) and not in ascending order
		/// (34 is listed before 33, and 38 and 39 come after 49). Match codes by name or value,
		/// never by position. WXWebpageObject.InterfaceConsts holds the identical list.
		/// </summary>
		static public class InterfaceConsts {
			[Register ("TYPE_UNKNOWN")]
			public const int TypeUnknown = 0;

			[Register ("TYPE_TEXT")]
			public const int TypeText = 1;

			[Register ("TYPE_IMAGE")]
			public const int TypeImage = 2;

			[Register ("TYPE_MUSIC")]
			public const int TypeMusic = 3;

			[Register ("TYPE_VIDEO")]
			public const int TypeVideo = 4;

			[Register ("TYPE_URL")]
			public const int TypeUrl = 5;

			[Register ("TYPE_FILE")]
			public const int TypeFile = 6;

			[Register ("TYPE_APPDATA")]
			public const int TypeAppdata = 7;

			[Register ("TYPE_EMOJI")]
			public const int TypeEmoji = 8;

			[Register ("TYPE_PRODUCT")]
			public const int TypeProduct = 10;

			[Register ("TYPE_EMOTICON_GIFT")]
			public const int TypeEmoticonGift = 11;

			[Register ("TYPE_DEVICE_ACCESS")]
			public const int TypeDeviceAccess = 12;

			[Register ("TYPE_MALL_PRODUCT")]
			public const int TypeMallProduct = 13;

			[Register ("TYPE_OLD_TV")]
			public const int TypeOldTv = 14;

			[Register ("TYPE_EMOTICON_SHARED")]
			public const int TypeEmoticonShared = 15;

			[Register ("TYPE_CARD_SHARE")]
			public const int TypeCardShare = 16;

			[Register ("TYPE_LOCATION_SHARE")]
			public const int TypeLocationShare = 17;

			[Register ("TYPE_RECORD")]
			public const int TypeRecord = 19;

			[Register ("TYPE_TV")]
			public const int TypeTv = 20;

			[Register ("TYPE_NOTE")]
			public const int TypeNote = 24;

			[Register ("TYPE_DESIGNER_SHARED")]
			public const int TypeDesignerShared = 25;

			[Register ("TYPE_EMOTIONLIST_SHARED")]
			public const int TypeEmotionlistShared = 26;

			[Register ("TYPE_EMOJILIST_SHARED")]
			public const int TypeEmojilistShared = 27;

			[Register ("TYPE_LOCATION")]
			public const int TypeLocation = 30;

			[Register ("TYPE_GIFTCARD")]
			public const int TypeGiftcard = 34;

			[Register ("TYPE_APPBRAND")]
			public const int TypeAppbrand = 33;

			[Register ("TYPE_OPENSDK_APPBRAND")]
			public const int TypeOpensdkAppbrand = 36;

			// 名片
			[Register ("TYPE_BUSINESS_CARD")]
			public const int TypeBusinessCard = 45;

			[Register ("TYPE_OPENSDK_APPBRAND_WEISHIVIDEO")]
			public const int TypeOpensdkAppbrandWeishivideo = 46;

			[Register ("TYPE_OPENSDK_WEWORK_OBJECT")]
			public const int TypeOpensdkWeworkObject = 49;
			/**
			 * 视频本地路径文件消息
			 */
			[Register ("TYPE_VIDEO_FILE")]
			public const int TypeVideoFile = 38;

			/**
			 * 游戏视频本地路径文件消息
			 */
			[Register ("TYPE_GAME_VIDEO_FILE")]
			public const int TypeGameVideoFile = 39;
		}
	}
}
