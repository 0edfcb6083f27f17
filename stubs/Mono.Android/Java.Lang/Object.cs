// Stands in for the Android host runtime: java.lang.Object and java.lang.Throwable as managed peers.
// A peer holds the handle of its Java object in the in-process JavaHost; GetObject finds or makes
// the managed peer of a handle (its registered binding type, or the Invoker of an interface or
// abstract class).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public partial class Object : IJavaObject, IJavaPeerable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));
		IntPtr handle;

		public Object ()
		{
			handle = JavaHost.NewObject (this, JavaHost.JniNameOf (GetType ()));
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		public IntPtr Handle => handle;
		public JniObjectReference PeerReference => new JniObjectReference (handle);
		public virtual JniPeerMembers JniPeerMembers => _members;
		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected virtual Type ThresholdType => typeof (Object);

		/// <summary>
		/// The transfer argument is ignored: the handle is kept as passed and this peer is attached
		/// to it, where Android makes a global reference from it and, for TransferLocalRef, deletes
		/// the local one.
		/// </summary>
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			handle = value;
			JavaHost.Attach (value, this);
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
			=> GetObject<T> (handle, transfer);

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
			=> (T) Peers.Find (handle, typeof (T));

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			if (handle != IntPtr.Zero && ReferenceEquals (JavaHost.Get (handle)?.Peer, this))
				JavaHost.Remove (handle);
			handle = IntPtr.Zero;
		}
	}

	[Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
	public partial class Throwable : System.Exception, IJavaObject, IJavaPeerable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Throwable", typeof (Throwable));
		IntPtr handle;

		public Throwable () : this ((string) null) { }

		public Throwable (string message) : base (message)
		{
			handle = JavaHost.NewObject (this, JavaHost.JniNameOf (GetType ()));
		}

		/// <summary>
		/// The message comes from a detailMessage entry in the instance's field table, not from a
		/// getMessage call on the Java object as on Android.
		/// </summary>
		public Throwable (IntPtr handle, JniHandleOwnership transfer) : base (JavaHost.Get (handle)?.Fields.GetValueOrDefault ("detailMessage") as string)
		{
			this.handle = handle;
			JavaHost.Attach (handle, this);
		}

		public IntPtr Handle => handle;
		public JniObjectReference PeerReference => new JniObjectReference (handle);
		public virtual JniPeerMembers JniPeerMembers => _members;
		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected virtual Type ThresholdType => typeof (Throwable);

		public void Dispose ()
		{
			if (handle != IntPtr.Zero && ReferenceEquals (JavaHost.Get (handle)?.Peer, this))
				JavaHost.Remove (handle);
			handle = IntPtr.Zero;
		}
	}

	static class Peers
	{
		public static object Find (IntPtr handle, Type wanted)
		{
			var i = JavaHost.Get (handle);
			if (i == null)
				return null;
			if (i.Peer != null && wanted.IsInstanceOfType (i.Peer))
				return i.Peer;
			var type = JavaHost.PeerTypeFor (i.ClassName);
			if (type == null || !wanted.IsAssignableFrom (type) || type.IsAbstract || type.IsInterface)
				type = Concrete (wanted);
			var ctor = type.GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new [] { typeof (IntPtr), typeof (JniHandleOwnership) }, null)
				?? throw new NotSupportedException ($"{type.FullName} has no (IntPtr, JniHandleOwnership) constructor to wrap a {i.ClassName}.");
			return ctor.Invoke (new object [] { handle, JniHandleOwnership.DoNotTransfer });
		}

		static Type Concrete (Type wanted)
		{
			if (!wanted.IsInterface && !wanted.IsAbstract)
				return wanted;
			string name = wanted.IsInterface
				? wanted.GetCustomAttribute<RegisterAttribute> (false)?.Connector?.Split (',') [0].Trim ().Replace ('/', '+')
				: null;
			if (string.IsNullOrEmpty (name))
				name = wanted.FullName + "Invoker";
			return wanted.Assembly.GetType (name) ?? throw new NotSupportedException ($"No invoker found for {wanted.FullName}.");
		}
	}
}
