/*
 * Sends trace messages to a single pluggable TraceListener, and filters WriteLine calls by a
 * static level mask.
 */
using System.Diagnostics;

namespace Elmedex.ConEx.Domain.Networking.Mqtt.Utility
{
    public static class Trace
    {
        public static TraceLevel TraceLevel;
        public static WriteTrace TraceListener;

        /// <summary>
        /// Calls are dropped unless the calling code defines DEBUG, and the level mask is not
        /// checked.
        /// </summary>
        [Conditional("DEBUG")]
        public static void Debug(string format, params object[] args)
        {
            if (TraceListener != null)
                TraceListener(format, args);
        }

        public static void WriteLine(TraceLevel level, string format)
        {
            // A message is written when its level shares a bit with the mask. Mask 5 passes level
            // 4, since 4 & 5 = 4, but drops level 2, since 2 & 5 = 0. With no listener set,
            // nothing is written.
            if (TraceListener != null && ((int)level & (int)TraceLevel) > 0)
                TraceListener(format);
        }

        public static void WriteLine(TraceLevel level, string format, object arg1)
        {
            if (TraceListener != null && ((int)level & (int)TraceLevel) > 0)
                TraceListener(format, arg1);
        }

        public static void WriteLine(TraceLevel level, string format, object arg1, object arg2)
        {
            if (TraceListener != null && ((int)level & (int)TraceLevel) > 0)
                TraceListener(format, arg1, arg2);
        }

        public static void WriteLine(TraceLevel level, string format, object arg1, object arg2, object arg3)
        {
            if (TraceListener != null && ((int)level & (int)TraceLevel) > 0)
                TraceListener(format, arg1, arg2, arg3);
        }
    }
}
