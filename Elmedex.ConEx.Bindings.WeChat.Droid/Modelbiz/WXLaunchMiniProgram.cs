/*
 * Binds a Java outer class that exposes only its wrapping constructor, plus its nested Req, a
 * sealed request type that managed code can create directly. A new Req allocates its Java object
 * in the constructor. Its three fields are read and written straight on that Java object through
 * JNI field access. Because Req derives from BaseReq, it can be handed to IWXAPI.SendReq. Type and
 * CheckArgs run the Java implementations non-virtually.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.MM.Opensdk.Modelbiz {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXLaunchMiniProgram']"
	[global::Android.Runtime.Register ("com/tencent/mm/opensdk/modelbiz/WXLaunchMiniProgram", DoNotGenerateAcw=true)]
	public partial class WXLaunchMiniProgram : global::Java.Lang.Object {

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tencent/mm/opensdk/modelbiz/WXLaunchMiniProgram", typeof (WXLaunchMiniProgram));

		internal static global::System.IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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

		protected WXLaunchMiniProgram (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXLaunchMiniProgram.Req']"
		[global::Android.Runtime.Register ("com/tencent/mm/opensdk/modelbiz/WXLaunchMiniProgram$Req", DoNotGenerateAcw=true)]
		public sealed partial class Req : global::Com.Tencent.MM.Opensdk.Modelbase.BaseReq {

			/// <summary>
			/// This table is separate from the outer class's: the nested Java class is named with a
			/// $ and has its own field and method IDs.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tencent/mm/opensdk/modelbiz/WXLaunchMiniProgram$Req", typeof (Req));

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXLaunchMiniProgram.Req']/field[@name='miniprogramType']"
			[Register ("miniprogramType")]
			public int MiniprogramType {
				get {
					// Reads the Java int field on every access; the managed side neither caches
					// nor range-checks it, so any int written through the setter is stored as is.
					return _members.InstanceFields.GetInt32Value ("miniprogramType.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("miniprogramType.I", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXLaunchMiniProgram.Req']/field[@name='path']"
			[Register ("path")]
			public string Path {
				get {
					// GetObjectValue yields a local reference; TransferLocalRef lets GetString
					// convert it to a .NET string and then delete it, so repeated reads do not
					// pile up local references.
					return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("path.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// Creates a temporary Java string; once stored, the field holds its own
					// reference, so the local one is deleted in finally even if SetValue throws.
					IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("path.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXLaunchMiniProgram.Req']/field[@name='userName']"
			[Register ("userName")]
			public string UserName {
				get {
					// Reads the field the same way as Path: the local reference is converted to a
					// .NET string and released in one step.
					return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("userName.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// Follows the same sequence as Path: make the Java string, store it in the
					// field, then always drop the temporary local reference.
					IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("userName.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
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

			internal Req (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXLaunchMiniProgram.Req']/constructor[@name='WXLaunchMiniProgram.Req' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Req () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero handle here means the wrapper is being attached to an existing Java
				// instance, so no second Java object is created.
				if (Handle != IntPtr.Zero)
					return;

				global::Java.Interop.JniObjectReference o;
				// The order matters: StartCreateInstance allocates the Java object, SetHandle
				// binds it to this wrapper and takes over the local reference, and only then does
				// FinishCreateInstance run the Java constructor, so the peer is already registered
				// if Java calls back during construction.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			public unsafe override int Type {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXLaunchMiniProgram.Req']/method[@name='getType' and count(parameter)=0]"
				[Register ("getType", "()I", "")]
				get {
					// Makes a non-virtual call: the class is sealed, so no managed override can
					// exist and the Java implementation is called directly.
					int __ret = _members.InstanceMethods.InvokeNonvirtualInt32Method ("getType.()I", this, null);
					return __ret;
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbiz']/class[@name='WXLaunchMiniProgram.Req']/method[@name='checkArgs' and count(parameter)=0]"
			[Register ("checkArgs", "()Z", "")]
			public sealed override unsafe bool CheckArgs ()
			{
				// Returns the Java method's verdict on the fields as they stand now; setting the
				// properties above does not call it.
				bool __ret = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("checkArgs.()Z", this, null);
				return __ret;
			}
		}
	}
}
