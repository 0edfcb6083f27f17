/*
 * Binds a Java pager adapter that is built from a fragment manager and a list of fragments. The
 * constructor copies the .NET list into a Java list for the Java constructor; Count and GetItem
 * then query the Java object, and Java's own calls to them can return through the n_ callbacks to
 * a managed subclass that overrides them.
 */
using System;
using Android.Runtime;
using Com.Lanverix.Logincenter.Adapter;
using Java.Interop;
using System.Collections.Generic;

namespace Com.Lanverix.Logincenter.Adapter {

	/// <summary>
	/// <para>页面管理适配器</para>
	/// </summary>
	/// <java-name>
	/// com/lanverix/logincenter/adapter/PageFragmentAdapter
	/// </java-name>
	[global::Android.Runtime.Register ("com/lanverix/logincenter/adapter/PageFragmentAdapter", DoNotGenerateAcw=true)]
	public class PageFragmentAdapter : global::AndroidX.Fragment.App.FragmentPagerAdapter {
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected PageFragmentAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lanverix/logincenter/adapter/PageFragmentAdapter", typeof (PageFragmentAdapter));
		/// <summary>
		/// Builds the Java adapter with the given manager and fragment list, unless the runtime has
		/// already attached a handle.
		/// </summary>
		[Register (".ctor", "(Landroidx/fragment/app/FragmentManager;Ljava/util/List;)V", "")]
		public unsafe PageFragmentAdapter (global::AndroidX.Fragment.App.FragmentManager fm, global::System.Collections.Generic.IList<global::AndroidX.Fragment.App.Fragment> fragmentList) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Converts the .NET list into a Java list held by a local reference; the Java
			// constructor receives that list, not the managed one.
			IntPtr native_fragmentList = global::Android.Runtime.JavaList<global::AndroidX.Fragment.App.Fragment>.ToLocalJniHandle (fragmentList);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null manager becomes a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((fm == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fm).Handle);
				__args [1] = new JniArgumentValue (native_fragmentList);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroidx/fragment/app/FragmentManager;Ljava/util/List;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroidx/fragment/app/FragmentManager;Ljava/util/List;)V", this, __args);
			} finally {
				// The converted list's local reference is always deleted, and both managed
				// arguments are kept alive until the Java constructor has finished with their
				// handles.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_fragmentList);
				GC.KeepAlive (fm);
				GC.KeepAlive (fragmentList);
			}
		}


		static Delegate cb_getCount;
#pragma warning disable 0169
		static Delegate GetGetCountHandler ()
		{
			if (cb_getCount == null)
				cb_getCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCount);
			return cb_getCount;
		}

		/// <summary>
		/// Java asks for the page count; the managed Count is returned, so an override in a
		/// subclass decides it.
		/// </summary>
		static int n_GetCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Adapter.PageFragmentAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Adapter.PageFragmentAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Count;
		}
#pragma warning restore 0169

		public override unsafe int Count {
			[Register ("getCount", "()I", "GetGetCountHandler")]
			get {
				const string __id = "getCount.()I";

				// Virtual invocation: for a managed subclass the runtime calls the Java body
				// nonvirtually, so a managed override that calls base does not recurse.
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_getItem_I;
#pragma warning disable 0169
		static Delegate GetGetItem_IHandler ()
		{
			if (cb_getItem_I == null)
				cb_getItem_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetItem_I);
			return cb_getItem_I;
		}

		static IntPtr n_GetItem_I (IntPtr jnienv, IntPtr native__this, int idx)
		{
			global::Com.Lanverix.Logincenter.Adapter.PageFragmentAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Adapter.PageFragmentAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The fragment returned by the managed GetItem is passed back to Java as a new local
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.GetItem (idx));
		}
#pragma warning restore 0169

		/// <summary>
		/// The index crosses unchanged; what happens outside the list's range is decided by the
		/// Java implementation.
		/// </summary>
		[Register ("getItem", "(I)Landroidx/fragment/app/Fragment;", "GetGetItem_IHandler")]
		public override unsafe global::AndroidX.Fragment.App.Fragment GetItem (int idx)
		{
			const string __id = "getItem.(I)Landroidx/fragment/app/Fragment;";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (idx);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The returned local reference is handed to GetObject, which releases it after finding
			// or creating the fragment wrapper.
			return global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.Fragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
