using System;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.Networking.BLE;
using Elmedex.ConEx.Services.Client.Networking.BLE;
using Elmedex.Atmo.Domain.Models.Things;

namespace Elmedex.ConEx.Services.Networking.BLE
{
    public class BleCommandAndControlService : IBleCommandAndControlService
    {
        // local const for Elmedex UUIDS
        private const string ServiceId = "04311002-0000-FFFF-2621-3775EDC659AD";

        /// <summary>
        /// Sends a command to reset the Wi-Fi on the device
        /// </summary>
        public async Task SendWifiResetAsync(IConnectedBleDevice bleDevice, CancellationToken cancellationToken)
        {
            const string rcCharacteristicsId = "04311002-0002-FFFF-2621-3775EDC659AD";
            const byte wifiResetCommand = 1;

            // make sure we have found the read and control characteristic
            await bleDevice.AwaitCharacteristicDiscovery(ServiceId, rcCharacteristicsId, cancellationToken);

            // write to the read and control
            bleDevice.Write(ServiceId, rcCharacteristicsId, new[] { wifiResetCommand }, cancellationToken);
        }

        /// <summary>
        /// Sends a remote button press to the unit
        /// </summary>
        public async Task SendRemoteButtonPressAsync(Atmo.Domain.Models.Things.IBleConnectedAtmoUnit atmoUnit, ushort button, CancellationToken cancellationToken)
        {
            var buttonCharacteristic = "04311002-0001-FFFF-2621-3775EDC659AD";

            await atmoUnit.BleDevice.AwaitCharacteristicDiscovery(ServiceId, buttonCharacteristic, cancellationToken);

            byte[] command = new byte[] { (byte)((button & (ushort)0xff00) >> 8), (byte)(button & 0xff) };

            atmoUnit.BleDevice.Write(ServiceId, buttonCharacteristic, command, cancellationToken);
        }
    }
}
