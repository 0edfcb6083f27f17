/*
 * Binds the Java HeadBuilder, a GetBuilder subclass. Parameter methods and Build come from
 * GetBuilder; this type adds only its own member table and constructor, so a new instance is a
 * Java HeadBuilder.
 */
using Android.Runtime;
using Com.Zhy.Http.Okhttp.Request;
using System;

using Java.Interop;

namespace Com.Zhy.Http.Okhttp.Builder
{
	[global::Android.Runtime.RegisterAttribute("com/zhy/http/okhttp/builder/HeadBuilder", DoNotGenerateAcw=true)]
	public class HeadBuilder : global::Com.Zhy.Http.Okhttp.Builder.GetBuilder {

		/// <summary>
		/// Without its own table, construction would create a Java GetBuilder instead of a
		/// HeadBuilder.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/zhy/http/okhttp/builder/HeadBuilder", typeof (HeadBuilder));

		internal static new IntPtr class_ref {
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

		protected HeadBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe HeadBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the Java object already exists.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
