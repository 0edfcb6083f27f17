/*
 * Exposes static device-information and device-control methods of a Java utility class to managed
 * code through JNI. Each property getter or method fills at most one argument slot and invokes the
 * Java static method by its "name.signature" key through the shared _members table. It then
 * converts the result. Object results arrive as local references and are converted with
 * TransferLocalRef, so the conversion also frees them; primitive results are returned as they are.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Blankj.Utilcode.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='DeviceUtils']"
	[global::Android.Runtime.Register ("com/blankj/utilcode/util/DeviceUtils", DoNotGenerateAcw=true)]
	public sealed partial class DeviceUtils : global::Java.Lang.Object {
		/// <summary>
		/// JNI handle of the Java DeviceUtils class, resolved through _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Peer metadata that every static call in this class goes through.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/blankj/utilcode/util/DeviceUtils", typeof (DeviceUtils));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal DeviceUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public static unsafe string AndroidID {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='DeviceUtils']/method[@name='getAndroidID' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getAndroidID", "()Ljava/lang/String;", "")]
			get {
				// The Java string is converted to a managed string, and TransferLocalRef makes
				// that conversion release the local reference.
				return JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getAndroidID.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		public static unsafe bool IsDeviceRooted {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='DeviceUtils']/method[@name='isDeviceRooted' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isDeviceRooted", "()Z", "")]
			get {
				// A Java boolean maps directly to bool, so no reference needs releasing.
				bool __ret = _members.StaticMethods.InvokeBooleanMethod ("isDeviceRooted.()Z", null);
				return __ret;
			}
		}

		public static unsafe string MacAddress {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='DeviceUtils']/method[@name='getMacAddress' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getMacAddress", "()Ljava/lang/String;", "")]
			get {
				// Same conversion as AndroidID: one local string reference, freed as it is read.
				return JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getMacAddress.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		public static unsafe string Manufacturer {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='DeviceUtils']/method[@name='getManufacturer' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getManufacturer", "()Ljava/lang/String;", "")]
			get {
				return JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getManufacturer.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		public static unsafe string Model {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='DeviceUtils']/method[@name='getModel' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getModel", "()Ljava/lang/String;", "")]
			get {
				return JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getModel.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		public static unsafe int SDKVersionCode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='DeviceUtils']/method[@name='getSDKVersionCode' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getSDKVersionCode", "()I", "")]
			get {
				// A Java int maps directly to a 32-bit managed int.
				int __ret = _members.StaticMethods.InvokeInt32Method ("getSDKVersionCode.()I", null);
				return __ret;
			}
		}

		public static unsafe string SDKVersionName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='DeviceUtils']/method[@name='getSDKVersionName' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getSDKVersionName", "()Ljava/lang/String;", "")]
			get {
				return JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getSDKVersionName.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='DeviceUtils']/method[@name='getABIs' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getABIs", "()[Ljava/lang/String;", "")]
		public static unsafe string[] GetABIs ()
		{
			// Converts the returned Java String[] into a new managed string array and frees the
			// Java array's local reference.
			return (string[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("getABIs.()[Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='DeviceUtils']/method[@name='getMacAddress' and count(parameter)=1 and parameter[1][@type='java.lang.String...']]"
		[global::Android.Runtime.Register ("getMacAddress", "([Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string GetMacAddress (params string?[]? p0)
		{
			// Copies the managed array into a new Java String[]. Because of params, a call such as
			// GetMacAddress("a", "b") sends Java a two-element array.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("getMacAddress.([Ljava/lang/String;)Ljava/lang/String;", __args);
				return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// After the call, the current Java array contents are copied back into the
				// caller's managed array before the local reference is freed. Both steps are
				// skipped when p0 is null.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='DeviceUtils']/method[@name='reboot' and count(parameter)=0]"
		[global::Android.Runtime.Register ("reboot", "()V", "")]
		public static unsafe void Reboot ()
		{
			// No arguments and no result.
			_members.StaticMethods.InvokeVoidMethod ("reboot.()V", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='DeviceUtils']/method[@name='reboot' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("reboot", "(Ljava/lang/String;)V", "")]
		public static unsafe void Reboot (string? p0)
		{
			// The string argument becomes a Java local reference, which is deleted in finally even
			// if the call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.StaticMethods.InvokeVoidMethod ("reboot.(Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='DeviceUtils']/method[@name='reboot2Bootloader' and count(parameter)=0]"
		[global::Android.Runtime.Register ("reboot2Bootloader", "()V", "")]
		public static unsafe void Reboot2Bootloader ()
		{
			// Argument-less static void call, like Reboot().
			_members.StaticMethods.InvokeVoidMethod ("reboot2Bootloader.()V", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='DeviceUtils']/method[@name='reboot2Recovery' and count(parameter)=0]"
		[global::Android.Runtime.Register ("reboot2Recovery", "()V", "")]
		public static unsafe void Reboot2Recovery ()
		{
			// Argument-less static void call, like Reboot().
			_members.StaticMethods.InvokeVoidMethod ("reboot2Recovery.()V", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='DeviceUtils']/method[@name='shutdown' and count(parameter)=0]"
		[global::Android.Runtime.Register ("shutdown", "()V", "")]
		public static unsafe void Shutdown ()
		{
			// Argument-less static void call with no result to convert.
			_members.StaticMethods.InvokeVoidMethod ("shutdown.()V", null);
		}
	}
}
#pragma warning restore 1591
