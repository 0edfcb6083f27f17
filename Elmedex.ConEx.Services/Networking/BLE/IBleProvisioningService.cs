/*
 * Declares the Wi-Fi provisioning steps run over a connected Bluetooth LE device: list nearby
 * networks, start provisioning, connect the device to a chosen network, write a proof token, read
 * network status, forget the network, or request a factory reset. Failures to connect to a network
 * are also raised through an event.
 */
namespace Elmedex.ConEx.Services.Networking.BLE
{
    using Elmedex.ConEx.Domain.Networking.BLE;
    using Elmedex.ConEx.Domain.Provisioning.Exceptions;
    using Elmedex.ConEx.Domain.Provisioning.Models;
    using System;
    using System.Threading;
    using System.Threading.Tasks;

    public interface IBleProvisioningService
    {
        /// <summary>
        /// rescan defaults to false.
        /// </summary>
        Task<NearbyNetworks> RetrieveNearbyNetworksAsync(IConnectedBleDevice bleDevice, CancellationToken cancellationToken, bool rescan = false);

        /// <summary>
        /// The four callbacks report separate stages: network joined, internet reached, platform
        /// reached and certificate valid. The timeout defaults to TimeSpan.Zero.
        /// </summary>
        Task ConnectToNetworkAsync(IConnectedBleDevice bleDevice, DesiredNetwork desiredNetwork, bool encrypt, Action onNetworkConnected, Action onInternetConnected, Action onPlatformConnected, Action onCertificateValid, CancellationToken cancellationToken, TimeSpan timeout = default);

        Task StartProvisioningAsync(IConnectedBleDevice bleDevice, CancellationToken cancellationToken);

        /// <summary>
        /// Returns a string; waitForRequestStatus, false by default, decides whether the call waits
        /// on the device's request status.
        /// </summary>
        Task<string> WriteProofTokenAsync(IConnectedBleDevice bleDevice, string proofToken, CancellationToken cancellationToken, bool waitForRequestStatus = false);

        Task ForgetNetwork(IConnectedBleDevice bleDevice, CancellationToken cancellationToken);

        /// <summary>
        /// Like the proof token write, this takes waitForRequestStatus, false by default.
        /// </summary>
        Task RequestFactoryReset(IConnectedBleDevice bleDevice, CancellationToken cancellationToken, bool waitForRequestStatus = false);

        event EventHandler<NetworkConnectException> NetworkConnectError;
        Task<NetworkStatus> RetrieveNetworkStatusAsync(IConnectedBleDevice bleDevice, CancellationToken cancellationToken);
    }
}
