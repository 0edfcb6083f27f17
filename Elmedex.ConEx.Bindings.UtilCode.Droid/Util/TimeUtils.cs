/*
 * Lets C# code call the static methods of the Java class com/blankj/utilcode/util/TimeUtils
 * through JNI. Each wrapper turns its managed arguments into JNI values and packs them into a
 * stack buffer in the order of the Java signature. Strings become new Java local references, Java
 * objects pass their handle or null, and primitives pass as they are. The wrapper then calls the
 * static method through the shared _members lookup, keyed by "name.signature", and converts the
 * result back to a managed value. Local references the wrapper creates are deleted in finally
 * blocks, and Java object arguments are kept alive until the call returns. The wrappers share no
 * state beyond _members and need no call order of their own.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Java.Util;

namespace Com.Blankj.Utilcode.Util
{
    /// <summary>
    /// Links this managed type to the Java class named in the attribute. Because DoNotGenerateAcw
    /// is true, no Java-side wrapper class is produced for this type, so every call reaches the
    /// existing Java class. The class is sealed and its only constructor is internal, so callers
    /// use its static members.
    /// </summary>
    [Register("com/blankj/utilcode/util/TimeUtils", DoNotGenerateAcw = true)]
    public sealed class TimeUtils : Java.Lang.Object
    {
        /// <summary>
        /// Returns the JNI class handle that _members resolves for the Java class name given at its
        /// creation. The value is the same one ThresholdClass returns.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the Java.Lang.Object base this class's member cache. Lookups made through the base
        /// then resolve against TimeUtils rather than a parent Java class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// The base class compares ThresholdClass and ThresholdType with the runtime type. This
        /// tells it whether a member is being reached on exactly this Java class. Here it is the
        /// handle of the bound class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returns the managed peer type recorded in _members, which is typeof(TimeUtils) as passed
        /// in the field initializer at the end of the class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        #region Properties

        /// <summary>
        /// 获取当前时间
        /// </summary>
        /// <value>The now date.</value>
        public static unsafe Date NowDate
        {
            // Binds the getter to the Java static getNowDate. The signature "()Ljava/util/Date;"
            // means no parameters and a java.util.Date result.
            [Register("getNowDate", "()Ljava/util/Date;", "")]
            get
            {
                // Passes null for the argument buffer because the Java method takes no parameters.
                // TransferLocalRef makes the returned Date wrapper own the local reference, so
                // nothing is left to delete here. A null Java result comes back as a null Date.
                return Java.Lang.Object.GetObject<Date>(_members.StaticMethods.InvokeObjectMethod("getNowDate.()Ljava/util/Date;", null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// 获取当前毫秒值
        /// </summary>
        /// <value>The now mills.</value>
        public static unsafe long NowMills
        {
            // "()J" decodes as no parameters and a Java long result, which maps directly to a C#
            // long.
            [Register("getNowMills", "()J", "")]
            get
            {
                // A primitive result carries no Java reference. This getter therefore needs no
                // try/finally and no reference cleanup.
                long __ret = _members.StaticMethods.InvokeInt64Method("getNowMills.()J", null);
                return __ret;
            }
        }
        /// <summary>
        /// 获取当前时间字符串格式为yyyy-MM-dd HH:mm:ss
        /// </summary>
        /// <value>The now string.</value>
        public static unsafe string NowString
        {
            [Register("getNowString", "()Ljava/lang/String;", "")]
            get
            {
                // JNIEnv.GetString copies the Java string into a managed string. With
                // TransferLocalRef it also deletes the local reference that the call returned.
                return JNIEnv.GetString(_members.StaticMethods.InvokeObjectMethod("getNowString.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Date类型转为milliseconds毫秒
        /// </summary>
        /// <returns>The 2 millis.</returns>
        /// <param name="p0">P0.</param>
        [Register("date2Millis", "(Ljava/util/Date;)J", "")]
        public static unsafe long Date2Millis(Date p0)
        {
            // The try/finally makes GC.KeepAlive run on every exit path, including when the Java
            // call throws and the exception reaches managed code.
            try
            {
                // The buffer has one slot per parameter in "(Ljava/util/Date;)J". stackalloc
                // memory is freed on return, so nothing else needs releasing, but the method must
                // be unsafe to hold the pointer.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null Date is sent as IntPtr.Zero, which Java receives as null. Otherwise the
                // peer's JNI handle is passed, and the cast to Java.Lang.Object exposes that
                // Handle.
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                // The lookup key must match the Register signature character for character. If one
                // differs, the method ID lookup will not find the Java method at run time.
                long __ret = _members.StaticMethods.InvokeInt64Method("date2Millis.(Ljava/util/Date;)J", __args);
                return __ret;
            }
            finally
            {
                // Without this, p0 could become unreachable right after its handle is read.
                // Finalization could then release the Java reference while the call is still using
                // it.
                GC.KeepAlive(p0);
            }
        }
        /// <summary>
        /// Date类型转为时间字符串默认格式为yyyy-MM-dd HH:mm:ss
        /// </summary>
        /// <returns>The 2 string.</returns>
        /// <param name="p0">P0.</param>
        [Register("date2String", "(Ljava/util/Date;)Ljava/lang/String;", "")]
        public static unsafe string Date2String(Date p0)
        {
            // Same marshaling as Date2Millis, but the result is a Java object reference instead of
            // a primitive.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                // InvokeObjectMethod returns a JniObjectReference. Its Handle is turned into a
                // managed string on the next line before the reference is released.
                var __rm = _members.StaticMethods.InvokeObjectMethod("date2String.(Ljava/util/Date;)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps the Date peer reachable until after the Java call and the string
                // conversion have finished.
                GC.KeepAlive(p0);
            }
        }
        /// <summary>
        /// Date类型转为时间字符串
        /// </summary>
        /// <returns>The 2 string.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        [Register("date2String", "(Ljava/util/Date;Ljava/text/DateFormat;)Ljava/lang/String;", "")]
        public static unsafe string Date2String(Date p0, Java.Text.DateFormat p1)
        {
            try
            {
                // Two slots follow the signature order "(Ljava/util/Date;Ljava/text/DateFormat;)".
                // Slot 0 is the Date and slot 1 is the formatter, and swapping them would pass the
                // wrong types to Java.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                // A null formatter is sent to Java as null, just like a null Date.
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("date2String.(Ljava/util/Date;Ljava/text/DateFormat;)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Both caller-owned peers are kept alive. Neither is released, because their
                // references belong to the caller's objects and not to this method.
                GC.KeepAlive(p0);
                GC.KeepAlive(p1);
            }
        }
        /// <summary>
        /// 获取时间字符串中的中文星期
        /// </summary>
        /// <returns>The chinese week.</returns>
        /// <param name="p0">P0.</param>
        [Register("getChineseWeek", "(Ljava/lang/String;)Ljava/lang/String;", "")]
        public static unsafe string GetChineseWeek(string p0)
        {
            // The Java string is created before the try, so the finally only runs once there is a
            // reference to delete.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // The string argument travels as the raw local reference created above, not as a
                // managed object handle.
                __args[0] = new JniArgumentValue(native_p0);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getChineseWeek.(Ljava/lang/String;)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Deleting the local reference frees the Java string now, instead of holding it
                // until the current JNI frame ends. Without this, repeated calls on a thread that
                // stays in managed code would keep piling up local references.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }
        /// <summary>
        /// 获取时间字符串中的中文星期
        /// </summary>
        /// <returns>The chinese week.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        [Register("getChineseWeek", "(Ljava/lang/String;Ljava/text/DateFormat;)Ljava/lang/String;", "")]
        public static unsafe string GetChineseWeek(string p0, Java.Text.DateFormat p1)
        {
            // Mixed arguments: the string needs a new local reference, while the formatter already
            // has a handle held by its peer.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_p0);
                // The formatter goes in slot 1, matching the second entry of
                // "(Ljava/lang/String;Ljava/text/DateFormat;)".
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getChineseWeek.(Ljava/lang/String;Ljava/text/DateFormat;)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // The string reference was created here, so it is deleted here. The formatter
                // reference belongs to the caller's peer, so it is only kept alive.
                JNIEnv.DeleteLocalRef(native_p0);
                GC.KeepAlive(p1);
            }
        }
        /// <summary>
        /// 获取时间中的中文星期
        /// </summary>
        /// <returns>The chinese week.</returns>
        /// <param name="p0">P0.</param>
        [Register("getChineseWeek", "(Ljava/util/Date;)Ljava/lang/String;", "")]
        public static unsafe string GetChineseWeek(Date p0)
        {
            // The Date overload needs no new references, only a keep-alive, because the peer
            // already owns its Java handle.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getChineseWeek.(Ljava/util/Date;)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Holds the Date peer until the native call has returned.
                GC.KeepAlive(p0);
            }
        }
        /// <summary>
        /// 获取时间中的中文星期
        /// </summary>
        /// <returns>The chinese week.</returns>
        /// <param name="p0">P0.</param>
        [Register("getChineseWeek", "(J)Ljava/lang/String;", "")]
        public static unsafe string GetChineseWeek(long p0)
        {
            // A long argument needs neither conversion nor cleanup, so there is no try/finally.
            // "(J)" tells JNI to expect one 64-bit integer.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // The call, the handle read and the string conversion run in one expression. GetString
            // still deletes the returned local reference through TransferLocalRef.
            return JNIEnv.GetString(_members.StaticMethods.InvokeObjectMethod("getChineseWeek.(J)Ljava/lang/String;", __args).Handle, JniHandleOwnership.TransferLocalRef);
        }
        /// <summary>
        /// 获取生肖
        /// </summary>
        /// <returns>The chinese zodiac.</returns>
        /// <param name="p0">P0.</param>
        [Register("getChineseZodiac", "(I)Ljava/lang/String;", "")]
        public static unsafe string GetChineseZodiac(int p0)
        {
            // "(I)" is a Java int, which is 32 bits like a C# int, so p0 is passed unchanged.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // The string result is read and its local reference released by GetString in the same
            // step.
            return JNIEnv.GetString(_members.StaticMethods.InvokeObjectMethod("getChineseZodiac.(I)Ljava/lang/String;", __args).Handle, JniHandleOwnership.TransferLocalRef);
        }
        /// <summary>
        /// 获取生肖
        /// </summary>
        /// <returns>The chinese zodiac.</returns>
        /// <param name="p0">P0.</param>
        [Register("getChineseZodiac", "(Ljava/lang/String;)Ljava/lang/String;", "")]
        public static unsafe string GetChineseZodiac(string p0)
        {
            // The Java string is created before the try so that the finally only deletes a
            // reference that exists.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getChineseZodiac.(Ljava/lang/String;)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Releases the Java copy of p0 once the result string has been read.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }
        /// <summary>
        /// 获取生肖
        /// </summary>
        /// <returns>The chinese zodiac.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        [Register("getChineseZodiac", "(Ljava/lang/String;Ljava/text/DateFormat;)Ljava/lang/String;", "")]
        public static unsafe string GetChineseZodiac(string p0, Java.Text.DateFormat p1)
        {
            // This overload pairs the string with a formatter. The string reference is owned here,
            // and the formatter stays with the caller.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_p0);
                // A null formatter becomes Java null. What the Java method does with it depends on
                // the Java code.
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getChineseZodiac.(Ljava/lang/String;Ljava/text/DateFormat;)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // The local string reference is deleted, while p1 is only kept reachable until
                // this point.
                JNIEnv.DeleteLocalRef(native_p0);
                GC.KeepAlive(p1);
            }
        }
        /// <summary>
        /// 获取生肖
        /// </summary>
        /// <returns>The chinese zodiac.</returns>
        /// <param name="p0">P0.</param>
        [Register("getChineseZodiac", "(Ljava/util/Date;)Ljava/lang/String;", "")]
        public static unsafe string GetChineseZodiac(Date p0)
        {
            // Passes the Date peer's handle and holds the peer alive for the whole call.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getChineseZodiac.(Ljava/util/Date;)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps p0 reachable past the native call so its Java reference is not released
                // while in use.
                GC.KeepAlive(p0);
            }
        }
        /// <summary>
        /// 获取生肖
        /// </summary>
        /// <returns>The chinese zodiac.</returns>
        /// <param name="p0">P0.</param>
        [Register("getChineseZodiac", "(J)Ljava/lang/String;", "")]
        public static unsafe string GetChineseZodiac(long p0)
        {
            // A primitive-only overload: one long in slot 0, with nothing to free afterwards.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // "(J)Ljava/lang/String;" means one long in and a string out.
            return JNIEnv.GetString(_members.StaticMethods.InvokeObjectMethod("getChineseZodiac.(J)Ljava/lang/String;", __args).Handle, JniHandleOwnership.TransferLocalRef);
        }
        /// <summary>
        /// 获取与当前时间的差
        /// </summary>
        /// <returns>The date.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        /// <param name="p2">P2.</param>
        /// <param name="p3">P3.</param>
        [Register("getDate", "(Ljava/lang/String;Ljava/text/DateFormat;JI)Ljava/util/Date;", "")]
        public static unsafe Date GetDate(string p0, Java.Text.DateFormat p1, long p2, [IntDefAttribute(Type = "Com.Blankj.Utilcode.Constant.TimeConstants", Fields = new[] { "Msec", "Sec", "Min", "Hour", "Day" })] int p3)
        {
            // The unit argument p3 carries an IntDef attribute listing the TimeConstants fields
            // Msec, Sec, Min, Hour and Day, so callers are expected to pass one of those
            // constants.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                // Four slots follow "(Ljava/lang/String;Ljava/text/DateFormat;JI)": String,
                // DateFormat, long, int.
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                __args[2] = new JniArgumentValue(p2);
                __args[3] = new JniArgumentValue(p3);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getDate.(Ljava/lang/String;Ljava/text/DateFormat;JI)Ljava/util/Date;", __args);
                // GetObject<Date> wraps the returned reference as a managed Date and takes
                // ownership of the local reference. A null result yields a null Date.
                return Java.Lang.Object.GetObject<Date>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Deletes the string reference made on entry and keeps the formatter peer alive
                // through the call.
                JNIEnv.DeleteLocalRef(native_p0);
                GC.KeepAlive(p1);
            }
        }
        /// <summary>
        /// 获取与当前时间的差
        /// </summary>
        /// <returns>The date.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        /// <param name="p2">P2.</param>
        [Register("getDate", "(Ljava/lang/String;JI)Ljava/util/Date;", "")]
        public static unsafe Date GetDate(string p0, long p1, [IntDefAttribute(Type = "Com.Blankj.Utilcode.Constant.TimeConstants", Fields = new[] { "Msec", "Sec", "Min", "Hour", "Day" })] int p2)
        {
            // Three-argument form without a formatter. The signature "(Ljava/lang/String;JI)"
            // gives string, long, int.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                // Three slots in signature order: string reference, long, then the unit int.
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue(p1);
                __args[2] = new JniArgumentValue(p2);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getDate.(Ljava/lang/String;JI)Ljava/util/Date;", __args);
                // The Date result is wrapped with ownership transferred, so this method does not
                // delete it.
                return Java.Lang.Object.GetObject<Date>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Only the string needs releasing, because there is no object argument to keep
                // alive.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }
        /// <summary>
        /// 获取与当前时间的差
        /// </summary>
        /// <returns>The date.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        /// <param name="p2">P2.</param>
        [Register("getDate", "(Ljava/util/Date;JI)Ljava/util/Date;", "")]
        public static unsafe Date GetDate(Date p0, long p1, [IntDefAttribute(Type = "Com.Blankj.Utilcode.Constant.TimeConstants", Fields = new[] { "Msec", "Sec", "Min", "Hour", "Day" })] int p2)
        {
            // Same shape as the string form, but the first argument is a Date handle, so it needs
            // a keep-alive instead of a delete.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                // A null Date is sent as Java null, and the Java method decides how to handle it.
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                __args[1] = new JniArgumentValue(p1);
                __args[2] = new JniArgumentValue(p2);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getDate.(Ljava/util/Date;JI)Ljava/util/Date;", __args);
                return Java.Lang.Object.GetObject<Date>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps the Date peer reachable until the Java call returns.
                GC.KeepAlive(p0);
            }
        }
        /// <summary>
        /// 获取与当前时间的差
        /// </summary>
        /// <returns>The date.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        /// <param name="p2">P2.</param>
        [Register("getDate", "(JJI)Ljava/util/Date;", "")]
        public static unsafe Date GetDate(long p0, long p1, [IntDefAttribute(Type = "Com.Blankj.Utilcode.Constant.TimeConstants", Fields = new[] { "Msec", "Sec", "Min", "Hour", "Day" })] int p2)
        {
            // "(JJI)" decodes as long, long, int, so the three slots receive p0, p1 and then the
            // unit p2.
            JniArgumentValue* __args = stackalloc JniArgumentValue[3];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            __args[2] = new JniArgumentValue(p2);
            // With only primitives passed, the method needs no try/finally, and the result Date
            // takes ownership of its reference.
            return Java.Lang.Object.GetObject<Date>(_members.StaticMethods.InvokeObjectMethod("getDate.(JJI)Ljava/util/Date;", __args).Handle, JniHandleOwnership.TransferLocalRef);
        }
        /// <summary>
        /// 获取与当前时间的差
        /// </summary>
        /// <returns>The date by now.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        [Register("getDateByNow", "(JI)Ljava/util/Date;", "")]
        public static unsafe Date GetDateByNow(long p0, [IntDefAttribute(Type = "Com.Blankj.Utilcode.Constant.TimeConstants", Fields = new[] { "Msec", "Sec", "Min", "Hour", "Day" })] int p1)
        {
            // "(JI)" gives one long and the unit int. Only two slots are needed.
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            // The result is wrapped as a managed Date in the same expression as the call.
            return Java.Lang.Object.GetObject<Date>(_members.StaticMethods.InvokeObjectMethod("getDateByNow.(JI)Ljava/util/Date;", __args).Handle, JniHandleOwnership.TransferLocalRef);
        }
        /// <summary>
        /// 获取合适型两时间差
        /// </summary>
        /// <returns>The fit time span.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        /// <param name="p2">P2.</param>
        [Register("getFitTimeSpan", "(Ljava/lang/String;Ljava/lang/String;I)Ljava/lang/String;", "")]
        public static unsafe string GetFitTimeSpan(string p0, string p1, int p2)
        {
            // Both date strings become separate Java local references, and each must be deleted
            // once.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            IntPtr native_p1 = JNIEnv.NewString(p1);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue(native_p1);
                // p2 has no IntDef attribute here, unlike the unit parameters of GetTimeSpan and
                // GetDate, so no constant set is suggested for it.
                __args[2] = new JniArgumentValue(p2);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getFitTimeSpan.(Ljava/lang/String;Ljava/lang/String;I)Ljava/lang/String;", __args);
                // The string result is converted and its local reference released before the
                // finally deletes the argument references.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Deletes both argument strings. Each NewString result is deleted exactly once,
                // here.
                JNIEnv.DeleteLocalRef(native_p0);
                JNIEnv.DeleteLocalRef(native_p1);
            }
        }
        /// <summary>
        /// 获取合适型两时间差
        /// </summary>
        /// <returns>The fit time span.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        /// <param name="p2">P2.</param>
        /// <param name="p3">P3.</param>
        [Register("getFitTimeSpan", "(Ljava/lang/String;Ljava/lang/String;Ljava/text/DateFormat;I)Ljava/lang/String;", "")]
        public static unsafe string GetFitTimeSpan(string p0, string p1, Java.Text.DateFormat p2, int p3)
        {
            // This form adds a formatter between the two strings and the int, as in
            // "(Ljava/lang/String;Ljava/lang/String;Ljava/text/DateFormat;I)".
            IntPtr native_p0 = JNIEnv.NewString(p0);
            IntPtr native_p1 = JNIEnv.NewString(p1);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue(native_p1);
                // The formatter goes in slot 2. Slots 0 and 1 hold the two string references.
                __args[2] = new JniArgumentValue((p2 == null) ? IntPtr.Zero : ((Java.Lang.Object)p2).Handle);
                __args[3] = new JniArgumentValue(p3);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getFitTimeSpan.(Ljava/lang/String;Ljava/lang/String;Ljava/text/DateFormat;I)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Two deletes for the strings this method created, then a keep-alive for the
                // formatter it did not create.
                JNIEnv.DeleteLocalRef(native_p0);
                JNIEnv.DeleteLocalRef(native_p1);
                GC.KeepAlive(p2);
            }
        }
        /// <summary>
        /// 获取合适型两时间差
        /// </summary>
        /// <returns>The fit time span.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        /// <param name="p2">P2.</param>
        [Register("getFitTimeSpan", "(Ljava/util/Date;Ljava/util/Date;I)Ljava/lang/String;", "")]
        public static unsafe string GetFitTimeSpan(Date p0, Date p1, int p2)
        {
            // Both Date arguments already have handles, so no references are created and only
            // keep-alives are needed.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                // Either Date may be null. Each is sent independently as Java null or as its
                // handle.
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                __args[2] = new JniArgumentValue(p2);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getFitTimeSpan.(Ljava/util/Date;Ljava/util/Date;I)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps both Date peers reachable until the Java call has finished with them.
                GC.KeepAlive(p0);
                GC.KeepAlive(p1);
            }
        }
        /// <summary>
        /// 获取合适型两时间差
        /// </summary>
        /// <returns>The fit time span.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        /// <param name="p2">P2.</param>
        [Register("getFitTimeSpan", "(JJI)Ljava/lang/String;", "")]
        public static unsafe string GetFitTimeSpan(long p0, long p1, int p2)
        {
            // Primitive form "(JJI)": two longs and an int, with nothing to release.
            JniArgumentValue* __args = stackalloc JniArgumentValue[3];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            __args[2] = new JniArgumentValue(p2);
            // The returned string's local reference is released inside GetString.
            return JNIEnv.GetString(_members.StaticMethods.InvokeObjectMethod("getFitTimeSpan.(JJI)Ljava/lang/String;", __args).Handle, JniHandleOwnership.TransferLocalRef);
        }
        /// <summary>
        /// 获取合适型与现在时间差
        /// </summary>
        /// <returns>The fit time span by now.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        [Register("getFitTimeSpanByNow", "(Ljava/lang/String;I)Ljava/lang/String;", "")]
        public static unsafe string GetFitTimeSpanByNow(string p0, int p1)
        {
            // One string argument and one int. The signature "(Ljava/lang/String;I)" fixes that
            // order.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue(p1);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getFitTimeSpanByNow.(Ljava/lang/String;I)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Frees the Java copy of p0 after the result has been read.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }
        /// <summary>
        /// 获取合适型与现在时间差
        /// </summary>
        /// <returns>The fit time span by now.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        /// <param name="p2">P2.</param>
        [Register("getFitTimeSpanByNow", "(Ljava/lang/String;Ljava/text/DateFormat;I)Ljava/lang/String;", "")]
        public static unsafe string GetFitTimeSpanByNow(string p0, Java.Text.DateFormat p1, int p2)
        {
            // The formatter sits between the string and the int, matching
            // "(Ljava/lang/String;Ljava/text/DateFormat;I)".
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                __args[2] = new JniArgumentValue(p2);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getFitTimeSpanByNow.(Ljava/lang/String;Ljava/text/DateFormat;I)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // The owned string reference is deleted, and the borrowed formatter is only kept
                // alive.
                JNIEnv.DeleteLocalRef(native_p0);
                GC.KeepAlive(p1);
            }
        }
        /// <summary>
        /// 获取合适型与现在时间差
        /// </summary>
        /// <returns>The fit time span by now.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        [Register("getFitTimeSpanByNow", "(Ljava/util/Date;I)Ljava/lang/String;", "")]
        public static unsafe string GetFitTimeSpanByNow(Date p0, int p1)
        {
            // Date overload: the peer's handle goes in slot 0 and the int in slot 1.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                __args[1] = new JniArgumentValue(p1);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getFitTimeSpanByNow.(Ljava/util/Date;I)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Holds p0 until the Java call returns.
                GC.KeepAlive(p0);
            }
        }
        /// <summary>
        /// 获取合适型与现在时间差
        /// </summary>
        /// <returns>The fit time span by now.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        [Register("getFitTimeSpanByNow", "(JI)Ljava/lang/String;", "")]
        public static unsafe string GetFitTimeSpanByNow(long p0, int p1)
        {
            // "(JI)" means the long goes first and the int second.
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            // Needs no cleanup beyond the returned string, which GetString releases.
            return JNIEnv.GetString(_members.StaticMethods.InvokeObjectMethod("getFitTimeSpanByNow.(JI)Ljava/lang/String;", __args).Handle, JniHandleOwnership.TransferLocalRef);
        }
        /// <summary>
        /// 与现在时间的差
        /// </summary>
        /// <returns>The friendly time span by now.</returns>
        /// <param name="p0">P0.</param>
        [Register("getFriendlyTimeSpanByNow", "(Ljava/lang/String;)Ljava/lang/String;", "")]
        public static unsafe string GetFriendlyTimeSpanByNow(string p0)
        {
            // Single string argument. The only reference to manage is the one created here.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getFriendlyTimeSpanByNow.(Ljava/lang/String;)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Releases the string reference on both normal and exceptional exit.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }
        /// <summary>
        /// 与现在时间的差
        /// </summary>
        /// <returns>The friendly time span by now.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        [Register("getFriendlyTimeSpanByNow", "(Ljava/lang/String;Ljava/text/DateFormat;)Ljava/lang/String;", "")]
        public static unsafe string GetFriendlyTimeSpanByNow(string p0, Java.Text.DateFormat p1)
        {
            // String plus formatter, in that order, per
            // "(Ljava/lang/String;Ljava/text/DateFormat;)".
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getFriendlyTimeSpanByNow.(Ljava/lang/String;Ljava/text/DateFormat;)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Deletes the owned string and keeps the caller's formatter alive.
                JNIEnv.DeleteLocalRef(native_p0);
                GC.KeepAlive(p1);
            }
        }
        /// <summary>
        /// 与现在时间的差
        /// </summary>
        /// <returns>The friendly time span by now.</returns>
        /// <param name="p0">P0.</param>
        [Register("getFriendlyTimeSpanByNow", "(Ljava/util/Date;)Ljava/lang/String;", "")]
        public static unsafe string GetFriendlyTimeSpanByNow(Date p0)
        {
            // Date argument only, so the method needs no reference creation and just a keep-alive
            // in the finally.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getFriendlyTimeSpanByNow.(Ljava/util/Date;)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps the Date peer reachable until after the call and the string conversion.
                GC.KeepAlive(p0);
            }
        }
        /// <summary>
        /// 与现在时间的差
        /// </summary>
        /// <returns>The friendly time span by now.</returns>
        /// <param name="p0">P0.</param>
        [Register("getFriendlyTimeSpanByNow", "(J)Ljava/lang/String;", "")]
        public static unsafe string GetFriendlyTimeSpanByNow(long p0)
        {
            // One long argument, matching "(J)Ljava/lang/String;".
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // The string result's local reference is deleted by GetString through
            // TransferLocalRef.
            return JNIEnv.GetString(_members.StaticMethods.InvokeObjectMethod("getFriendlyTimeSpanByNow.(J)Ljava/lang/String;", __args).Handle, JniHandleOwnership.TransferLocalRef);
        }
        /// <summary>
        /// 毫秒时间戳
        /// </summary>
        /// <returns>The millis.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        /// <param name="p2">P2.</param>
        /// <param name="p3">P3.</param>
        [Register("getMillis", "(Ljava/lang/String;Ljava/text/DateFormat;JI)J", "")]
        public static unsafe long GetMillis(string p0, Java.Text.DateFormat p1, long p2, [IntDefAttribute(Type = "Com.Blankj.Utilcode.Constant.TimeConstants", Fields = new[] { "Msec", "Sec", "Min", "Hour", "Day" })] int p3)
        {
            // Four inputs in the order of "(Ljava/lang/String;Ljava/text/DateFormat;JI)J". The
            // result is a long, so InvokeInt64Method is used.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                __args[2] = new JniArgumentValue(p2);
                __args[3] = new JniArgumentValue(p3);
                // A long result needs no conversion or reference cleanup. Only the arguments are
                // handled in the finally.
                long __ret = _members.StaticMethods.InvokeInt64Method("getMillis.(Ljava/lang/String;Ljava/text/DateFormat;JI)J", __args);
                return __ret;
            }
            finally
            {
                // Removes the string reference and keeps the formatter peer alive.
                JNIEnv.DeleteLocalRef(native_p0);
                GC.KeepAlive(p1);
            }
        }
        /// <summary>
        /// 获取毫秒时间戳
        /// </summary>
        /// <returns>The millis.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        /// <param name="p2">P2.</param>
        [Register("getMillis", "(Ljava/lang/String;JI)J", "")]
        public static unsafe long GetMillis(string p0, long p1, [IntDefAttribute(Type = "Com.Blankj.Utilcode.Constant.TimeConstants", Fields = new[] { "Msec", "Sec", "Min", "Hour", "Day" })] int p2)
        {
            // Three inputs, string, long and int, per "(Ljava/lang/String;JI)J".
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue(p1);
                __args[2] = new JniArgumentValue(p2);
                // Returns the Java long directly as a C# long.
                long __ret = _members.StaticMethods.InvokeInt64Method("getMillis.(Ljava/lang/String;JI)J", __args);
                return __ret;
            }
            finally
            {
                // The only cleanup is deleting the string reference created on entry.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }
        /// <summary>
        /// 获取毫秒时间戳
        /// </summary>
        /// <returns>The millis.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        /// <param name="p2">P2.</param>
        [Register("getMillis", "(Ljava/util/Date;JI)J", "")]
        public static unsafe long GetMillis(Date p0, long p1, [IntDefAttribute(Type = "Com.Blankj.Utilcode.Constant.TimeConstants", Fields = new[] { "Msec", "Sec", "Min", "Hour", "Day" })] int p2)
        {
            // Date, long, int, per "(Ljava/util/Date;JI)J". The Date is passed as a handle, or as
            // Java null when p0 is null.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                __args[1] = new JniArgumentValue(p1);
                __args[2] = new JniArgumentValue(p2);
                long __ret = _members.StaticMethods.InvokeInt64Method("getMillis.(Ljava/util/Date;JI)J", __args);
                return __ret;
            }
            finally
            {
                // Keeps the Date peer alive until the Java call completes.
                GC.KeepAlive(p0);
            }
        }
        /// <summary>
        /// 获取毫秒时间戳
        /// </summary>
        /// <returns>The millis.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        /// <param name="p2">P2.</param>
        [Register("getMillis", "(JJI)J", "")]
        public static unsafe long GetMillis(long p0, long p1, [IntDefAttribute(Type = "Com.Blankj.Utilcode.Constant.TimeConstants", Fields = new[] { "Msec", "Sec", "Min", "Hour", "Day" })] int p2)
        {
            // "(JJI)J": three primitive inputs and a primitive output, so the method has no
            // references to manage at all.
            JniArgumentValue* __args = stackalloc JniArgumentValue[3];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            __args[2] = new JniArgumentValue(p2);
            // The value is taken straight from the JNI call without any wrapping.
            long __ret = _members.StaticMethods.InvokeInt64Method("getMillis.(JJI)J", __args);
            return __ret;
        }
        /// <summary>
        /// 获取毫秒时间戳
        /// </summary>
        /// <returns>The millis by now.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        [Register("getMillisByNow", "(JI)J", "")]
        public static unsafe long GetMillisByNow(long p0, [IntDefAttribute(Type = "Com.Blankj.Utilcode.Constant.TimeConstants", Fields = new[] { "Msec", "Sec", "Min", "Hour", "Day" })] int p1)
        {
            // Two primitives, long then int, per "(JI)J".
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            // The long result is returned as it comes back from Java.
            long __ret = _members.StaticMethods.InvokeInt64Method("getMillisByNow.(JI)J", __args);
            return __ret;
        }
        /// <summary>
        /// 获取当前时间字符串
        /// </summary>
        /// <returns>The now string.</returns>
        /// <param name="p0">P0.</param>
        [Register("getNowString", "(Ljava/text/DateFormat;)Ljava/lang/String;", "")]
        public static unsafe string GetNowString(Java.Text.DateFormat p0)
        {
            // An overload alongside the NowString property that also takes a formatter. The
            // formatter is the only argument, so it fills the single slot.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null formatter is sent as Java null. Otherwise its handle is passed.
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getNowString.(Ljava/text/DateFormat;)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps the formatter peer alive until the call and the string conversion are
                // done.
                GC.KeepAlive(p0);
            }
        }
        /// <summary>
        /// 获取与当前时间的差的字符串格式
        /// </summary>
        /// <returns>The string.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        /// <param name="p2">P2.</param>
        /// <param name="p3">P3.</param>
        [Register("getString", "(Ljava/lang/String;Ljava/text/DateFormat;JI)Ljava/lang/String;", "")]
        public static unsafe string GetString(string p0, Java.Text.DateFormat p1, long p2, [IntDefAttribute(Type = "Com.Blankj.Utilcode.Constant.TimeConstants", Fields = new[] { "Msec", "Sec", "Min", "Hour", "Day" })] int p3)
        {
            // Signature "(Ljava/lang/String;Ljava/text/DateFormat;JI)Ljava/lang/String;": four
            // inputs and a string out.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                __args[2] = new JniArgumentValue(p2);
                __args[3] = new JniArgumentValue(p3);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getString.(Ljava/lang/String;Ljava/text/DateFormat;JI)Ljava/lang/String;", __args);
                // Converts the returned string and releases its local reference.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Deletes the string reference and keeps p1 alive.
                JNIEnv.DeleteLocalRef(native_p0);
                GC.KeepAlive(p1);
            }
        }
        /// <summary>
        /// 获取与当前时间的差的字符串格式
        /// </summary>
        /// <returns>The string.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        /// <param name="p2">P2.</param>
        [Register("getString", "(Ljava/lang/String;JI)Ljava/lang/String;", "")]
        public static unsafe string GetString(string p0, long p1, [IntDefAttribute(Type = "Com.Blankj.Utilcode.Constant.TimeConstants", Fields = new[] { "Msec", "Sec", "Min", "Hour", "Day" })] int p2)
        {
            // Three inputs, string, long and unit int, without a formatter.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue(p1);
                __args[2] = new JniArgumentValue(p2);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getString.(Ljava/lang/String;JI)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Only the string reference needs deleting.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }
        /// <summary>
        /// 获取与当前时间的差的字符串格式
        /// </summary>
        /// <returns>The string.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        /// <param name="p2">P2.</param>
        /// <param name="p3">P3.</param>
        [Register("getString", "(Ljava/util/Date;Ljava/text/DateFormat;JI)Ljava/lang/String;", "")]
        public static unsafe string GetString(Date p0, Java.Text.DateFormat p1, long p2, [IntDefAttribute(Type = "Com.Blankj.Utilcode.Constant.TimeConstants", Fields = new[] { "Msec", "Sec", "Min", "Hour", "Day" })] int p3)
        {
            // Date and DateFormat are both object handles, so both need keep-alives and nothing is
            // deleted.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                // Each object argument is sent as null or as its handle, on its own.
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                __args[2] = new JniArgumentValue(p2);
                __args[3] = new JniArgumentValue(p3);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getString.(Ljava/util/Date;Ljava/text/DateFormat;JI)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Both peers stay reachable until the Java call has returned.
                GC.KeepAlive(p0);
                GC.KeepAlive(p1);
            }
        }
        /// <summary>
        /// 获取与当前时间的差的字符串格式
        /// </summary>
        /// <returns>The string.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        /// <param name="p2">P2.</param>
        [Register("getString", "(Ljava/util/Date;JI)Ljava/lang/String;", "")]
        public static unsafe string GetString(Date p0, long p1, [IntDefAttribute(Type = "Com.Blankj.Utilcode.Constant.TimeConstants", Fields = new[] { "Msec", "Sec", "Min", "Hour", "Day" })] int p2)
        {
            // Date, long and unit int, per "(Ljava/util/Date;JI)Ljava/lang/String;".
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                __args[1] = new JniArgumentValue(p1);
                __args[2] = new JniArgumentValue(p2);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getString.(Ljava/util/Date;JI)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps the Date peer alive through the call.
                GC.KeepAlive(p0);
            }
        }
        /// <summary>
        /// 获取与当前时间的差的字符串格式
        /// </summary>
        /// <returns>The string.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        /// <param name="p2">P2.</param>
        /// <param name="p3">P3.</param>
        [Register("getString", "(JLjava/text/DateFormat;JI)Ljava/lang/String;", "")]
        public static unsafe string GetString(long p0, Java.Text.DateFormat p1, long p2, [IntDefAttribute(Type = "Com.Blankj.Utilcode.Constant.TimeConstants", Fields = new[] { "Msec", "Sec", "Min", "Hour", "Day" })] int p3)
        {
            // The first argument is a long here, so the finally only has to protect the formatter.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                // p0 goes in slot 0 as a J value, ahead of the formatter, per
                // "(JLjava/text/DateFormat;JI)".
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                __args[2] = new JniArgumentValue(p2);
                __args[3] = new JniArgumentValue(p3);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getString.(JLjava/text/DateFormat;JI)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Only p1 is an object, so it is the only argument kept alive.
                GC.KeepAlive(p1);
            }
        }
        /// <summary>
        /// 获取与当前时间的差的字符串格式
        /// </summary>
        /// <returns>The string.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        /// <param name="p2">P2.</param>
        [Register("getString", "(JJI)Ljava/lang/String;", "")]
        public static unsafe string GetString(long p0, long p1, [IntDefAttribute(Type = "Com.Blankj.Utilcode.Constant.TimeConstants", Fields = new[] { "Msec", "Sec", "Min", "Hour", "Day" })] int p2)
        {
            // "(JJI)": two longs and the unit, all primitives, so there is no try/finally.
            JniArgumentValue* __args = stackalloc JniArgumentValue[3];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            __args[2] = new JniArgumentValue(p2);
            // The returned string is converted and its reference released in one step.
            return JNIEnv.GetString(_members.StaticMethods.InvokeObjectMethod("getString.(JJI)Ljava/lang/String;", __args).Handle, JniHandleOwnership.TransferLocalRef);
        }
        /// <summary>
        /// 获取与现在时间差的格式化时间
        /// </summary>
        /// <returns>The string by now.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        [Register("getStringByNow", "(JI)Ljava/lang/String;", "")]
        public static unsafe string GetStringByNow(long p0, [IntDefAttribute(Type = "Com.Blankj.Utilcode.Constant.TimeConstants", Fields = new[] { "Msec", "Sec", "Min", "Hour", "Day" })] int p1)
        {
            // "(JI)": a long and the unit int, passed in that order.
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            // The result string's local reference is released by GetString.
            return JNIEnv.GetString(_members.StaticMethods.InvokeObjectMethod("getStringByNow.(JI)Ljava/lang/String;", __args).Handle, JniHandleOwnership.TransferLocalRef);
        }
        /// <summary>
        /// 获取与现在时间差的格式化时间
        /// </summary>
        /// <returns>The string by now.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        /// <param name="p2">P2.</param>
        [Register("getStringByNow", "(JLjava/text/DateFormat;I)Ljava/lang/String;", "")]
        public static unsafe string GetStringByNow(long p0, Java.Text.DateFormat p1, [IntDefAttribute(Type = "Com.Blankj.Utilcode.Constant.TimeConstants", Fields = new[] { "Msec", "Sec", "Min", "Hour", "Day" })] int p2)
        {
            // Long, formatter, unit int, per "(JLjava/text/DateFormat;I)".
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(p0);
                // The formatter sits in the middle slot, between the long and the int.
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                __args[2] = new JniArgumentValue(p2);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getStringByNow.(JLjava/text/DateFormat;I)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps the formatter peer alive until the call returns.
                GC.KeepAlive(p1);
            }
        }
        /// <summary>
        /// 获取两个时间差
        /// </summary>
        /// <returns>The time span.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        /// <param name="p2">P2.</param>
        [Register("getTimeSpan", "(Ljava/lang/String;Ljava/lang/String;I)J", "")]
        public static unsafe long GetTimeSpan(string p0, string p1, [IntDefAttribute(Type = "Com.Blankj.Utilcode.Constant.TimeConstants", Fields = new[] { "Msec", "Sec", "Min", "Hour", "Day" })] int p2)
        {
            // Two strings and a unit int produce a long, per
            // "(Ljava/lang/String;Ljava/lang/String;I)J".
            IntPtr native_p0 = JNIEnv.NewString(p0);
            IntPtr native_p1 = JNIEnv.NewString(p1);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue(native_p1);
                __args[2] = new JniArgumentValue(p2);
                // The long result comes back directly, with no reference to release.
                long __ret = _members.StaticMethods.InvokeInt64Method("getTimeSpan.(Ljava/lang/String;Ljava/lang/String;I)J", __args);
                return __ret;
            }
            finally
            {
                // Deletes both string references created at the start of the method.
                JNIEnv.DeleteLocalRef(native_p0);
                JNIEnv.DeleteLocalRef(native_p1);
            }
        }
        /// <summary>
        /// 获取两个时间差
        /// </summary>
        /// <returns>The time span.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        /// <param name="p2">P2.</param>
        /// <param name="p3">P3.</param>
        [Register("getTimeSpan", "(Ljava/lang/String;Ljava/lang/String;Ljava/text/DateFormat;I)J", "")]
        public static unsafe long GetTimeSpan(string p0, string p1, Java.Text.DateFormat p2, [IntDefAttribute(Type = "Com.Blankj.Utilcode.Constant.TimeConstants", Fields = new[] { "Msec", "Sec", "Min", "Hour", "Day" })] int p3)
        {
            // For example, "(Ljava/lang/String;Ljava/lang/String;Ljava/text/DateFormat;I)J"
            // decodes to String, String, DateFormat, int returning long, which fixes slots 0 to 3
            // below.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            IntPtr native_p1 = JNIEnv.NewString(p1);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue(native_p1);
                // The formatter goes in slot 2 and the unit in slot 3.
                __args[2] = new JniArgumentValue((p2 == null) ? IntPtr.Zero : ((Java.Lang.Object)p2).Handle);
                __args[3] = new JniArgumentValue(p3);
                long __ret = _members.StaticMethods.InvokeInt64Method("getTimeSpan.(Ljava/lang/String;Ljava/lang/String;Ljava/text/DateFormat;I)J", __args);
                return __ret;
            }
            finally
            {
                // Two owned strings are deleted, and the borrowed formatter is kept alive.
                JNIEnv.DeleteLocalRef(native_p0);
                JNIEnv.DeleteLocalRef(native_p1);
                GC.KeepAlive(p2);
            }
        }
        /// <summary>
        /// 获取两个时间差
        /// </summary>
        /// <returns>The time span.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        /// <param name="p2">P2.</param>
        [Register("getTimeSpan", "(Ljava/util/Date;Ljava/util/Date;I)J", "")]
        public static unsafe long GetTimeSpan(Date p0, Date p1, [IntDefAttribute(Type = "Com.Blankj.Utilcode.Constant.TimeConstants", Fields = new[] { "Msec", "Sec", "Min", "Hour", "Day" })] int p2)
        {
            // Two Date handles and a unit int, per "(Ljava/util/Date;Ljava/util/Date;I)J".
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                __args[2] = new JniArgumentValue(p2);
                // The result is a primitive long, so no wrapping or ownership transfer is
                // involved.
                long __ret = _members.StaticMethods.InvokeInt64Method("getTimeSpan.(Ljava/util/Date;Ljava/util/Date;I)J", __args);
                return __ret;
            }
            finally
            {
                // Keeps both Date peers reachable until the call ends.
                GC.KeepAlive(p0);
                GC.KeepAlive(p1);
            }
        }
        /// <summary>
        /// 获取两个时间差
        /// </summary>
        /// <returns>The time span.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        /// <param name="p2">P2.</param>
        [Register("getTimeSpan", "(JJI)J", "")]
        public static unsafe long GetTimeSpan(long p0, long p1, [IntDefAttribute(Type = "Com.Blankj.Utilcode.Constant.TimeConstants", Fields = new[] { "Msec", "Sec", "Min", "Hour", "Day" })] int p2)
        {
            // All three inputs are primitives, so no try/finally is needed.
            JniArgumentValue* __args = stackalloc JniArgumentValue[3];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            __args[2] = new JniArgumentValue(p2);
            // The long result is returned as it comes back from Java.
            long __ret = _members.StaticMethods.InvokeInt64Method("getTimeSpan.(JJI)J", __args);
            return __ret;
        }
        /// <summary>
        /// 获取与现在的时间差
        /// </summary>
        /// <returns>The time span by now.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        [Register("getTimeSpanByNow", "(Ljava/lang/String;I)J", "")]
        public static unsafe long GetTimeSpanByNow(string p0, [IntDefAttribute(Type = "Com.Blankj.Utilcode.Constant.TimeConstants", Fields = new[] { "Msec", "Sec", "Min", "Hour", "Day" })] int p1)
        {
            // A string and a unit int, per "(Ljava/lang/String;I)J".
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue(p1);
                long __ret = _members.StaticMethods.InvokeInt64Method("getTimeSpanByNow.(Ljava/lang/String;I)J", __args);
                return __ret;
            }
            finally
            {
                // Deletes the string reference once the long result is in hand.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }
        /// <summary>
        /// 获取与现在的时间差
        /// </summary>
        /// <returns>The time span by now.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        /// <param name="p2">P2.</param>
        [Register("getTimeSpanByNow", "(Ljava/lang/String;Ljava/text/DateFormat;I)J", "")]
        public static unsafe long GetTimeSpanByNow(string p0, Java.Text.DateFormat p1, [IntDefAttribute(Type = "Com.Blankj.Utilcode.Constant.TimeConstants", Fields = new[] { "Msec", "Sec", "Min", "Hour", "Day" })] int p2)
        {
            // String, formatter, unit int, per "(Ljava/lang/String;Ljava/text/DateFormat;I)J".
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                __args[2] = new JniArgumentValue(p2);
                long __ret = _members.StaticMethods.InvokeInt64Method("getTimeSpanByNow.(Ljava/lang/String;Ljava/text/DateFormat;I)J", __args);
                return __ret;
            }
            finally
            {
                // Deletes the owned string and keeps p1 alive.
                JNIEnv.DeleteLocalRef(native_p0);
                GC.KeepAlive(p1);
            }
        }
        /// <summary>
        /// 获取与现在的时间差
        /// </summary>
        /// <returns>The time span by now.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        [Register("getTimeSpanByNow", "(Ljava/util/Date;I)J", "")]
        public static unsafe long GetTimeSpanByNow(Date p0, [IntDefAttribute(Type = "Com.Blankj.Utilcode.Constant.TimeConstants", Fields = new[] { "Msec", "Sec", "Min", "Hour", "Day" })] int p1)
        {
            // A Date handle and a unit int. Only the Date needs a keep-alive.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                __args[1] = new JniArgumentValue(p1);
                long __ret = _members.StaticMethods.InvokeInt64Method("getTimeSpanByNow.(Ljava/util/Date;I)J", __args);
                return __ret;
            }
            finally
            {
                // Holds p0 until the Java call returns.
                GC.KeepAlive(p0);
            }
        }
        /// <summary>
        /// 获取与现在的时间差
        /// </summary>
        /// <returns>The time span by now.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        [Register("getTimeSpanByNow", "(JI)J", "")]
        public static unsafe long GetTimeSpanByNow(long p0, [IntDefAttribute(Type = "Com.Blankj.Utilcode.Constant.TimeConstants", Fields = new[] { "Msec", "Sec", "Min", "Hour", "Day" })] int p1)
        {
            // "(JI)J": a long and an int go in and a long comes out, with nothing to release.
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            long __ret = _members.StaticMethods.InvokeInt64Method("getTimeSpanByNow.(JI)J", __args);
            return __ret;
        }
        /// <summary>
        /// 获取当前时间字符串中的英文表示，Mon、Tue、Wed、Thu、Fri、Sat、Sun
        /// </summary>
        /// <returns>The US week.</returns>
        /// <param name="p0">P0.</param>
        [Register("getUSWeek", "(Ljava/lang/String;)Ljava/lang/String;", "")]
        public static unsafe string GetUSWeek(string p0)
        {
            // Single string input, which is converted to a Java local reference before the call.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getUSWeek.(Ljava/lang/String;)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Frees the string reference after the result has been read.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }
        /// <summary>
        /// 获取当前时间字符串中的英文表示，Mon、Tue、Wed、Thu、Fri、Sat、Sun
        /// </summary>
        /// <returns>The US week.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        [Register("getUSWeek", "(Ljava/lang/String;Ljava/text/DateFormat;)Ljava/lang/String;", "")]
        public static unsafe string GetUSWeek(string p0, Java.Text.DateFormat p1)
        {
            // String and formatter, in signature order.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getUSWeek.(Ljava/lang/String;Ljava/text/DateFormat;)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Deletes the string reference and keeps the formatter alive.
                JNIEnv.DeleteLocalRef(native_p0);
                GC.KeepAlive(p1);
            }
        }
        /// <summary>
        /// 获取当前时间中的英文表示，Mon、Tue、Wed、Thu、Fri、Sat、Sun
        /// </summary>
        /// <returns>The US week.</returns>
        /// <param name="p0">P0.</param>
        [Register("getUSWeek", "(Ljava/util/Date;)Ljava/lang/String;", "")]
        public static unsafe string GetUSWeek(Date p0)
        {
            // The Date is passed as a handle, or as Java null, and kept alive in the finally.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getUSWeek.(Ljava/util/Date;)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps the Date peer reachable through the call.
                GC.KeepAlive(p0);
            }
        }
        /// <summary>
        /// 获取当前时间中的英文表示，Mon、Tue、Wed、Thu、Fri、Sat、Sun
        /// </summary>
        /// <returns>The US week.</returns>
        /// <param name="p0">P0.</param>
        [Register("getUSWeek", "(J)Ljava/lang/String;", "")]
        public static unsafe string GetUSWeek(long p0)
        {
            // One long in and a string out, per "(J)Ljava/lang/String;".
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // Conversion and release of the returned string happen inside GetString.
            return JNIEnv.GetString(_members.StaticMethods.InvokeObjectMethod("getUSWeek.(J)Ljava/lang/String;", __args).Handle, JniHandleOwnership.TransferLocalRef);
        }
        /// <summary>
        /// 获取当前时间字符串中的calendarField值
        /// </summary>
        /// <returns>The value by calendar field.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        [Register("getValueByCalendarField", "(Ljava/lang/String;I)I", "")]
        public static unsafe int GetValueByCalendarField(string p0, int p1)
        {
            // p1 is a plain int with no IntDef attribute. Its meaning is decided by the Java
            // method.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue(p1);
                // InvokeInt32Method matches the trailing "I" of the signature and returns the Java
                // int as a C# int.
                int __ret = _members.StaticMethods.InvokeInt32Method("getValueByCalendarField.(Ljava/lang/String;I)I", __args);
                return __ret;
            }
            finally
            {
                // Deletes the string reference after the int result is read.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }
        /// <summary>
        /// 获取当前时间字符串中的calendarField值
        /// </summary>
        /// <returns>The value by calendar field.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        /// <param name="p2">P2.</param>
        [Register("getValueByCalendarField", "(Ljava/lang/String;Ljava/text/DateFormat;I)I", "")]
        public static unsafe int GetValueByCalendarField(string p0, Java.Text.DateFormat p1, int p2)
        {
            // String, formatter and int, per "(Ljava/lang/String;Ljava/text/DateFormat;I)I".
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                __args[2] = new JniArgumentValue(p2);
                int __ret = _members.StaticMethods.InvokeInt32Method("getValueByCalendarField.(Ljava/lang/String;Ljava/text/DateFormat;I)I", __args);
                return __ret;
            }
            finally
            {
                // Deletes the owned string and keeps the formatter alive.
                JNIEnv.DeleteLocalRef(native_p0);
                GC.KeepAlive(p1);
            }
        }
        /// <summary>
        /// 获取当前时间字符串中的calendarField值
        /// </summary>
        /// <returns>The value by calendar field.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        [Register("getValueByCalendarField", "(Ljava/util/Date;I)I", "")]
        public static unsafe int GetValueByCalendarField(Date p0, int p1)
        {
            // Date handle plus int, per "(Ljava/util/Date;I)I".
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                __args[1] = new JniArgumentValue(p1);
                int __ret = _members.StaticMethods.InvokeInt32Method("getValueByCalendarField.(Ljava/util/Date;I)I", __args);
                return __ret;
            }
            finally
            {
                // Keeps the Date peer alive until the call returns.
                GC.KeepAlive(p0);
            }
        }
        /// <summary>
        /// 获取当前时间字符串中的calendarField值
        /// </summary>
        /// <returns>The value by calendar field.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        [Register("getValueByCalendarField", "(JI)I", "")]
        public static unsafe int GetValueByCalendarField(long p0, int p1)
        {
            // "(JI)I": long and int in, int out, all primitives.
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            // The int result needs no conversion.
            int __ret = _members.StaticMethods.InvokeInt32Method("getValueByCalendarField.(JI)I", __args);
            return __ret;
        }
        /// <summary>
        /// 获取当前时间字符串中的星期
        /// </summary>
        /// <returns>The week index.</returns>
        /// <param name="p0">P0.</param>
        [Register("getWeekIndex", "(Ljava/lang/String;)I", "")]
        public static unsafe int GetWeekIndex(string p0)
        {
            // String in, int out, per "(Ljava/lang/String;)I".
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                int __ret = _members.StaticMethods.InvokeInt32Method("getWeekIndex.(Ljava/lang/String;)I", __args);
                return __ret;
            }
            finally
            {
                // Deletes the string reference on every exit path.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }
        /// <summary>
        /// 获取当前时间字符串中的星期
        /// </summary>
        /// <returns>The week index.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        [Register("getWeekIndex", "(Ljava/lang/String;Ljava/text/DateFormat;)I", "")]
        public static unsafe int GetWeekIndex(string p0, Java.Text.DateFormat p1)
        {
            // Adds a formatter in slot 1 after the string.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                int __ret = _members.StaticMethods.InvokeInt32Method("getWeekIndex.(Ljava/lang/String;Ljava/text/DateFormat;)I", __args);
                return __ret;
            }
            finally
            {
                // Deletes the owned string and keeps the formatter peer alive.
                JNIEnv.DeleteLocalRef(native_p0);
                GC.KeepAlive(p1);
            }
        }
        /// <summary>
        /// 获取当前时间字符串中的星期
        /// </summary>
        /// <returns>The week index.</returns>
        /// <param name="p0">P0.</param>
        [Register("getWeekIndex", "(Ljava/util/Date;)I", "")]
        public static unsafe int GetWeekIndex(Date p0)
        {
            // Date in and int out. Only a keep-alive is needed.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                int __ret = _members.StaticMethods.InvokeInt32Method("getWeekIndex.(Ljava/util/Date;)I", __args);
                return __ret;
            }
            finally
            {
                GC.KeepAlive(p0);
            }
        }
        /// <summary>
        /// 获取当前时间字符串中的星期
        /// </summary>
        /// <returns>The week index.</returns>
        /// <param name="p0">P0.</param>
        [Register("getWeekIndex", "(J)I", "")]
        public static unsafe int GetWeekIndex(long p0)
        {
            // "(J)I": one long in and one int out, with no cleanup.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            int __ret = _members.StaticMethods.InvokeInt32Method("getWeekIndex.(J)I", __args);
            return __ret;
        }
        /// <summary>
        /// 获取当前时间字符串中的月份中的第几周
        /// </summary>
        /// <returns>The week of month.</returns>
        /// <param name="p0">P0.</param>
        [Register("getWeekOfMonth", "(Ljava/lang/String;)I", "")]
        public static unsafe int GetWeekOfMonth(string p0)
        {
            // String input becomes a local reference, and the int result is returned directly.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                int __ret = _members.StaticMethods.InvokeInt32Method("getWeekOfMonth.(Ljava/lang/String;)I", __args);
                return __ret;
            }
            finally
            {
                // Frees the string reference created on entry.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }
        /// <summary>
        /// 获取当前时间字符串中的月份中的第几周
        /// </summary>
        /// <returns>The week of month.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        [Register("getWeekOfMonth", "(Ljava/lang/String;Ljava/text/DateFormat;)I", "")]
        public static unsafe int GetWeekOfMonth(string p0, Java.Text.DateFormat p1)
        {
            // String then formatter, per "(Ljava/lang/String;Ljava/text/DateFormat;)I".
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                int __ret = _members.StaticMethods.InvokeInt32Method("getWeekOfMonth.(Ljava/lang/String;Ljava/text/DateFormat;)I", __args);
                return __ret;
            }
            finally
            {
                // Deletes the string and keeps the formatter alive.
                JNIEnv.DeleteLocalRef(native_p0);
                GC.KeepAlive(p1);
            }
        }
        /// <summary>
        /// 获取当前时间字符串中的月份中的第几周
        /// </summary>
        /// <returns>The week of month.</returns>
        /// <param name="p0">P0.</param>
        [Register("getWeekOfMonth", "(Ljava/util/Date;)I", "")]
        public static unsafe int GetWeekOfMonth(Date p0)
        {
            // Date handle in, int out.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                int __ret = _members.StaticMethods.InvokeInt32Method("getWeekOfMonth.(Ljava/util/Date;)I", __args);
                return __ret;
            }
            finally
            {
                // Keeps the Date peer reachable until the call ends.
                GC.KeepAlive(p0);
            }
        }
        /// <summary>
        /// 获取当前时间字符串中的月份中的第几周
        /// </summary>
        /// <returns>The week of month.</returns>
        /// <param name="p0">P0.</param>
        [Register("getWeekOfMonth", "(J)I", "")]
        public static unsafe int GetWeekOfMonth(long p0)
        {
            // One long argument with no references to manage.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            int __ret = _members.StaticMethods.InvokeInt32Method("getWeekOfMonth.(J)I", __args);
            return __ret;
        }
        /// <summary>
        /// 获取当前时间字符串中的年份中的第几周
        /// </summary>
        /// <returns>The week of year.</returns>
        /// <param name="p0">P0.</param>
        [Register("getWeekOfYear", "(Ljava/lang/String;)I", "")]
        public static unsafe int GetWeekOfYear(string p0)
        {
            // String input, released in the finally after the int is read.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                int __ret = _members.StaticMethods.InvokeInt32Method("getWeekOfYear.(Ljava/lang/String;)I", __args);
                return __ret;
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }
        /// <summary>
        /// 获取当前时间字符串中的年份中的第几周
        /// </summary>
        /// <returns>The week of year.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        [Register("getWeekOfYear", "(Ljava/lang/String;Ljava/text/DateFormat;)I", "")]
        public static unsafe int GetWeekOfYear(string p0, Java.Text.DateFormat p1)
        {
            // String and formatter, as in the other formatter overloads.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                int __ret = _members.StaticMethods.InvokeInt32Method("getWeekOfYear.(Ljava/lang/String;Ljava/text/DateFormat;)I", __args);
                return __ret;
            }
            finally
            {
                // Deletes the owned string reference and keeps p1 alive.
                JNIEnv.DeleteLocalRef(native_p0);
                GC.KeepAlive(p1);
            }
        }
        /// <summary>
        /// 获取当前时间字符串中的年份中的第几周
        /// </summary>
        /// <returns>The week of year.</returns>
        /// <param name="p0">P0.</param>
        [Register("getWeekOfYear", "(Ljava/util/Date;)I", "")]
        public static unsafe int GetWeekOfYear(Date p0)
        {
            // Date handle in, int out, with a keep-alive for the peer.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                int __ret = _members.StaticMethods.InvokeInt32Method("getWeekOfYear.(Ljava/util/Date;)I", __args);
                return __ret;
            }
            finally
            {
                GC.KeepAlive(p0);
            }
        }
        /// <summary>
        /// 获取当前时间字符串中的年份中的第几周
        /// </summary>
        /// <returns>The week of year.</returns>
        /// <param name="p0">P0.</param>
        [Register("getWeekOfYear", "(J)I", "")]
        public static unsafe int GetWeekOfYear(long p0)
        {
            // "(J)I": a primitive long in and an int out.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            int __ret = _members.StaticMethods.InvokeInt32Method("getWeekOfYear.(J)I", __args);
            return __ret;
        }
        /// <summary>
        /// 根据月日获取星座
        /// </summary>
        /// <returns>The zodiac.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        [Register("getZodiac", "(II)Ljava/lang/String;", "")]
        public static unsafe string GetZodiac(int p0, int p1)
        {
            // "(II)": two Java ints, passed in slots 0 and 1 in the order given.
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            // The string result is converted and its reference released in one expression.
            return JNIEnv.GetString(_members.StaticMethods.InvokeObjectMethod("getZodiac.(II)Ljava/lang/String;", __args).Handle, JniHandleOwnership.TransferLocalRef);
        }
        /// <summary>
        /// 获取星座
        /// </summary>
        /// <returns>The zodiac.</returns>
        /// <param name="p0">P0.</param>
        [Register("getZodiac", "(Ljava/lang/String;)Ljava/lang/String;", "")]
        public static unsafe string GetZodiac(string p0)
        {
            // String input, turned into a Java local reference that is deleted in the finally.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getZodiac.(Ljava/lang/String;)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Deletes the string reference after the result is converted.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }
        /// <summary>
        /// 获取星座
        /// </summary>
        /// <returns>The zodiac.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        [Register("getZodiac", "(Ljava/lang/String;Ljava/text/DateFormat;)Ljava/lang/String;", "")]
        public static unsafe string GetZodiac(string p0, Java.Text.DateFormat p1)
        {
            // String then formatter, per
            // "(Ljava/lang/String;Ljava/text/DateFormat;)Ljava/lang/String;".
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getZodiac.(Ljava/lang/String;Ljava/text/DateFormat;)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Deletes the owned string and keeps the caller's formatter alive.
                JNIEnv.DeleteLocalRef(native_p0);
                GC.KeepAlive(p1);
            }
        }
        /// <summary>
        /// 获取星座
        /// </summary>
        /// <returns>The zodiac.</returns>
        /// <param name="p0">P0.</param>
        [Register("getZodiac", "(Ljava/util/Date;)Ljava/lang/String;", "")]
        public static unsafe string GetZodiac(Date p0)
        {
            // The Date is passed as a handle, or as Java null, and kept alive until the call ends.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getZodiac.(Ljava/util/Date;)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(p0);
            }
        }
        /// <summary>
        /// 获取星座
        /// </summary>
        /// <returns>The zodiac.</returns>
        /// <param name="p0">P0.</param>
        [Register("getZodiac", "(J)Ljava/lang/String;", "")]
        public static unsafe string GetZodiac(long p0)
        {
            // One long in, string out, and no cleanup beyond GetString's own release.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            return JNIEnv.GetString(_members.StaticMethods.InvokeObjectMethod("getZodiac.(J)Ljava/lang/String;", __args).Handle, JniHandleOwnership.TransferLocalRef);
        }
        /// <summary>
        /// 判断是否闰年
        /// </summary>
        /// <returns><c>true</c>, if leap year was ised, <c>false</c> otherwise.</returns>
        /// <param name="p0">P0.</param>
        [Register("isLeapYear", "(I)Z", "")]
        public static unsafe bool IsLeapYear(int p0)
        {
            // "(I)Z": one Java int in and a Java boolean out.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // InvokeBooleanMethod turns the JNI boolean into a C# bool.
            bool __ret = _members.StaticMethods.InvokeBooleanMethod("isLeapYear.(I)Z", __args);
            return __ret;
        }
        /// <summary>
        /// 判断是否闰年
        /// </summary>
        /// <returns><c>true</c>, if leap year was ised, <c>false</c> otherwise.</returns>
        /// <param name="p0">P0.</param>
        [Register("isLeapYear", "(Ljava/lang/String;)Z", "")]
        public static unsafe bool IsLeapYear(string p0)
        {
            // String input, converted to a local reference before the try.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                bool __ret = _members.StaticMethods.InvokeBooleanMethod("isLeapYear.(Ljava/lang/String;)Z", __args);
                return __ret;
            }
            finally
            {
                // Deletes the string reference after the bool result is read.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }
        /// <summary>
        /// 判断是否闰年
        /// </summary>
        /// <returns><c>true</c>, if leap year was ised, <c>false</c> otherwise.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        [Register("isLeapYear", "(Ljava/lang/String;Ljava/text/DateFormat;)Z", "")]
        public static unsafe bool IsLeapYear(string p0, Java.Text.DateFormat p1)
        {
            // String and formatter, with the formatter in slot 1.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                bool __ret = _members.StaticMethods.InvokeBooleanMethod("isLeapYear.(Ljava/lang/String;Ljava/text/DateFormat;)Z", __args);
                return __ret;
            }
            finally
            {
                // Deletes the string and keeps the formatter peer alive.
                JNIEnv.DeleteLocalRef(native_p0);
                GC.KeepAlive(p1);
            }
        }
        /// <summary>
        /// 判断是否闰年
        /// </summary>
        /// <returns><c>true</c>, if leap year was ised, <c>false</c> otherwise.</returns>
        /// <param name="p0">P0.</param>
        [Register("isLeapYear", "(Ljava/util/Date;)Z", "")]
        public static unsafe bool IsLeapYear(Date p0)
        {
            // A Date handle in and a bool out.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                bool __ret = _members.StaticMethods.InvokeBooleanMethod("isLeapYear.(Ljava/util/Date;)Z", __args);
                return __ret;
            }
            finally
            {
                // Keeps the Date peer reachable through the call.
                GC.KeepAlive(p0);
            }
        }
        /// <summary>
        /// 判断是否闰年
        /// </summary>
        /// <returns><c>true</c>, if leap year was ised, <c>false</c> otherwise.</returns>
        /// <param name="p0">P0.</param>
        [Register("isLeapYear", "(J)Z", "")]
        public static unsafe bool IsLeapYear(long p0)
        {
            // "(J)Z": a long in and a boolean out. This overload has no references to manage.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            bool __ret = _members.StaticMethods.InvokeBooleanMethod("isLeapYear.(J)Z", __args);
            return __ret;
        }
        /// <summary>
        /// 判断是否是今天
        /// </summary>
        /// <returns><c>true</c>, if today was ised, <c>false</c> otherwise.</returns>
        /// <param name="p0">P0.</param>
        [Register("isToday", "(Ljava/lang/String;)Z", "")]
        public static unsafe bool IsToday(string p0)
        {
            // String input for the "(Ljava/lang/String;)Z" overload.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                bool __ret = _members.StaticMethods.InvokeBooleanMethod("isToday.(Ljava/lang/String;)Z", __args);
                return __ret;
            }
            finally
            {
                // Releases the string reference on every exit path.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }
        /// <summary>
        /// 判断是否是今天
        /// </summary>
        /// <returns><c>true</c>, if today was ised, <c>false</c> otherwise.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        [Register("isToday", "(Ljava/lang/String;Ljava/text/DateFormat;)Z", "")]
        public static unsafe bool IsToday(string p0, Java.Text.DateFormat p1)
        {
            // String then formatter, per "(Ljava/lang/String;Ljava/text/DateFormat;)Z".
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                bool __ret = _members.StaticMethods.InvokeBooleanMethod("isToday.(Ljava/lang/String;Ljava/text/DateFormat;)Z", __args);
                return __ret;
            }
            finally
            {
                // Deletes the owned string and keeps p1 alive.
                JNIEnv.DeleteLocalRef(native_p0);
                GC.KeepAlive(p1);
            }
        }
        /// <summary>
        /// 判断是否是今天
        /// </summary>
        /// <returns><c>true</c>, if today was ised, <c>false</c> otherwise.</returns>
        /// <param name="p0">P0.</param>
        [Register("isToday", "(Ljava/util/Date;)Z", "")]
        public static unsafe bool IsToday(Date p0)
        {
            // A Date handle in and a bool out, with a keep-alive in the finally.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                bool __ret = _members.StaticMethods.InvokeBooleanMethod("isToday.(Ljava/util/Date;)Z", __args);
                return __ret;
            }
            finally
            {
                GC.KeepAlive(p0);
            }
        }
        /// <summary>
        /// 判断是否是今天
        /// </summary>
        /// <returns><c>true</c>, if today was ised, <c>false</c> otherwise.</returns>
        /// <param name="p0">P0.</param>
        [Register("isToday", "(J)Z", "")]
        public static unsafe bool IsToday(long p0)
        {
            // A primitive-only overload: one long in and a boolean out.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            bool __ret = _members.StaticMethods.InvokeBooleanMethod("isToday.(J)Z", __args);
            return __ret;
        }
        /// <summary>
        /// 毫秒时间戳转Date
        /// </summary>
        /// <returns>The 2 date.</returns>
        /// <param name="p0">P0.</param>
        [Register("millis2Date", "(J)Ljava/util/Date;", "")]
        public static unsafe Date Millis2Date(long p0)
        {
            // "(J)Ljava/util/Date;": one long in and a Date object out.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // GetObject<Date> takes ownership of the returned reference, and a null result gives a
            // null Date.
            return Java.Lang.Object.GetObject<Date>(_members.StaticMethods.InvokeObjectMethod("millis2Date.(J)Ljava/util/Date;", __args).Handle, JniHandleOwnership.TransferLocalRef);
        }
        /// <summary>
        /// 毫秒值转为时间字符串默认格式为yyyy-MM-dd HH:mm:ss
        /// </summary>
        /// <returns>The 2 string.</returns>
        /// <param name="p0">P0.</param>
        [Register("millis2String", "(J)Ljava/lang/String;", "")]
        public static unsafe string Millis2String(long p0)
        {
            // One long in and a string out, with no argument references to release.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // GetString copies the result and deletes its local reference.
            return JNIEnv.GetString(_members.StaticMethods.InvokeObjectMethod("millis2String.(J)Ljava/lang/String;", __args).Handle, JniHandleOwnership.TransferLocalRef);
        }
        /// <summary>
        /// 毫秒值转为时间字符串
        /// </summary>
        /// <returns>The 2 string.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        [Register("millis2String", "(JLjava/text/DateFormat;)Ljava/lang/String;", "")]
        public static unsafe string Millis2String(long p0, Java.Text.DateFormat p1)
        {
            // Long then formatter, per "(JLjava/text/DateFormat;)". Only the formatter needs
            // protecting.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("millis2String.(JLjava/text/DateFormat;)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps the formatter peer alive until after the call.
                GC.KeepAlive(p1);
            }
        }
        /// <summary>
        /// 时间字符串转为Date类型 格式为yyyy-MM-dd HH:mm:ss
        /// </summary>
        /// <returns>The 2 date.</returns>
        /// <param name="p0">P0.</param>
        [Register("string2Date", "(Ljava/lang/String;)Ljava/util/Date;", "")]
        public static unsafe Date String2Date(string p0)
        {
            // String input and a Date output. The string reference is deleted in the finally, and
            // the Date wrapper owns the result.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                var __rm = _members.StaticMethods.InvokeObjectMethod("string2Date.(Ljava/lang/String;)Ljava/util/Date;", __args);
                // The returned reference is handed to the new Date wrapper, which releases it.
                return Java.Lang.Object.GetObject<Date>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Deletes the argument string reference after the result has been wrapped.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }
        /// <summary>
        /// 时间字符串转为Date类型
        /// </summary>
        /// <returns>The 2 date.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        [Register("string2Date", "(Ljava/lang/String;Ljava/text/DateFormat;)Ljava/util/Date;", "")]
        public static unsafe Date String2Date(string p0, Java.Text.DateFormat p1)
        {
            // String then formatter, with a Date returned.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("string2Date.(Ljava/lang/String;Ljava/text/DateFormat;)Ljava/util/Date;", __args);
                return Java.Lang.Object.GetObject<Date>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Deletes the owned string and keeps p1 alive until the wrapped result exists.
                JNIEnv.DeleteLocalRef(native_p0);
                GC.KeepAlive(p1);
            }
        }
        /// <summary>
        /// 时间字符串转为毫秒时间戳 格式为yyyy-MM-dd HH:mm:ss
        /// </summary>
        /// <returns>The 2 millis.</returns>
        /// <param name="p0">P0.</param>
        [Register("string2Millis", "(Ljava/lang/String;)J", "")]
        public static unsafe long String2Millis(string p0)
        {
            // String in and a Java long out, per "(Ljava/lang/String;)J".
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                // The long result is returned as it comes back, with no wrapping.
                long __ret = _members.StaticMethods.InvokeInt64Method("string2Millis.(Ljava/lang/String;)J", __args);
                return __ret;
            }
            finally
            {
                // Deletes the string reference after the call.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }
        /// <summary>
        /// 时间字符串转为毫秒时间戳
        /// </summary>
        /// <returns>The 2 millis.</returns>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        [Register("string2Millis", "(Ljava/lang/String;Ljava/text/DateFormat;)J", "")]
        public static unsafe long String2Millis(string p0, Java.Text.DateFormat p1)
        {
            // String then formatter, with a long returned.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                long __ret = _members.StaticMethods.InvokeInt64Method("string2Millis.(Ljava/lang/String;Ljava/text/DateFormat;)J", __args);
                return __ret;
            }
            finally
            {
                // Deletes the string reference and keeps the formatter peer alive.
                JNIEnv.DeleteLocalRef(native_p0);
                GC.KeepAlive(p1);
            }
        }
        #endregion
        /// <summary>
        /// The shared member cache for every wrapper above. It is built from the Java class name
        /// and typeof(TimeUtils), and each "name.signature" key is looked up through it. The field
        /// is initialized before any static member can read it, so its position at the end of the
        /// class does not matter.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/blankj/utilcode/util/TimeUtils", typeof(TimeUtils));

        /// <summary>
        /// Lets the runtime wrap an existing Java TimeUtils instance. The base constructor takes
        /// the handle and acts on it as the transfer value directs.
        /// </summary>
        internal TimeUtils(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

    }
}
