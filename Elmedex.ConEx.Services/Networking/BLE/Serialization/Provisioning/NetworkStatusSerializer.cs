/*
 * Packs seven status flags into one byte, using bits 0 through 6 in the order listed. Bit 7 is
 * neither set nor read.
 */
using Elmedex.ConEx.Domain.Provisioning.Models;

namespace Elmedex.ConEx.Services.Networking.BLE.Serialization.Provisioning
{
    public class NetworkStatusSerializer : IBleSerializer<NetworkStatus>
    {
        public NetworkStatus Deserialize(byte[] data)
        {
            // Only data[0] is read, and empty input throws. For example, 0x0B sets network
            // connected, internet connected and certificate valid, and leaves all the others
            // false.
            return new NetworkStatus
            {
                IsNetworkConnected = (data[0] & 0x01) == 0x01,
                IsInternetConnected = (data[0] & 0x02) == 0x02,
                IsPlatformConnected = (data[0] & 0x04) == 0x04,
                IsCertificateValid = (data[0] & 0x08) == 0x08,
                IsNetworkConnectFault = (data[0] & 0x10) == 0x10,
                IsInternetConnectFault = (data[0] & 0x20) == 0x20,
                IsPlatformConnectFault = (data[0] & 0x40) == 0x40
            };
        }

        public byte[] Serialize(NetworkStatus status)
        {
            byte result = 0x00;

            if (status.IsNetworkConnected) result |= 0x01;
            if (status.IsInternetConnected) result |= 0x02;
            if (status.IsPlatformConnected) result |= 0x04;
            if (status.IsCertificateValid) result |= 0x08;
            if (status.IsNetworkConnectFault) result |= 0x10;
            if (status.IsInternetConnectFault) result |= 0x20;
            if (status.IsPlatformConnectFault) result |= 0x40;

            // With every flag true, the byte is 0x7F.
            return new[] { result };
        }
    }
}
