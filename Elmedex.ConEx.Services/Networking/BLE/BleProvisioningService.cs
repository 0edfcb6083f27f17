/*
 * Drives a device's Wi-Fi provisioning over BLE GATT by writing to characteristics and reading or
 * subscribing to others, all addressed by service and characteristic UUID strings. Each public
 * method first awaits discovery of the characteristics it touches, then writes a request or reads
 * a value. The longer operations subscribe to a status characteristic before writing, so an early
 * notification cannot be missed. Each then waits on a TaskCompletionSource, which one of three
 * paths finishes: the notification handler, cancellation, or a timeout. Every finishing path
 * unsubscribes and stops updates first.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.Exceptions;
using Elmedex.ConEx.Domain.Networking.BLE;
using Elmedex.ConEx.Domain.Networking.BLE.Events;
using Elmedex.ConEx.Domain.Networking.BLE.Extensions;
using Elmedex.ConEx.Domain.Provisioning.Exceptions;
using Elmedex.ConEx.Domain.Provisioning.Models;

namespace Elmedex.ConEx.Services.Networking.BLE
{
    public class BleProvisioningService : IBleProvisioningService
    {
        /// <summary>
        /// Primary service holding the provisioning characteristics; network status lives under a
        /// separate service UUID written inline in ConnectToNetworkAsync and
        /// RetrieveNetworkStatusAsync.
        /// </summary>
        private const string ServiceId = "04315200-0000-FFFF-2621-3775EDC659AD";
        private readonly IBleEncryptionService _encryptionService;
        private readonly IBleSerializationFactory _serializationFactory;

        /// <summary>
        /// Raised from ConnectToNetworkAsync just before its task faults; the event and the task
        /// each get their own NetworkConnectException built from the same status.
        /// </summary>
        public event EventHandler<NetworkConnectException> NetworkConnectError;

        public BleProvisioningService(IBleEncryptionService encryptionService, IBleSerializationFactory serializationFactory)
        {
            _encryptionService = encryptionService;
            _serializationFactory = serializationFactory;
        }

        public async Task StartProvisioningAsync(IConnectedBleDevice bleDevice, CancellationToken cancellationToken)
        {
            // The write is not awaited, so the method returns once discovery completes and the
            // write has been issued.
            await bleDevice.AwaitCharacteristicDiscovery(ServiceId, "04315200-0001-FFFF-2621-3775EDC659AD", cancellationToken);
            bleDevice.Write(ServiceId, "04315200-0001-FFFF-2621-3775EDC659AD", new byte[] { 0x01 }, cancellationToken);
        }

        public async Task ForgetNetwork(IConnectedBleDevice bleDevice, CancellationToken cancellationToken)
        {
            await bleDevice.AwaitCharacteristicDiscovery(ServiceId, "04315200-0004-FFFF-2621-3775EDC659AD", cancellationToken);

            // Empty SSID and password with SecurityType.Invalid, written to the same
            // characteristic that ConnectToNetworkAsync uses for real credentials; no status is
            // watched afterwards.
            var forgetNetwork = new DesiredNetwork { Ssid = string.Empty, Password = string.Empty, SecurityType = Domain.Provisioning.Enums.SecurityType.Invalid };
            byte[] bytes = _serializationFactory.Serialize(forgetNetwork);
            bleDevice.Write(ServiceId, "04315200-0004-FFFF-2621-3775EDC659AD", bytes, cancellationToken);
        }

        public async Task ConnectToNetworkAsync(IConnectedBleDevice bleDevice, DesiredNetwork desiredNetwork, bool isEncrypted, Action onNetworkConnected, Action onInternetConnected, Action onPlatformConnected, Action onCertificateValid, CancellationToken cancellationToken, TimeSpan timeout = default)
        {
            // Both the credentials characteristic and the status characteristic must be discovered
            // before subscribing and writing.
            await bleDevice.AwaitCharacteristicDiscovery(ServiceId, "04315200-0004-FFFF-2621-3775EDC659AD", cancellationToken);

            await bleDevice.AwaitCharacteristicDiscovery("04315210-0000-FFFF-2621-3775EDC659AD", "04315210-0002-FFFF-2621-3775EDC659AD", cancellationToken);

            var networkStatusService = bleDevice.GetService("04315210-0000-FFFF-2621-3775EDC659AD");
            var statusCharacteristic = networkStatusService.GetCharacteristic("04315210-0002-FFFF-2621-3775EDC659AD");

            bool isNetworkConnected = false;
            bool isInternetConnected = false;
            bool isPlatformConnected = false;
            bool isCertificateValid = false;
            // Ensures the 20-second fault grace period below is started only once per call,
            // however many fault notifications arrive.
            bool isNetworkConnectFault = false;
            string statusStr = null;
            // Cancelled when the network connects, which stops a pending fault re-check from
            // running.
            var networkConnectFaultCts = new CancellationTokenSource();

            var tcs = new TaskCompletionSource<bool>();
            // Declared before assignment so the lambda can unsubscribe itself by reference.
            EventHandler<CharacteristicReadEventArgs> valueUpdatedHandler = null;
            valueUpdatedHandler = (sender, e) =>
            {
                var bytes = statusCharacteristic.Value;
                // Empty notifications are ignored and leave all flags and statusStr unchanged.
                if (!bytes.Any())
                {
                    return;
                }

                // Hex form of the last raw status, used only in the timeout message; bytes {0x0A,
                // 0xFF} give "0x0AFF".
                statusStr = $"0x{string.Join("", bytes.Select(x => x.ToString("X2")))}";
                NetworkStatus networkStatus = _serializationFactory.Deserialize<NetworkStatus>(bytes);

                if (networkStatus.IsError)
                {
                    // Shared failure path: unsubscribe, stop updates, raise the event, then fault
                    // the task.
                    Action onError = () =>
                    {
                        statusCharacteristic.ValueUpdated -= valueUpdatedHandler;
                        statusCharacteristic.StopUpdates(cancellationToken);

                        NetworkConnectError?.Invoke(this, new NetworkConnectException(networkStatus));
                        tcs.TrySetException(new NetworkConnectException(networkStatus));
                    };

                    // A connect fault is not fatal at once: after 20 seconds the status is read
                    // again, and only a still-erroneous status fails the call. Any other error
                    // fails immediately.
                    if (networkStatus.IsNetworkConnectFault)
                    {
                        if (!isNetworkConnectFault)
                        {
                            isNetworkConnectFault = true;

                            // NotOnCanceled skips the re-check when networkConnectFaultCts is
                            // cancelled during the delay, which happens once IsNetworkConnected is
                            // reported.
                            Task.Delay(TimeSpan.FromSeconds(20), networkConnectFaultCts.Token)
                                .ContinueWith(async t =>
                                {
                                    try
                                    {
                                        var retryStatus = await bleDevice.ReadAsync("04315210-0000-FFFF-2621-3775EDC659AD", "04315210-0002-FFFF-2621-3775EDC659AD", cancellationToken);
                                        var status = _serializationFactory.Deserialize<NetworkStatus>(retryStatus);
                                        if (status.IsError)
                                        {
                                            onError();
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        statusCharacteristic.ValueUpdated -= valueUpdatedHandler;
                                        tcs.TrySetException(ex);
                                    }
                                }, TaskContinuationOptions.NotOnCanceled);
                        }
                    }
                    else
                    {
                        onError();
                    }
                }


                // Each milestone callback runs at most once per call because its flag is set
                // before the call; a repeated status with the same bits triggers nothing.
                if (networkStatus.IsNetworkConnected && !isNetworkConnected)
                {
                    networkConnectFaultCts.Cancel();
                    isNetworkConnected = true;
                    onNetworkConnected();
                }

                if (networkStatus.IsInternetConnected && !isInternetConnected)
                {
                    isInternetConnected = true;
                    onInternetConnected();
                }

                if (networkStatus.IsPlatformConnected && !isPlatformConnected)
                {
                    isPlatformConnected = true;
                    onPlatformConnected();
                }

                if (networkStatus.IsCertificateValid && !isCertificateValid)
                {
                    isCertificateValid = true;
                    onCertificateValid();
                }

                // Success needs all four milestones, gathered across any number of notifications,
                // e.g. network and internet in one update and platform and certificate in a later
                // one.
                if (isNetworkConnected && isInternetConnected && isPlatformConnected && isCertificateValid)
                {
                    statusCharacteristic.ValueUpdated -= valueUpdatedHandler;
                    statusCharacteristic.StopUpdates(cancellationToken);
                    tcs.TrySetResult(true);
                }
            };

            // Subscription and StartUpdates happen before the credentials are written, so the
            // first status change the write causes is observed.
            statusCharacteristic.ValueUpdated += valueUpdatedHandler;
            statusCharacteristic.StartUpdates(cancellationToken);

            // CancellationToken.None can never fire, so no registration is made for it; otherwise
            // the registration is disposed once the task finishes by any path.
            if (cancellationToken != CancellationToken.None)
            {
                var cancellationRegistration = cancellationToken.Register(() =>
                {
                    statusCharacteristic.ValueUpdated -= valueUpdatedHandler;
                    statusCharacteristic.StopUpdates(cancellationToken);
                    tcs.TrySetCanceled();
                });
                tcs.Task.ContinueWith(t => cancellationRegistration.Dispose(), TaskScheduler.Default);
            }

            byte[] networkBytes = _serializationFactory.Serialize(desiredNetwork);

            // With isEncrypted the serialized credentials pass through the encryption service for
            // this device; otherwise the plain serialized bytes are sent.
            byte[] data = isEncrypted ? _encryptionService.Encrypt(bleDevice, networkBytes) : networkBytes;

            bleDevice.Write(ServiceId, "04315200-0004-FFFF-2621-3775EDC659AD", data, cancellationToken);

            // A default timeout means no time limit; the call then ends only on success, error or
            // cancellation.
            if (timeout == default(TimeSpan))
            {
                await tcs.Task;
            }
            else
            {
                // The timer is not awaited; when it elapses after the task has finished it does
                // nothing, otherwise it unsubscribes and fails with the last hex status seen.
                Task.Factory.StartNew(async () =>
                {
                    await Task.Delay(timeout, cancellationToken);

                    if (tcs.Task.IsCompleted)
                    {
                        return;
                    }

                    statusCharacteristic.ValueUpdated -= valueUpdatedHandler;
                    statusCharacteristic.StopUpdates(cancellationToken);
                    tcs.TrySetException(new TimeoutException($"Timed out attempting to provision unit (network status = {statusStr})"));
                });

                await tcs.Task;
            }
        }

        public async Task<NearbyNetworks> RetrieveNearbyNetworksAsync(IConnectedBleDevice bleDevice, CancellationToken cancellationToken, bool rescan = false)
        {
            await bleDevice.AwaitCharacteristicDiscovery(ServiceId, "04315200-0002-FFFF-2621-3775EDC659AD", cancellationToken);

            // Without rescan the current characteristic value is read directly; with rescan a new
            // scan is requested and its notification awaited first.
            if (rescan)
            {
                await bleDevice.AwaitCharacteristicDiscovery(ServiceId, "04315200-0003-FFFF-2621-3775EDC659AD", cancellationToken);

                IService service = bleDevice.GetService(ServiceId);
                ICharacteristic nearbyNetworkCharacteristic = service.GetCharacteristic("04315200-0002-FFFF-2621-3775EDC659AD");

                var tcs = new TaskCompletionSource<bool>();
                EventHandler<CharacteristicReadEventArgs> valueUpdatedHandler = null;
                // Any notification, whatever its content, counts as scan completion; the list
                // itself is fetched by the read that follows.
                valueUpdatedHandler = (sender, e) =>
                {
                    nearbyNetworkCharacteristic.ValueUpdated -= valueUpdatedHandler;
                    nearbyNetworkCharacteristic.StopUpdates(cancellationToken);

                    tcs.TrySetResult(true);
                };

                nearbyNetworkCharacteristic.ValueUpdated += valueUpdatedHandler;
                nearbyNetworkCharacteristic.StartUpdates(cancellationToken);

                // Subscription comes before this write so the scan's completion notification is
                // not missed.
                bleDevice.Write(ServiceId, "04315200-0003-FFFF-2621-3775EDC659AD", new byte[] { 0x01 }, cancellationToken);

                if (cancellationToken != CancellationToken.None)
                {
                    cancellationToken.Register(() =>
                    {
                        nearbyNetworkCharacteristic.ValueUpdated -= valueUpdatedHandler;
                        nearbyNetworkCharacteristic.StopUpdates(cancellationToken);
                        tcs.TrySetCanceled();
                    });
                }

                // Ten-second limit on the rescan; if no notification arrives in time, the wait
                // fails with TimeoutException and no read is made.
                Task.Factory.StartNew(async () =>
                {
                    await Task.Delay(TimeSpan.FromSeconds(10), cancellationToken);
                    if (tcs.Task.IsCompleted)
                    {
                        return;
                    }

                    nearbyNetworkCharacteristic.ValueUpdated -= valueUpdatedHandler;
                    nearbyNetworkCharacteristic.StopUpdates(cancellationToken);

                    tcs.TrySetException(new TimeoutException("Timed out attempting to retrieve the nearby networks"));
                });

                await tcs.Task;
            }

            byte[] nearbyNetworksBytes = await bleDevice.ReadAsync(ServiceId, "04315200-0002-FFFF-2621-3775EDC659AD", cancellationToken);
            // A value that IsError recognizes is rejected with UnexpectedValueException before
            // deserialization.
            if (nearbyNetworksBytes.IsError())
            {
                throw new UnexpectedValueException();
            }

            var networks = _serializationFactory.Deserialize<NearbyNetworks>(nearbyNetworksBytes);

            NearbyNetworks networksCopy = networks;
            // Orders by Rssi descending, then Ssid ascending: a network at -45 comes before one at
            // -70, and two at -60 are ordered alphabetically.
            networksCopy.Networks = networksCopy.Networks
                .OrderByDescending(x => x.Rssi)
                .ThenBy(x => x.Ssid)
                .ToList();
            return networks;
        }

        public async Task<string> WriteProofTokenAsync(IConnectedBleDevice bleDevice, string proofToken, CancellationToken cancellationToken, bool waitForRequestStatus = false)
        {
            // The limit counts characters, not bytes; an ASCII token longer than 20 characters is
            // cut to its first 20 and sends 20 bytes.
            if (proofToken.Length > 20)
            {
                proofToken = proofToken.Substring(0, 20);
            }

            await bleDevice.AwaitCharacteristicDiscovery(ServiceId, "04315200-0005-FFFF-2621-3775EDC659AD", cancellationToken);

            TaskCompletionSource<string> monitorTcs = new TaskCompletionSource<string>();

            // Monitoring must be set up before the write below, so the device's status response is
            // caught. Without waiting, the result is already set and the truncated token is
            // returned at once.
            if (waitForRequestStatus)
            {
                await this.BeginMonitoringStatus(bleDevice, monitorTcs, cancellationToken, successResult: proofToken);
            }
            else
            {
                monitorTcs.TrySetResult(proofToken);
            }

            byte[] proofTokenData = Encoding.UTF8.GetBytes(proofToken);
            bleDevice.Write(ServiceId, "04315200-0005-FFFF-2621-3775EDC659AD", proofTokenData, cancellationToken);

            // The returned token is the one actually written, which may be shorter than the one
            // passed in.
            return await monitorTcs.Task;
        }

        public async Task RequestFactoryReset(IConnectedBleDevice bleDevice, CancellationToken cancellationToken, bool waitForRequestStatus = false)
        {
            await bleDevice.AwaitCharacteristicDiscovery(ServiceId, "04315200-0006-FFFF-2621-3775EDC659AD", cancellationToken);

            TaskCompletionSource<bool> monitorTcs = new TaskCompletionSource<bool>();
            // Same arrangement as WriteProofTokenAsync: subscribe first when waiting for status,
            // then write and await the result.
            if (waitForRequestStatus)
            {
                await this.BeginMonitoringStatus(bleDevice, monitorTcs, cancellationToken);
            }
            else
            {
                monitorTcs.TrySetResult(true);
            }
            bleDevice.Write(ServiceId, "04315200-0006-FFFF-2621-3775EDC659AD", new byte[] { 0x01 }, cancellationToken);
            await monitorTcs.Task;
        }

        /// <summary>
        /// Returns once the subscription is active, not when the status arrives; the caller awaits
        /// monitorTcs after issuing its write. The proof-token and factory-reset requests both
        /// report through this one status characteristic.
        /// </summary>
        private async Task BeginMonitoringStatus<T>(IConnectedBleDevice bleDevice, TaskCompletionSource<T> monitorTcs, CancellationToken cancellationToken, T successResult = default)
        {
            await bleDevice.AwaitCharacteristicDiscovery(ServiceId, "04315200-0007-FFFF-2621-3775EDC659AD", cancellationToken);

            var service = bleDevice.GetService(ServiceId);
            var proofTokenStatusCharacteristic = service.GetCharacteristic("04315200-0007-FFFF-2621-3775EDC659AD");

            EventHandler<CharacteristicReadEventArgs> valueUpdatedHandler = null;
            valueUpdatedHandler = (sender, e) =>
            {
                byte[] bytes = e.Characteristic.Value;

                if (bytes.Length == 0)
                {
                    return;
                }

                // Only the first byte is used and is read as signed, so 0xFF becomes -1 before the
                // cast to RequestStatus.
                var status = (Domain.Provisioning.Enums.RequestStatus)(sbyte)bytes[0];

                // Pending notifications keep the subscription open; any other status ends
                // monitoring.
                if (status == Domain.Provisioning.Enums.RequestStatus.Pending)
                {
                    return;
                }

                proofTokenStatusCharacteristic.ValueUpdated -= valueUpdatedHandler;
                proofTokenStatusCharacteristic.StopUpdates(cancellationToken);

                if (status == Domain.Provisioning.Enums.RequestStatus.Error)
                {
                    monitorTcs.TrySetException(new Exception("Unable to write proof token"));
                    return;
                }

                // Any status other than Pending or Error counts as success and yields
                // successResult, which is default(T) when none is given.
                monitorTcs.TrySetResult(successResult);
            };

            proofTokenStatusCharacteristic.ValueUpdated += valueUpdatedHandler;
            proofTokenStatusCharacteristic.StartUpdates(cancellationToken);
            // Registered unconditionally; with CancellationToken.None the callback can never run,
            // and the registration is not disposed.
            cancellationToken.Register(() =>
            {
                proofTokenStatusCharacteristic.ValueUpdated -= valueUpdatedHandler;
                proofTokenStatusCharacteristic.StopUpdates(cancellationToken);
                monitorTcs.TrySetCanceled();
            });
        }

        public async Task<NetworkStatus> RetrieveNetworkStatusAsync(IConnectedBleDevice bleDevice, CancellationToken cancellationToken)
        {
            // One-off read of the status characteristic, with no subscription and no milestone
            // tracking.
            await bleDevice.AwaitCharacteristicDiscovery("04315210-0000-FFFF-2621-3775EDC659AD", "04315210-0002-FFFF-2621-3775EDC659AD", cancellationToken);

            byte[] networkStatusBytes = await bleDevice.ReadAsync("04315210-0000-FFFF-2621-3775EDC659AD", "04315210-0002-FFFF-2621-3775EDC659AD", cancellationToken);

            return _serializationFactory.Deserialize<NetworkStatus>(networkStatusBytes);
        }
    }
}
