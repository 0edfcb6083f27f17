/*
 * Sends authentication messages to a connected device through the Authentication service: the
 * serialized message is written to the TX buffer, and replies arrive as notifications on the RX
 * buffer. SendAndReceiveAsync listens before it writes and hands back the first reply of the
 * expected type; a non-zero timeout ends the wait with TimeoutException.
 */
namespace Elmedex.ConEx.Services.Networking.BLE
{
    using Elmedex.ConEx.Domain.Authentication.Enums;
    using Elmedex.ConEx.Domain.Authentication.Models;
    using Elmedex.ConEx.Domain.Networking.BLE;
    using Elmedex.ConEx.Domain.Networking.BLE.Constants;
    using Elmedex.ConEx.Domain.Networking.BLE.Events;
    using System;
    using System.Threading;
    using System.Threading.Tasks;

    public class BleAuthenticationService : IBleAuthenticationService
    {
        private readonly IBleSerializationFactory _serializationFactory;

        public BleAuthenticationService(IBleSerializationFactory serializationFactory)
        {
            _serializationFactory = serializationFactory;
        }

        public async Task SendAsync(IConnectedBleDevice bleDevice, AuthenticationMessage message, CancellationToken cancellationToken)
        {
            // The TX characteristic must be discovered before Write, because Write looks it up
            // without waiting and throws CharacteristicNotFoundException when it is absent. Write
            // is not awaited, so SendAsync completes as soon as Write returns.
            await bleDevice.AwaitCharacteristicDiscovery(Services.Authentication, Characteristics.Authentication.TxBuffer, cancellationToken);
            bleDevice.Write(Services.Authentication, Characteristics.Authentication.TxBuffer, _serializationFactory.Serialize(message), cancellationToken);
        }

        public async Task<AuthenticationMessage> SendAndReceiveAsync(IConnectedBleDevice bleDevice, AuthenticationMessage message, AuthenticationMessageType expectedResponseMessageType, CancellationToken cancellationToken, TimeSpan timeout = default)
        {
            // Only the RX buffer is awaited here; SendAsync awaits the TX buffer itself.
            await bleDevice.AwaitCharacteristicDiscovery(Services.Authentication, Characteristics.Authentication.RxBuffer, cancellationToken);
            var rxBuffer = bleDevice.GetService(Services.Authentication).GetCharacteristic(Characteristics.Authentication.RxBuffer);

            // Continuations run asynchronously, so the awaiting caller does not resume inside the
            // BLE notification handler that completes this source.
            var response = new TaskCompletionSource<AuthenticationMessage>(TaskCreationOptions.RunContinuationsAsynchronously);
            EventHandler<CharacteristicReadEventArgs> onValueUpdated = (sender, e) =>
            {
                var bytes = (e.Characteristic ?? rxBuffer).Value;
                // Empty notifications are skipped and the wait goes on.
                if (bytes == null || bytes.Length == 0)
                {
                    return;
                }

                var received = _serializationFactory.Deserialize<AuthenticationMessage>(bytes);
                // Replies of other types are dropped. TrySetResult keeps only the first matching
                // reply, and later ones change nothing.
                if (received.MessageType == expectedResponseMessageType)
                {
                    response.TrySetResult(received);
                }
            };

            rxBuffer.ValueUpdated += onValueUpdated;
            rxBuffer.StartUpdates(cancellationToken);
            try
            {
                // Cancellation cancels the response task, so awaiting it throws. The registration
                // is disposed on leaving the block.
                using (cancellationToken.Register(() => response.TrySetCanceled(cancellationToken)))
                {
                    await SendAsync(bleDevice, message, cancellationToken);

                    // A default TimeSpan is zero, so a zero timeout waits with no time limit,
                    // until a matching reply arrives or the token is cancelled.
                    if (timeout == default)
                    {
                        return await response.Task;
                    }

                    if (await Task.WhenAny(response.Task, Task.Delay(timeout, cancellationToken)) != response.Task)
                    {
                        // Task.Delay ends early when the token is cancelled, so a cancelled wait
                        // throws OperationCanceledException here rather than TimeoutException.
                        cancellationToken.ThrowIfCancellationRequested();
                        throw new TimeoutException($"Timed out waiting for {expectedResponseMessageType}");
                    }

                    return await response.Task;
                }
            }
            finally
            {
                // The handler is removed and updates are stopped on every exit, including timeout,
                // cancellation and deserialization errors.
                rxBuffer.ValueUpdated -= onValueUpdated;
                rxBuffer.StopUpdates(cancellationToken);
            }
        }
    }
}
