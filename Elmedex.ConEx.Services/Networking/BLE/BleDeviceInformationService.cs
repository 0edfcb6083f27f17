/*
 * Reads the identity strings of a connected device from the standard Device Information service:
 * serial number, firmware, hardware and software revisions, each a UTF-8 string characteristic.
 * A device that does not list the service under its 16-bit id is asked under the full UUID on the
 * Bluetooth base. A non-zero timeout cancels the read after that long.
 */
namespace Elmedex.ConEx.Services.Networking.BLE
{
    using Elmedex.ConEx.Domain.Networking.BLE;
    using Elmedex.ConEx.Domain.Networking.BLE.Constants;

    using System;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;

    public class BleDeviceInformationService : IBleDeviceInformationService
    {
        public Task<string> RetrieveSerialNumberAsync(IConnectedBleDevice bleDevice, CancellationToken cancellationToken, TimeSpan timeout = default)
            => ReadStringAsync(bleDevice, Characteristics.DeviceInformation.SerialNumber, cancellationToken, timeout);

        public Task<string> RetrieveFirmwareVersionAsync(IConnectedBleDevice bleDevice, CancellationToken cancellationToken, TimeSpan timeout = default)
            => ReadStringAsync(bleDevice, Characteristics.DeviceInformation.FirmwareRevision, cancellationToken, timeout);

        public Task<string> RetrieveHardwareVersionAsync(IConnectedBleDevice bleDevice, CancellationToken cancellationToken, TimeSpan timeout = default)
            => ReadStringAsync(bleDevice, Characteristics.DeviceInformation.HardwareRevision, cancellationToken, timeout);

        public Task<string> RetrieveSoftwareVersionAsync(IConnectedBleDevice bleDevice, CancellationToken cancellationToken, TimeSpan timeout = default)
            => ReadStringAsync(bleDevice, Characteristics.DeviceInformation.SoftwareRevision, cancellationToken, timeout);

        private static async Task<string> ReadStringAsync(IConnectedBleDevice bleDevice, string characteristicId, CancellationToken cancellationToken, TimeSpan timeout)
        {
            using (var cts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken))
            {
                if (timeout != default)
                {
                    cts.CancelAfter(timeout);
                }

                string serviceId = Services.DeviceInformation;
                var service = bleDevice.GetService(serviceId);
                if (service == null)
                {
                    serviceId = ToBaseUuid(serviceId);
                    characteristicId = ToBaseUuid(characteristicId);
                    await bleDevice.AwaitCharacteristicDiscovery(serviceId, characteristicId, cts.Token);
                }
                else if (!service.HasCharacteristics())
                {
                    service.DiscoverCharacteristics();
                }

                byte[] value = await bleDevice.ReadAsync(serviceId, characteristicId, cts.Token);
                return value == null ? null : Encoding.UTF8.GetString(value).TrimEnd('\0');
            }
        }

        private static string ToBaseUuid(string shortUuid) => $"0000{shortUuid}-0000-1000-8000-00805F9B34FB";
    }
}
