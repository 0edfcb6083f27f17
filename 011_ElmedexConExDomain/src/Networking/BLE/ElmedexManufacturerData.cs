/*
 * The manufacturer-specific data a unit advertises, laid out byte for byte as the advertisement
 * carries it: the 16-bit Bluetooth SIG company identifier, low byte first, followed by the
 * unit's 17-character serial number. Read it with ByteArrayExtensions.Deserialize.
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

        /// <summary>
        /// The company identifier assigned by the Bluetooth SIG.
        /// </summary>
        public ushort BleSignatureId => _bleSignatureId;

        public ElmedexSerialNumber SerialNumber => _serialNumber;
    }
}
