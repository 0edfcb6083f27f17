/*
 * BLE-serializable connection state, with separate connected and fault flags for the network, the
 * internet and the platform.
 */
using Elmedex.ConEx.Domain.Networking.BLE.Serialization;

namespace Elmedex.ConEx.Domain.Provisioning.Models
{
    public class NetworkStatus : IBleSerializable
    {
        /// <summary>
        /// Only the three fault flags count. A status with every connected flag false and no fault
        /// flag is not an error, and IsCertificateValid never affects the result.
        /// </summary>
        public bool IsError => IsNetworkConnectFault || IsInternetConnectFault || IsPlatformConnectFault;

        public bool IsNetworkConnected { get; set; }

        public bool IsInternetConnected { get; set; }

        public bool IsPlatformConnected { get; set; }

        public bool IsCertificateValid { get; set; }

        public bool IsNetworkConnectFault { get; set; }

        public bool IsInternetConnectFault { get; set; }

        public bool IsPlatformConnectFault { get; set; }

        public override string ToString() => $"[NetworkStatus: IsError={IsError}, IsNetworkConnected={IsNetworkConnected}, IsInternetConnected={IsInternetConnected}, IsPlatformConnected={IsPlatformConnected}, IsCertificateValid={IsCertificateValid}, IsNetworkConnectFault={IsNetworkConnectFault}, IsInternetConnectFault={IsInternetConnectFault}, IsPlatformConnectFault={IsPlatformConnectFault}]";
    }
}
