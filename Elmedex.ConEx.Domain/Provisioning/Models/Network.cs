/*
 * A BLE-serializable scan result: the SSID, a signed-byte Rssi from -128 to 127, and the security
 * type.
 */
using Elmedex.ConEx.Domain.Networking.BLE.Serialization;
using Elmedex.ConEx.Domain.Provisioning.Enums;

namespace Elmedex.ConEx.Domain.Provisioning.Models
{
    public class Network : IBleSerializable
    {
        public string Ssid { get; set; }

        public sbyte Rssi { get; set; }

        public SecurityType SecurityType { get; set; }
    }
}
