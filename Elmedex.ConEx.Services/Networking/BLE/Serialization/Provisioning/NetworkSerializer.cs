/*
 * Reads and writes one network record: a security type byte, the RSSI as a signed byte, an SSID
 * length byte, then the SSID in UTF-8.
 */
using Elmedex.ConEx.Domain.Provisioning.Enums;
using Elmedex.ConEx.Domain.Provisioning.Models;
using System.Text;

namespace Elmedex.ConEx.Services.Networking.BLE.Serialization.Provisioning
{
    public class NetworkSerializer : IBleSerializer<Network>
    {
        public Network Deserialize(byte[] data)
        {
            var securityType = (SecurityType)data[0];
            // Reinterpreted as signed, so 0xC4 reads as -60.
            var rssi = (sbyte)data[1];

            var ssidLen = data[2];

            var ssidData = new byte[ssidLen];
            // Data shorter than 3 bytes plus the SSID length makes this copy throw.
            System.Buffer.BlockCopy(data, 3, ssidData, 0, ssidLen);

            var ssid = Encoding.UTF8.GetString(ssidData, 0, ssidLen);

            return new Network
            {
                Rssi = rssi,
                Ssid = ssid,
                SecurityType = securityType
            };
        }

        public byte[] Serialize(Network network)
        {
            var ssidData = Encoding.UTF8.GetBytes(network.Ssid);

            //               Security type    RSSI       Length   Data
            var result = new byte[1 + 1 + 1 + ssidData.Length];

            result[0] = (byte)network.SecurityType;
            // The cast is unchecked by default, so -60 is written as 0xC4 again.
            result[1] = (byte)network.Rssi;
            result[2] = (byte)ssidData.Length;

            System.Buffer.BlockCopy(ssidData, 0, result, 3, ssidData.Length);

            return result;
        }
    }
}
