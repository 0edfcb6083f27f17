/*
 * Declares async reads of identity strings from a connected Bluetooth LE device: the serial number
 * and the firmware, hardware and software versions. Each read needs a cancellation token and takes
 * an optional timeout whose default is TimeSpan.Zero.
 */
namespace Elmedex.ConEx.Services.Networking.BLE
{
    using Elmedex.ConEx.Domain.Networking.BLE;

    using System;
    using System.Threading;
    using System.Threading.Tasks;

    public interface IBleDeviceInformationService
    {
        Task<string> RetrieveSerialNumberAsync(IConnectedBleDevice bleDevice, CancellationToken cancellationToken, TimeSpan timeout = default);
        Task<string> RetrieveFirmwareVersionAsync(IConnectedBleDevice bleDevice, CancellationToken cancellationToken, TimeSpan timeout = default);
        Task<string> RetrieveHardwareVersionAsync(IConnectedBleDevice bleDevice, CancellationToken cancellationToken, TimeSpan timeout = default);
        Task<string> RetrieveSoftwareVersionAsync(IConnectedBleDevice bleDevice, CancellationToken cancellationToken, TimeSpan timeout = default);
    }
}
