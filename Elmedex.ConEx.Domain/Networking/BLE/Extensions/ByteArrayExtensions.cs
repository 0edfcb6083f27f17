/*
 * Converts ints to and from four big-endian bytes, and resizes byte arrays.
 */
using System;

namespace Elmedex.ConEx.Domain.Networking.BLE.Extensions
{
    public static class ByteArrayExtensions
    {
        public static byte[] GetBytes(this int value) =>
            new byte[] {
                (byte)((value & 0xff000000) >> 24),
                (byte)((value & 0x00ff0000) >> 16),
                (byte)((value & 0x0000ff00) >> 8),
                (byte)((value & 0x000000ff)),
            };

        /// <summary>
        /// Reads the first four bytes, most significant first, so GetBytes(258), which gives {0, 0,
        /// 1, 2}, converts back to 258.
        /// </summary>
        public static int GetIntValue(this byte[] data) => (data[0] << 24) | (data[1] << 16) | (data[2] << 8) | data[3];

        public static bool IsError(this byte[] data) => (data.Length == 0) || (data.Length == 1 && data[0] == 0XFF);

        public static byte[] CopyToSize(this byte[] rawData, int desiredSize)
        {
            var newData = new byte[desiredSize];

            // Longer input keeps its last bytes, and shorter input is left-padded with zeros. For
            // example, {1,2,3} at size 5 gives {0,0,1,2,3}, and {1,2,3,4,5} at size 3 gives
            // {3,4,5}.
            var rawStart = Math.Max(0, rawData.Length - desiredSize);
            var newStart = Math.Max(0, desiredSize - rawData.Length);

            Buffer.BlockCopy(rawData, rawStart, newData, newStart, desiredSize - newStart);

            return newData;
        }
    }
}
