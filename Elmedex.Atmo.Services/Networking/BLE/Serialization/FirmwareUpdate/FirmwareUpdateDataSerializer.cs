/*
 * Converts firmware update chunks to and from a packet made of a big-endian 4-byte address, a
 * 1-byte length and that many data bytes.
 */
using System;
using System.Linq;
using Elmedex.Atmo.Domain.Networking.BLE.FirmwareUpdate.Models;
using Elmedex.ConEx.Services.Networking.BLE;

namespace Elmedex.Atmo.Services.Networking.BLE.Serialization.FirmwareUpdate
{
    public class FirmwareUpdateDataSerializer : IBleSerializer<FirmwareUpdateData>
    {
        public FirmwareUpdateData Deserialize(byte[] data)
        {
            int address = data[0] << 24 | data[1] << 16 | data[2] << 8 | data[3];
            // The length byte sizes the buffer, and any bytes that did not arrive stay zero; e.g.
            // length 8 with 3 data bytes copies 3 and leaves 5 zeros. A packet under 5 bytes
            // throws.
            byte[] updateData = new byte[data[4]];
            Buffer.BlockCopy(data, 5, updateData, 0, Math.Min(data.Length - 5, updateData.Length));

            return new FirmwareUpdateData(address, updateData);
        }

        public byte[] Serialize(FirmwareUpdateData updateData)
        {
            // The length is written into a single byte, so one chunk carries at most 255 data
            // bytes.
            var data = new byte[5 + updateData.Length];

            data[0] = (byte)((updateData.Address >> 24) & 0xff);
            data[1] = (byte)((updateData.Address >> 16) & 0xff);
            data[2] = (byte)((updateData.Address >> 8) & 0xff);
            data[3] = (byte)(updateData.Address & 0xff);
            data[4] = updateData.Length;
            
            Buffer.BlockCopy(updateData.Data, 0, data, 5, updateData.Length);

            return data;
        }
    }
}
