/*
 * Converts a marshalable struct to and from its raw unmanaged byte layout by round-tripping it
 * through a temporary HGlobal buffer sized by Marshal.SizeOf.
 */
using System;
using System.Runtime.InteropServices;

namespace Elmedex.ConEx.Domain.Extensions
{
    public static class ByteArrayExtensions
    {
        public static byte[] Serialize<T>(this T s) where T : struct
        {
            Int32 length = Marshal.SizeOf(typeof(T));
            Byte[] buffer = new Byte[length];
            IntPtr ptr = Marshal.AllocHGlobal(length);
            Marshal.StructureToPtr(s, ptr, false);
            Marshal.Copy(ptr, buffer, 0, length);
            Marshal.FreeHGlobal(ptr);
            return buffer;
        }

        public static T Deserialize<T>(this Byte[] array) where T : struct
        {
            Int32 length = Marshal.SizeOf(typeof(T));
            IntPtr ptr = Marshal.AllocHGlobal(length);
            // Copies exactly SizeOf(T) bytes from the start of the array, so extra bytes are
            // ignored and a shorter array throws.
            try
            {
                Marshal.Copy(array, 0, ptr, length);
                T result = (T) Marshal.PtrToStructure(ptr, typeof(T));
                return result;
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }
    }
}
