/*
 * The manufacturer-specific data an appliance advertises, in its raw byte layout: the two-byte
 * signature id (little-endian) followed by the 17-character serial number. Read from the bytes
 * with ByteArrayExtensions.Deserialize.
 */
using System.Runtime.InteropServices;
using Elmedex.ConEx.Domain.Models.Things;

namespace Elmedex.ConEx.Domain.Networking.BLE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ElmedexManufacturerData
    {
        readonly ushort _bleSignatureId;

        readonly ElmedexSerialNumber _serialNumber;

        public ushort BleSignatureId
        {
            get
            {
                return _bleSignatureId;
            }
        }

        public ElmedexSerialNumber SerialNumber
        {
            get
            {
                return _serialNumber;
            }
        }
    }
}
