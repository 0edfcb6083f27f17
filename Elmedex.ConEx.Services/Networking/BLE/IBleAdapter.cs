/*
 * Declares the Bluetooth LE entry point: report whether the radio is enabled, signal connectivity
 * changes, scan for devices, then connect to one of them.
 */
namespace Elmedex.ConEx.Services.Networking.BLE
{
    using Domain.Networking.BLE;
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    public interface IBleAdapter
    {
        bool IsEnabled { get; }

        event EventHandler<BleConnectivityStatus> ConnectivityChanged;

        /// <summary>
        /// scanDuration bounds the scan; serviceIds defaults to null.
        /// </summary>
        Task<IList<IDiscoveredBleDevice>> ScanForDevicesAsync(TimeSpan scanDuration, CancellationToken cancellationToken = default, IList<string> serviceIds = null);
        /// <summary>
        /// Takes a device returned by the scan, so scanning comes before connecting; timeout
        /// defaults to TimeSpan.Zero.
        /// </summary>
        Task<IConnectedBleDevice> ConnectToDeviceAsync(IDiscoveredBleDevice discoveredBleDevice, TimeSpan timeout = default);
    }
}
