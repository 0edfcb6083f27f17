/*
 * Simulates the Wi-Fi provisioning BLE service. Writes to its characteristics are routed by UUID
 * to handlers, and the nearby-networks characteristic has a read handler. A desired-network write
 * is optionally decrypted, deserialized and judged by a fixed rule. On success it triggers a timed
 * series of cumulative NetworkStatus notifications on the networking service. On failure it sends
 * a single fault. Static properties are switches shared by all instances that control scan results
 * and timing.
 */
using Elmedex.Atmo.Domain.Constants;
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Domain.Networking.BLE;
using Elmedex.ConEx.Domain.Provisioning.Enums;
using Elmedex.ConEx.Domain.Provisioning.Models;
using Elmedex.ConEx.Services.Networking.BLE;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Elmedex.Atmo.Services.Networking.BLE
{
    /// <summary>
    /// Mocks Provisioning BLE Service
    /// </summary>
    public class MockProvisioningService : MockBleService
    {
        /// <summary>
        /// When false, a nearby-networks read returns an empty list instead of
        /// MockConstants.NearbyNetworks.
        /// </summary>
        public static bool CanDiscoverWiFiNetworks { get; set; } = true;
        /// <summary>
        /// Split into four equal steps in HandleDesiredNetwork; the default 5 gives steps of 1.25
        /// s.
        /// </summary>
        public static int ProvisionLengthInSeconds { get; set; } = 5;
        /// <summary>
        /// Delay before the success path checks whether the network stage was reached and, if not,
        /// reports a connect fault.
        /// </summary>
        public static int NetworkConnectTimeoutSeconds { get; set; } = 10;

        private MockCharacteristic _startProvisioning;
        private MockCharacteristic _desiredNetwork;
        private MockCharacteristic _nearbyNetworks;
        private MockCharacteristic _requestScan;
        private MockCharacteristic _proofToken;
        private MockCharacteristic _reset;
        private MockNotifyCharacteristic _requestStatus;

        /// <summary>
        /// Captured once from the device's static FirmwareVersion when this service is built.
        /// </summary>
        private readonly SoftwareVersion _firmwareVersion;
        private readonly IConnectedBleDevice _bleDevice;
        private readonly IBleEncryptionService _encryptionService;
        private readonly IBleSerializationFactory _serializationFactory;
        private readonly MockNetworkingService _networkingService;

        public int NumOtherUsersOverride { get; set; }

        public MockProvisioningService(
            MockConnectedBleDevice bleDevice,
            SoftwareVersion firmwareVersion,
            MockNetworkingService networkingService,
            IBleEncryptionService bleEncryptionService
        )
        {
            _bleDevice = bleDevice;
            _firmwareVersion = firmwareVersion;
            _networkingService = networkingService;
            _encryptionService = bleEncryptionService;

            _desiredNetwork = new MockCharacteristic(this)
            {
                Uuid = "04315200-0004-FFFF-2621-3775EDC659AD"
            };
            _nearbyNetworks = new MockCharacteristic(this)
            {
                Uuid = "04315200-0002-FFFF-2621-3775EDC659AD"
            };
            _startProvisioning = new MockCharacteristic(this)
            {
                Uuid = "04315200-0001-FFFF-2621-3775EDC659AD"
            };
            _requestScan = new MockCharacteristic(this)
            {
                Uuid = "04315200-0003-FFFF-2621-3775EDC659AD"
            };
            _proofToken = new MockCharacteristic(this)
            {
                Uuid = "04315200-0005-FFFF-2621-3775EDC659AD"
            };
            _reset = new MockCharacteristic(this)
            {
                Uuid = "04315200-0006-FFFF-2621-3775EDC659AD"
            };
            _requestStatus = new MockNotifyCharacteristic(this)
            {
                Uuid = "04315200-0007-FFFF-2621-3775EDC659AD"
            };

            // Each key is a characteristic Uuid assigned above, so these dictionaries must be
            // built after the characteristics.
            _writeHandlers = new Dictionary<string, Action<byte[]>>
            {
                { _desiredNetwork.Uuid, HandleDesiredNetwork },
                { _startProvisioning.Uuid, HandleBeginProvisioning },
                { _requestScan.Uuid, HandleTriggerNetworkScan },
                { _proofToken.Uuid, HandleRequestProofToken },
                { _reset.Uuid, HandleReset },
            };

            // Only the nearby-networks characteristic has a read handler.
            _readHandlers = new Dictionary<string, Func<byte[]>>
            {
                { _nearbyNetworks.Uuid, HandleReadNearbyNetworks },
            };

            _serializationFactory = new BleSerializationFactory();
        }

        protected override IList<ICharacteristic> AllCharacteristics => new[] { _desiredNetwork, _nearbyNetworks, _startProvisioning, _requestScan, _proofToken, _reset, _requestStatus };

        public override bool IsPrimary => false;

        public override string Uuid => "04315200-0000-FFFF-2621-3775EDC659AD";

        private void HandleDesiredNetwork(byte[] data)
        {
            byte[] decryptedData = data;

            // Need to decrypt since this passes in as byte[]
            if (_firmwareVersion > (SoftwareVersion)SkyFirmware.v1_2_7222)
            {
                decryptedData = _encryptionService.Decrypt(_bleDevice, data);
            }

            var desired = _serializationFactory.Deserialize<DesiredNetwork>(decryptedData);
            // The leading false only anchors the chain of || alternatives; for example a secured
            // network with SSID and password both set to the same string succeeds, while a
            // disabled security type always fails.
            var success = false
                          // An enabled, unsecured network always succeeds
                          || desired.SecurityType.IsEnabled(false) && !desired.SecurityType.IsSecure()
                          // An enabled, secured network succeeds only when the password matches the SSID
                          || desired.SecurityType.IsEnabled(false) && desired.SecurityType.IsSecure() && desired.Ssid == desired.Password;

            // This is set to be roughly consistent amongst the timer steps of the wifi UI
            var step = TimeSpan.FromSeconds(ProvisionLengthInSeconds / 4.0);

            // Both tasks below share one status object, so each notification carries all flags set
            // so far rather than only the newest.
            if (success)
            {
                var status = new NetworkStatus();

                // This is set to the amount of time that it takes the network timeout to go off
                Task.Run(async () =>
                {
                    await Task.Delay(TimeSpan.FromSeconds(NetworkConnectTimeoutSeconds));
                    // With the defaults the network stage is reached at 1.25 s, well before the 10
                    // s check; a fault is sent only if ProvisionLengthInSeconds / 4 is at least
                    // NetworkConnectTimeoutSeconds, or the stages race the check.
                    if (!status.IsNetworkConnected)
                    {
                        status.IsNetworkConnectFault = true;
                        _networkingService.NotifyNetworkStatus(status);
                    }
                });

                Task.Run(async () =>
                {
                    // Four stages one step apart: network, then internet, then platform, then
                    // certificate; with the defaults the last lands at 5 s.
                    await Task.Delay(step);

                    status.IsNetworkConnected = true;
                    _networkingService.NotifyNetworkStatus(status);

                    await Task.Delay(step);

                    status.IsInternetConnected = true;
                    _networkingService.NotifyNetworkStatus(status);

                    await Task.Delay(step);

                    status.IsPlatformConnected = true;
                    _networkingService.NotifyNetworkStatus(status);

                    await Task.Delay(step);

                    status.IsCertificateValid = true;
                    _networkingService.NotifyNetworkStatus(status);
                });
            }
            else
            {
                // Failure is reported once, as a fault with no connection flags, one second after
                // the write.
                Task.Run(async () =>
                {
                    var status = new NetworkStatus { IsNetworkConnectFault = true, };

                    await Task.Delay(TimeSpan.FromSeconds(1));

                    _networkingService.NotifyNetworkStatus(status);
                });
            }
        }

        private void HandleBeginProvisioning(byte[] data)
        {
            
        }

        private byte[] HandleReadNearbyNetworks()
        {
            // Blocks the calling thread for one second to mimic scan latency before answering the
            // read.
            Task.Delay(TimeSpan.FromSeconds(1)).Wait();

            if (CanDiscoverWiFiNetworks)
            {
                return _serializationFactory.Serialize(MockConstants.NearbyNetworks);
            }

            return _serializationFactory.Serialize(new NearbyNetworks());
        }

        public void HandleTriggerNetworkScan(byte[] data)
        {
            // Blocks the writer for two seconds and then signals the nearby-networks
            // characteristic.
            Task.Delay(TimeSpan.FromSeconds(2)).Wait();
            _nearbyNetworks.Notify();
        }

        public void HandleRequestProofToken(byte[] data)
        {
            // Returns at once; the status value 1 is pushed on a continuation two seconds later.
            Task.Delay(TimeSpan.FromSeconds(2)).ContinueWith(t =>
            {
                _requestStatus.Notify(new byte[] { 1 });
            });
        }

        public void HandleReset(byte[] data)
        {
            // Behaves the same as a proof-token request: status value 1 after two seconds.
            Task.Delay(TimeSpan.FromSeconds(2)).ContinueWith(t =>
            {
                _requestStatus.Notify(new byte[] { 1 });
            });
        }
    }
}
