/*
 * Reaches a characteristic of a connected device by its service and characteristic UUID strings:
 * waits until discovery has found both, reads a value, or writes one.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.Networking.BLE.Events;

namespace Elmedex.ConEx.Domain.Networking.BLE
{
    public static class ConnectedBleDeviceExtensions
    {
        /// <summary>
        /// Returns the characteristic once the device has discovered its service and the service
        /// the characteristic, starting discovery when none has been run yet.
        /// </summary>
        public static async Task<ICharacteristic> AwaitCharacteristicDiscovery(this IConnectedBleDevice device, string serviceId, string characteristicId, CancellationToken cancellationToken = default)
        {
            var service = await AwaitServiceDiscovery(device, serviceId, cancellationToken).ConfigureAwait(false);

            var tcs = new TaskCompletionSource<ICharacteristic>(TaskCreationOptions.RunContinuationsAsynchronously);
            EventHandler<CharacteristicDiscoveredEventArgs> onDiscovered = (sender, e) =>
            {
                if (string.Equals(e.Characteristic?.Uuid, characteristicId, StringComparison.OrdinalIgnoreCase))
                {
                    tcs.TrySetResult(e.Characteristic);
                }
            };

            service.CharacteristicDiscovered += onDiscovered;
            try
            {
                var characteristic = service.GetCharacteristic(characteristicId);
                if (characteristic != null)
                {
                    return characteristic;
                }

                if (!service.HasCharacteristics())
                {
                    service.DiscoverCharacteristics();
                }

                using (cancellationToken.Register(() => tcs.TrySetCanceled(cancellationToken)))
                {
                    return await tcs.Task.ConfigureAwait(false);
                }
            }
            finally
            {
                service.CharacteristicDiscovered -= onDiscovered;
            }
        }

        /// <summary>
        /// Reads the characteristic and returns the value it reports.
        /// </summary>
        public static async Task<byte[]> ReadAsync(this IConnectedBleDevice device, string serviceId, string characteristicId, CancellationToken cancellationToken = default)
        {
            var characteristic = await device.AwaitCharacteristicDiscovery(serviceId, characteristicId, cancellationToken).ConfigureAwait(false);

            var tcs = new TaskCompletionSource<byte[]>(TaskCreationOptions.RunContinuationsAsynchronously);
            EventHandler<CharacteristicReadEventArgs> onValue = (sender, e) => tcs.TrySetResult(e.Characteristic.Value);

            characteristic.ValueUpdated += onValue;
            try
            {
                characteristic.Read(cancellationToken);

                using (cancellationToken.Register(() => tcs.TrySetCanceled(cancellationToken)))
                {
                    return await tcs.Task.ConfigureAwait(false);
                }
            }
            finally
            {
                characteristic.ValueUpdated -= onValue;
            }
        }

        /// <summary>
        /// Writes to a characteristic already discovered.
        /// </summary>
        public static void Write(this IConnectedBleDevice device, string serviceId, string characteristicId, byte[] data, CancellationToken cancellationToken = default)
        {
            device.GetService(serviceId).GetCharacteristic(characteristicId).Write(data, cancellationToken);
        }

        static async Task<IService> AwaitServiceDiscovery(IConnectedBleDevice device, string serviceId, CancellationToken cancellationToken)
        {
            var tcs = new TaskCompletionSource<IService>(TaskCreationOptions.RunContinuationsAsynchronously);
            EventHandler<IService> onDiscovered = (sender, service) =>
            {
                if (string.Equals(service?.Uuid, serviceId, StringComparison.OrdinalIgnoreCase))
                {
                    tcs.TrySetResult(service);
                }
            };

            device.ServiceDiscovered += onDiscovered;
            try
            {
                var found = device.GetService(serviceId);
                if (found != null)
                {
                    return found;
                }

                if (!device.HasServices())
                {
                    device.DiscoverServices();
                }

                using (cancellationToken.Register(() => tcs.TrySetCanceled(cancellationToken)))
                {
                    return await tcs.Task.ConfigureAwait(false);
                }
            }
            finally
            {
                device.ServiceDiscovered -= onDiscovered;
            }
        }
    }
}
