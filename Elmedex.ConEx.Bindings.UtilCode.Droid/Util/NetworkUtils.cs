/*
 * Exposes the static members of the Java NetworkUtils class and its nested NetworkType enum to C#
 * by calling them through JNI. Each property or method builds a member key of the form
 * name.(signature) and packs any arguments into a stack-allocated JniArgumentValue array. It then
 * passes both to the shared _members table, which resolves and invokes the Java static member.
 * Results arrive as JNI references and are turned into C# strings, wrapped peers or arrays, with
 * ownership of the local reference handed over so it is released after conversion. String
 * arguments are first copied into Java strings, and their local references are deleted in a
 * finally block.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Blankj.Utilcode.Util {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='NetworkUtils']"
	[global::Android.Runtime.Register ("com/blankj/utilcode/util/NetworkUtils", DoNotGenerateAcw=true)]
	public sealed class NetworkUtils : global::Java.Lang.Object {
		/// <summary>
		/// Binds the Java class name to this managed type; every static call below is resolved
		/// against the Java class through this one table.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/blankj/utilcode/util/NetworkUtils", typeof (NetworkUtils));

		/// <summary>
		/// Returns the JNI handle of the Java class held by _members; `new` hides the inherited
		/// member of the same name, so code reaching it through this type gets NetworkUtils's class
		/// rather than the base class's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base class the same member table the static calls use, so instance-level
		/// lookups resolve against this Java class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1006:AvoidBadTypesInInterfacesRule", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this binding's Java class handle to the Java.Lang.Object base; it must stay
		/// paired with ThresholdType below, which names the same binding.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type registered in _members, which is NetworkUtils itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says how the base should treat ownership of
		/// the handle. It is internal, so C# code cannot construct instances, and all the useful
		/// members here are static.
		/// </summary>
		internal NetworkUtils (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Binds the parameterless overload of isAvailableByPing; the string overload is the method
		/// InvokeIsAvailableByPing, because C# does not allow a method to share the property's
		/// name.
		/// </summary>
		public static unsafe bool IsAvailableByPing {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='NetworkUtils']/method[@name='isAvailableByPing' and count(parameter)=0]"
			[Register ("isAvailableByPing", "()Z", "")] get {
				// The key names the member, then its JNI signature: () takes no parameters and Z
				// returns a boolean; null means no argument array is passed.
				return _members.StaticMethods.InvokeBooleanMethod ("isAvailableByPing.()Z", null);
			}
		}

		public static unsafe bool IsConnected {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='NetworkUtils']/method[@name='isConnected' and count(parameter)=0]"
			[Register ("isConnected", "()Z", "")]
			get {
				// Every read calls into Java again, so nothing is cached on the C# side and two
				// reads can differ.
				return _members.StaticMethods.InvokeBooleanMethod ("isConnected.()Z", null);
			}
		}

		public static unsafe bool IsMobileData {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='NetworkUtils']/method[@name='isMobileData' and count(parameter)=0]"
			[Register ("isMobileData", "()Z", "")]
			get {
				return _members.StaticMethods.InvokeBooleanMethod ("isMobileData.()Z", null);
			}
		}

		public static unsafe bool IsWifiAvailable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='NetworkUtils']/method[@name='isWifiAvailable' and count(parameter)=0]"
			[Register ("isWifiAvailable", "()Z", "")]
			get {
				return _members.StaticMethods.InvokeBooleanMethod ("isWifiAvailable.()Z", null);
			}
		}

		public static unsafe bool IsWifiConnected {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='NetworkUtils']/method[@name='isWifiConnected' and count(parameter)=0]"
			[Register ("isWifiConnected", "()Z", "")]
			get {
				return _members.StaticMethods.InvokeBooleanMethod ("isWifiConnected.()Z", null);
			}
		}

		/// <summary>
		/// The getter and setter map to two separate Java methods, getMobileDataEnabled and
		/// setMobileDataEnabled, so the property holds no stored value of its own.
		/// </summary>
		public static unsafe bool MobileDataEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='NetworkUtils']/method[@name='getMobileDataEnabled' and count(parameter)=0]"
			[Register ("getMobileDataEnabled", "()Z", "")]
			get {
				return _members.StaticMethods.InvokeBooleanMethod ("getMobileDataEnabled.()Z", null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='NetworkUtils']/method[@name='setMobileDataEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setMobileDataEnabled", "(Z)V", "")]
			set {
				const string __id = "setMobileDataEnabled.(Z)V";
				// One stack slot matches the single boolean parameter in (Z)V; the memory lives
				// only until the setter returns, which is after the synchronous call has finished.
				JniArgumentValue* __r = stackalloc JniArgumentValue [1];
				__r [0] = new JniArgumentValue (value);
				// This is a void call, so nothing is read back; a later get of MobileDataEnabled
				// asks Java afresh rather than echoing the value that was set.
				_members.StaticMethods.InvokeVoidMethod (__id, __r);
			}
		}

		public static unsafe string NetworkOperatorName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='NetworkUtils']/method[@name='getNetworkOperatorName' and count(parameter)=0]"
			[Register ("getNetworkOperatorName", "()Ljava/lang/String;", "")]
			get {
				// The returned object's Handle is a local reference; TransferLocalRef lets
				// GetString copy the Java string into a C# string and release that reference in
				// the same step.
				return global::Android.Runtime.JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getNetworkOperatorName.()Ljava/lang/String;", null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Like MobileDataEnabled, this pairs getWifiEnabled and setWifiEnabled, and each access
		/// crosses into Java.
		/// </summary>
		public static unsafe bool WifiEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='NetworkUtils']/method[@name='getWifiEnabled' and count(parameter)=0]"
			[Register ("getWifiEnabled", "()Z", "")]
			get {
				return _members.StaticMethods.InvokeBooleanMethod ("getWifiEnabled.()Z", null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='NetworkUtils']/method[@name='setWifiEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setWifiEnabled", "(Z)V", "")]
			set {
				// The setter uses the same one-slot boolean argument pattern as the
				// MobileDataEnabled setter.
				const string __id = "setWifiEnabled.(Z)V";
				JniArgumentValue* __r = stackalloc JniArgumentValue [1];
				__r [0] = new JniArgumentValue (value);
				_members.StaticMethods.InvokeVoidMethod (__id, __r);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='NetworkUtils']/method[@name='getDomainAddress' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getDomainAddress", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string GetDomainAddress (string? p0)
		{
			// Copies the C# string into a new Java string whose local reference this method owns
			// and must free.
			var p0_jni = global::Android.Runtime.JNIEnv.NewString (p0);
			// The try/finally makes sure the argument's local reference is deleted even when the
			// Java call throws, so repeated calls do not leave references behind.
			try {
				const string __id = "getDomainAddress.(Ljava/lang/String;)Ljava/lang/String;";
				JniArgumentValue* __r = stackalloc JniArgumentValue [1];
				__r [0] = new JniArgumentValue (p0_jni);
				// Yields the Java result as a reference, which the next line converts and
				// releases.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __r);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the argument reference is freed here; the result reference was already
				// handed to GetString through TransferLocalRef.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (p0_jni);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='NetworkUtils']/method[@name='getIPAddress' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("getIPAddress", "(Z)Ljava/lang/String;", "")]
		public static unsafe string GetIPAddress (bool p0)
		{
			// The signature (Z)Ljava/lang/String; takes one boolean and returns a Java String; p0
			// is passed through unchanged, and its meaning is left to the Java method.
			const string __id = "getIPAddress.(Z)Ljava/lang/String;";
			JniArgumentValue* __r = stackalloc JniArgumentValue [1];
			__r [0] = new JniArgumentValue (p0);
			// There is no string argument to free, so no try/finally is needed, and the result is
			// converted as in NetworkOperatorName.
			return global::Android.Runtime.JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod (__id, __r).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='NetworkUtils']/method[@name='getNetworkType' and count(parameter)=0]"
		[Register ("getNetworkType", "()Lcom/blankj/utilcode/util/NetworkUtils$NetworkType;", "")]
		public static unsafe global::Com.Blankj.Utilcode.Util.NetworkUtils.NetworkType GetNetworkType ()
		{
			const string __id = "getNetworkType.()Lcom/blankj/utilcode/util/NetworkUtils$NetworkType;";
			// Wraps the returned enum constant as a NetworkType peer; the trailing ! only silences
			// the nullable warning and adds no runtime check.
			return global::Java.Lang.Object.GetObject<global::Com.Blankj.Utilcode.Util.NetworkUtils.NetworkType> (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='NetworkUtils']/method[@name='is4G' and count(parameter)=0]"
		[Register ("is4G", "()Z", "")]
		public static unsafe bool Is4G ()
		{
			// Is bound as a method rather than a property, but it uses the same boolean call with
			// no arguments as IsConnected.
			const string __id = "is4G.()Z";
			return _members.StaticMethods.InvokeBooleanMethod (__id, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='NetworkUtils']/method[@name='isAvailableByPing' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("isAvailableByPing", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool InvokeIsAvailableByPing (string? p0)
		{
			// Sets up the same string-argument pattern as GetDomainAddress, so the Java string is
			// created here and freed in the finally block.
			var p0_jni = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				const string __id = "isAvailableByPing.(Ljava/lang/String;)Z";
				JniArgumentValue* __r = stackalloc JniArgumentValue [1];
				__r [0] = new JniArgumentValue (p0_jni);
				// A boolean result needs no conversion or reference cleanup; only the argument
				// reference still has to be freed.
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __r);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (p0_jni);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='NetworkUtils']/method[@name='openWirelessSettings' and count(parameter)=0]"
		[Register ("openWirelessSettings", "()V", "")]
		public static unsafe void OpenWirelessSettings ()
		{
			// Takes no arguments and returns nothing, so any effect happens entirely on the Java
			// side.
			const string __id = "openWirelessSettings.()V";
			_members.StaticMethods.InvokeVoidMethod (__id, null);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='NetworkUtils.NetworkType']"
		[global::Android.Runtime.Register ("com/blankj/utilcode/util/NetworkUtils$NetworkType", DoNotGenerateAcw=true)]
		public sealed class NetworkType : global::Java.Lang.Enum {
			/// <summary>
			/// Holds a separate member table for the nested Java enum, keyed by its binary name, in
			/// which $ separates the outer and nested class; NetworkType members resolve here, not
			/// through the outer _members.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/blankj/utilcode/util/NetworkUtils$NetworkType", typeof (NetworkType));

			// Metadata.xml XPath field reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='NetworkUtils.NetworkType']/field[@name='NETWORK_2G']"
			[Register ("NETWORK_2G")]
			public static global::Com.Blankj.Utilcode.Util.NetworkUtils.NetworkType Network2g {
				get {
					// Each read fetches the static field NETWORK_2G from Java over JNI and wraps
					// it, so code that reads a constant repeatedly, such as in a loop, can keep it
					// in a local.
					return global::Java.Lang.Object.GetObject<global::Com.Blankj.Utilcode.Util.NetworkUtils.NetworkType> (_members.StaticFields.GetObjectValue ("NETWORK_2G.Lcom/blankj/utilcode/util/NetworkUtils$NetworkType;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='NetworkUtils.NetworkType']/field[@name='NETWORK_3G']"
			[Register ("NETWORK_3G")]
			public static global::Com.Blankj.Utilcode.Util.NetworkUtils.NetworkType Network3g {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Blankj.Utilcode.Util.NetworkUtils.NetworkType> (_members.StaticFields.GetObjectValue ("NETWORK_3G.Lcom/blankj/utilcode/util/NetworkUtils$NetworkType;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='NetworkUtils.NetworkType']/field[@name='NETWORK_4G']"
			[Register ("NETWORK_4G")]
			public static global::Com.Blankj.Utilcode.Util.NetworkUtils.NetworkType Network4g {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Blankj.Utilcode.Util.NetworkUtils.NetworkType> (_members.StaticFields.GetObjectValue ("NETWORK_4G.Lcom/blankj/utilcode/util/NetworkUtils$NetworkType;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='NetworkUtils.NetworkType']/field[@name='NETWORK_NO']"
			[Register ("NETWORK_NO")]
			public static global::Com.Blankj.Utilcode.Util.NetworkUtils.NetworkType NetworkNo {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Blankj.Utilcode.Util.NetworkUtils.NetworkType> (_members.StaticFields.GetObjectValue ("NETWORK_NO.Lcom/blankj/utilcode/util/NetworkUtils$NetworkType;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='NetworkUtils.NetworkType']/field[@name='NETWORK_UNKNOWN']"
			[Register ("NETWORK_UNKNOWN")]
			public static global::Com.Blankj.Utilcode.Util.NetworkUtils.NetworkType NetworkUnknown {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Blankj.Utilcode.Util.NetworkUtils.NetworkType> (_members.StaticFields.GetObjectValue ("NETWORK_UNKNOWN.Lcom/blankj/utilcode/util/NetworkUtils$NetworkType;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='NetworkUtils.NetworkType']/field[@name='NETWORK_WIFI']"
			[Register ("NETWORK_WIFI")]
			public static global::Com.Blankj.Utilcode.Util.NetworkUtils.NetworkType NetworkWifi {
				get {
					// Follows the same pattern for NETWORK_WIFI, and it can be compared against
					// the value GetNetworkType returns.
					return global::Java.Lang.Object.GetObject<global::Com.Blankj.Utilcode.Util.NetworkUtils.NetworkType> (_members.StaticFields.GetObjectValue ("NETWORK_WIFI.Lcom/blankj/utilcode/util/NetworkUtils$NetworkType;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Returns the JNI handle of the enum class and hides the inherited member of the same
			/// name, as class_ref does in the outer class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Points base-class lookups at the enum's own member table rather than the outer
			/// class's.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1006:AvoidBadTypesInInterfacesRule", Justification = "<Pending>")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Names NetworkType as the managed peer type and stays paired with ThresholdClass
			/// above.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java enum reference; it is internal, so NetworkType values come
			/// only from the members that return them.
			/// </summary>
			internal NetworkType (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='NetworkUtils.NetworkType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/blankj/utilcode/util/NetworkUtils$NetworkType;", "")]
			public static unsafe global::Com.Blankj.Utilcode.Util.NetworkUtils.NetworkType ValueOf (string? p0)
			{
				// The name given to Java's valueOf must match a constant's name exactly, so
				// "NETWORK_WIFI" yields the same constant as NetworkWifi, while a name that
				// matches no constant makes Java's valueOf throw.
				var p0_jni = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					const string __id = "valueOf.(Ljava/lang/String;)Lcom/blankj/utilcode/util/NetworkUtils$NetworkType;";
					JniArgumentValue* __r = stackalloc JniArgumentValue [1];
					__r [0] = new JniArgumentValue (p0_jni);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __r);
					// Wraps the returned constant in the same way as GetNetworkType, and the !
					// likewise performs no check.
					return global::Java.Lang.Object.GetObject<global::Com.Blankj.Utilcode.Util.NetworkUtils.NetworkType> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Frees the argument reference whether the lookup succeeded or threw.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (p0_jni);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='NetworkUtils.NetworkType']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/blankj/utilcode/util/NetworkUtils$NetworkType;", "")]
			public static unsafe global::Com.Blankj.Utilcode.Util.NetworkUtils.NetworkType[] Values ()
			{
				const string __id = "values.()[Lcom/blankj/utilcode/util/NetworkUtils$NetworkType;";
				// values() returns a Java array; GetArray takes over its local reference and
				// copies the elements into a new managed NetworkType array. The cast is needed
				// because GetArray returns a plain Array, and each call builds a fresh array, so
				// changing it affects nothing else.
				return (global::Com.Blankj.Utilcode.Util.NetworkUtils.NetworkType[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Blankj.Utilcode.Util.NetworkUtils.NetworkType));
			}

		}
	}
}
