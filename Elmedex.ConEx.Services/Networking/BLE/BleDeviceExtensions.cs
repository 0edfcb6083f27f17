/*
 * Characteristic access on a connected device by service and characteristic UUID. Waiting for
 * discovery starts service or characteristic discovery when it has not run and gives up after 30
 * seconds with CharacteristicNotFoundException. Reads hand back the value of the first update
 * that follows the read request.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.Exceptions.BLE;
using Elmedex.ConEx.Domain.Networking.BLE;
using Elmedex.ConEx.Domain.Networking.BLE.Events;

namespace Elmedex.ConEx.Services.Networking.BLE
{
    public static class BleDeviceExtensions
    {
        /// <summary>
        /// The limit applies separately to the service wait and to the characteristic wait, so
        /// AwaitCharacteristicDiscovery can take up to 60 seconds when neither has been discovered
        /// yet.
        /// </summary>
        const int DiscoveryTimeoutMilliseconds = 30000;

        /// <summary>
        /// For example, "ABCD" becomes 0000ABCD-0000-1000-8000-00805F9B34FB. Any other length must
        /// be a full UUID, or Guid.Parse throws FormatException.
        /// </summary>
        public static Guid ToGuid(this string uuid)
        {
            // A 16-bit id such as "180A" stands for that id within the Bluetooth base UUID.
            return Guid.Parse(uuid.Length == 4 ? $"0000{uuid}-0000-1000-8000-00805F9B34FB" : uuid);
        }

        public static async Task<ICharacteristic> AwaitCharacteristicDiscovery(this IConnectedBleDevice device, string serviceId, string characteristicId, CancellationToken cancellationToken)
        {
            var service = await AwaitService(device, serviceId, cancellationToken);

            if (service.GetCharacteristic(characteristicId) != null)
            {
                return service.GetCharacteristic(characteristicId);
            }

            // Ids are compared as Guid values, so a short id and its full-UUID form match the same
            // discovered characteristic.
            var characteristicGuid = characteristicId.ToGuid();
            var discovered = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            EventHandler<CharacteristicDiscoveredEventArgs> onDiscovered = (sender, e) =>
            {
                if (e.Characteristic?.Id == characteristicGuid)
                {
                    discovered.TrySetResult(true);
                }
            };

            // The handler is attached before discovery starts, so an event raised during
            // DiscoverCharacteristics is not missed.
            service.CharacteristicDiscovered += onDiscovered;
            try
            {
                service.DiscoverCharacteristics();

                // The characteristic is checked again after discovery starts; if it is already
                // there, no wait happens.
                if (service.GetCharacteristic(characteristicId) == null)
                {
                    await Expire(discovered, serviceId, characteristicId, cancellationToken);
                }
            }
            finally
            {
                service.CharacteristicDiscovered -= onDiscovered;
            }

            // The characteristic is looked up again by id, since the discovery event only signals
            // that it exists.
            return service.GetCharacteristic(characteristicId);
        }

        public static void Write(this IConnectedBleDevice device, string serviceId, string characteristicId, byte[] data, CancellationToken cancellationToken)
        {
            // Write does not wait for discovery; callers such as SendAsync await
            // AwaitCharacteristicDiscovery first.
            GetCharacteristic(device, serviceId, characteristicId).Write(data, cancellationToken);
        }

        public static async Task<byte[]> ReadAsync(this IConnectedBleDevice device, string serviceId, string characteristicId, CancellationToken cancellationToken)
        {
            var characteristic = GetCharacteristic(device, serviceId, characteristicId);

            var read = new TaskCompletionSource<byte[]>(TaskCreationOptions.RunContinuationsAsynchronously);
            // Any ValueUpdated raised while waiting completes the read. It takes the value of the
            // characteristic the event names, or of this characteristic when the event names none.
            EventHandler<CharacteristicReadEventArgs> onValueUpdated = (sender, e) => read.TrySetResult((e.Characteristic ?? characteristic).Value);

            // Subscribed before the request, as a device may answer from within Read.
            characteristic.ValueUpdated += onValueUpdated;
            try
            {
                // There is no timeout here. Without cancellation the wait lasts until an update
                // arrives, and cancellation makes the await throw TaskCanceledException.
                using (cancellationToken.Register(() => read.TrySetCanceled(cancellationToken)))
                {
                    characteristic.Read(cancellationToken);
                    return await read.Task;
                }
            }
            finally
            {
                characteristic.ValueUpdated -= onValueUpdated;
            }
        }

        /// <summary>
        /// A missing service and a missing characteristic both throw
        /// CharacteristicNotFoundException; nothing is discovered or awaited here.
        /// </summary>
        static ICharacteristic GetCharacteristic(IConnectedBleDevice device, string serviceId, string characteristicId)
        {
            var characteristic = device.GetService(serviceId)?.GetCharacteristic(characteristicId);
            if (characteristic == null)
            {
                throw new CharacteristicNotFoundException(serviceId, characteristicId);
            }

            return characteristic;
        }

        static async Task<IService> AwaitService(IConnectedBleDevice device, string serviceId, CancellationToken cancellationToken)
        {
            var service = device.GetService(serviceId);
            if (service != null)
            {
                return service;
            }

            var serviceGuid = serviceId.ToGuid();
            var discovered = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            EventHandler<IService> onDiscovered = (sender, s) =>
            {
                if (s?.Id == serviceGuid)
                {
                    discovered.TrySetResult(true);
                }
            };

            device.ServiceDiscovered += onDiscovered;
            try
            {
                // Service discovery is only started when the device has no services. If it has
                // some but not this one, the wait depends on a ServiceDiscovered event for it and
                // otherwise ends after 30 seconds.
                if (!device.HasServices())
                {
                    device.DiscoverServices();
                }

                if (device.GetService(serviceId) == null)
                {
                    await Expire(discovered, serviceId, null, cancellationToken);
                }
            }
            finally
            {
                device.ServiceDiscovered -= onDiscovered;
            }

            // A null characteristic id in the exception marks a missing service.
            return device.GetService(serviceId) ?? throw new CharacteristicNotFoundException(serviceId, null);
        }

        static async Task Expire(TaskCompletionSource<bool> discovered, string serviceId, string characteristicId, CancellationToken cancellationToken)
        {
            var completed = await Task.WhenAny(discovered.Task, Task.Delay(DiscoveryTimeoutMilliseconds, cancellationToken));
            // Delay ends early on cancellation, so cancellation is reported as
            // OperationCanceledException before any not-found check, even when discovery has also
            // finished.
            cancellationToken.ThrowIfCancellationRequested();

            if (completed != discovered.Task)
            {
                // Reached when the 30 second delay finishes first; characteristicId is null for
                // service waits.
                throw new CharacteristicNotFoundException(serviceId, characteristicId);
            }
        }
    }
}
