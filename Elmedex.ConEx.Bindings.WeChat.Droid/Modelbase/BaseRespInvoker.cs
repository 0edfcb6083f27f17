/*
 * Wraps a Java BaseResp object whose concrete Java class has no managed counterpart, so managed
 * code can still read its response type and run its argument check. Both overrides forward to Java
 * through the shared static _members table, which calls the Java methods by name and JNI signature
 * on the wrapped object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.MM.Opensdk.Modelbase {
    [Register ("com/tencent/mm/opensdk/modelbase/BaseResp", DoNotGenerateAcw = true)]
    internal class BaseRespInvoker : BaseResp {
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }


        /// <summary>
        /// The transfer value says whether this wrapper takes over the passed JNI reference.
        /// </summary>
        public BaseRespInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

        /// <summary>
        /// One table shared by all instances; its Java class path must match the Register
        /// attribute, or method lookup fails.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/mm/opensdk/modelbase/BaseResp", typeof (BaseRespInvoker));

        public override unsafe int Type {
            [Register ("getType", "()I", "GetGetTypeHandler")]
            get {
                // The call dispatches virtually in Java, so the concrete subclass's getType runs;
                // "()I" means no arguments, int result.
                var __rm = _members.InstanceMethods.InvokeAbstractInt32Method ("getType.()I", this, null);
                return __rm;
            }
        }

        [Register ("checkArgs", "()Z", "GetCheckArgsHandler")]
        public override unsafe bool CheckArgs ()
        {
            // "()Z" means no arguments, boolean result, returned unchanged.
            var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod ("checkArgs.()Z", this, null);
            return __rm;
        }
    }
}
