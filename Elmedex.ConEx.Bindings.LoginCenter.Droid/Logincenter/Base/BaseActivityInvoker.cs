/*
 * Wraps a Java instance of the abstract base activity that has no managed subclass, so its two
 * abstract hooks can still be called from .NET. Each override looks up the Java method by its
 * name-plus-signature string in the shared member table and calls it on the wrapped object, so the
 * Java object's own implementation runs, never managed code.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Logincenter.Base {

	/// <summary>
	/// <para>BaseActivity（所有 Activity 的基类）</para>
	/// </summary>
	/// <java-name>
	/// com/lanverix/logincenter/base/BaseActivity
	/// </java-name>
	[global::Android.Runtime.Register ("com/lanverix/logincenter/base/BaseActivity", DoNotGenerateAcw=true)]
	internal class BaseActivityInvoker : global::Com.Lanverix.Logincenter.Base.BaseActivity {

		public BaseActivityInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
		/// <summary>
		/// Member table bound to the Java class name; both overrides below resolve their method IDs
		/// through it, and JniPeerMembers and ThresholdType hand it to the runtime.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lanverix/logincenter/base/BaseActivity", typeof (BaseActivityInvoker));
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[global::Android.Runtime.Register ("attachLayoutRes", "()I", "GetAttachLayoutResHandler")]
		protected override unsafe int AttachLayoutRes ()
		{
			const string __id = "attachLayoutRes.()I";

			// The abstract form always dispatches virtually, because the Java declaration has no
			// body that a nonvirtual call could reach; the int the Java object returns is passed
			// back unchanged.
			int __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			return __rm;
		}

		[global::Android.Runtime.Register ("initViews", "()V", "GetInitViewsHandler")]
		protected override unsafe void InitViews ()
		{
			const string __id = "initViews.()V";

			// Same lookup and virtual dispatch as AttachLayoutRes, with no arguments and no
			// result.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}
	}
}
