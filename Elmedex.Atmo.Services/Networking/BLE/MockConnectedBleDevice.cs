/*
 * Simulates a connected BLE purifier by building one instance of each mock service and exposing
 * them through IConnectedBleDevice lookups. The statics act as test switches.
 * IsBleStackInErrorState narrows the visible services to device information alone, and
 * FirmwareVersion sets which firmware a new device reports. Every constructed device joins a
 * static registry that DisconnectAll walks. Service lookups and discovery run under a per-device
 * lock. Discovery is asynchronous and raises ServiceDiscovered once per visible service after a
 * one-second delay.
 */
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Domain.Networking.BLE;
using Elmedex.ConEx.Services.Networking.BLE;
using Elmedex.Atmo.Domain.Constants;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Elmedex.Atmo.Services.Networking.BLE
{
    /// <summary>
    /// Mocks Connected BLE device
    /// </summary>
    public class MockConnectedBleDevice : IConnectedBleDevice
    {
        private MockDeviceInformationService _deviceInfoService;
        private MockProvisioningService _provisioningService;
        private MockCommandAndControlService _commandAndControlService;
        private MockNetworkingService _networkingService;
        private MockStatusService _statusService;
        private MockAuthenticationService _authenticationService;
        private readonly object _servicesLock = new object();

        private readonly List<IService> _services;
        private readonly List<IService> _errorServices;
        /// <summary>
        /// Default device name; the device-information service reads it back as its serial number
        /// through the lambda passed in the constructor.
        /// </summary>
        private string _name = "17014A000032453PD";

        /// <summary>
        /// Read on every GetServices call, so toggling it changes what later lookups and
        /// discoveries see without rebuilding the device.
        /// </summary>
        public static bool IsBleStackInErrorState { get; set; } = false;
        /// <summary>
        /// The provisioning service captures this value when a device is built, while device
        /// information reads it on each request; changing it later affects only the latter for
        /// existing devices.
        /// </summary>
        public static SoftwareVersion FirmwareVersion { get; set; } = SkyFirmware.v1_3_7332;
        /// <summary>
        /// Registry of live devices; entries are added in the constructor and removed in
        /// OnDisconnected.
        /// </summary>
        private static IList<MockConnectedBleDevice> _connectedDevices = new List<MockConnectedBleDevice>();

        /// <summary>
        /// Initialized with an empty delegate so raising it needs no null check.
        /// </summary>
        public event EventHandler<IService> ServiceDiscovered = delegate { };

        public event EventHandler Disconnected = delegate { };

        public MockConnectedBleDevice(
            IBleEncryptionService bleEncryptionService,
            Func<MockConnectedBleDevice, MockAuthenticationService> createAuthenticationService)
        {
            // The status and networking services are created first because the command-and-control
            // and provisioning services receive them as constructor arguments.
            _statusService = new MockStatusService();
            _networkingService = new MockNetworkingService();

            _deviceInfoService = new MockDeviceInformationService(() => Name, () => (string)FirmwareVersion);
            _provisioningService = new MockProvisioningService(
                this,
                FirmwareVersion,
                _networkingService,
                bleEncryptionService);
            _commandAndControlService = new MockCommandAndControlService(_statusService);
            // The factory receives this before _services is assigned, so the device it sees has no
            // service list yet.
            _authenticationService = createAuthenticationService(this);
            _services = new List<IService> {
                _networkingService,
                _statusService,
                _commandAndControlService,
                _provisioningService,
                _deviceInfoService,
                _authenticationService
            };

            // The only service exposed while the BLE stack is in the error state.
            _errorServices = new List<IService> { _deviceInfoService };
            _connectedDevices.Add(this);
        }


        /// <summary>
        /// Called when the configuration is deleted
        /// </summary>
        public static void DisconnectAll()
        {
            // Iterates over a copy because OnDisconnected removes each device from
            // _connectedDevices, which would otherwise change the list during enumeration.
            foreach (var bleDevice in new List<MockConnectedBleDevice>(_connectedDevices))
            {
                bleDevice.OnDisconnected();
            }
        }

        public void DiscoverServices()
        {
            // Returns immediately; handlers are invoked on a pool thread about one second later.
            Task.Run(async () =>
            {
                await Task.Delay(TimeSpan.FromMilliseconds(1000));

                // Subscribers run while the lock is held, so a handler that calls back into
                // GetService or HasServices on another thread waits until the loop finishes.
                lock (_servicesLock)
                {
                    foreach (var service in GetServices())
                    {
                        ServiceDiscovered(this, service);
                    }
                }
            });
        }

        public Task DisconnectAsync()
        {
            return Task.Run(() =>
            {
                OnDisconnected();
            });
        }

        /// <summary>
        /// Returns the live list, not a copy; callers in this class hold _servicesLock while they
        /// use it.
        /// </summary>
        private List<IService> GetServices()
        {
            if (IsBleStackInErrorState)
            {
                return _errorServices;
            }

            return _services;
        }

        public bool HasServices()
        {
            lock (_servicesLock)
            {
                return GetServices().Count > 0;
            }
        }

        public IService GetService(string uuid)
        {
            lock (_servicesLock)
            {
                // UUIDs are matched without regard to case.
                return GetServices().FirstOrDefault(x => x.Uuid.Equals(uuid, StringComparison.OrdinalIgnoreCase));
            }
        }

        public IService GetService(Guid guid)
        {
            lock (_servicesLock)
            {
                return GetServices().FirstOrDefault(x => x.Id == guid);
            }
        }

        public Guid Id { get; } = Guid.NewGuid();

        public string Name
        {
            get => _name;
            set => _name = value;
        }

        public object NativeDevice => throw new NotImplementedException();

        public DeviceState State => throw new NotImplementedException();
        public int Rssi { get; set; }
        public IAdvertisementData AdvertisementData { get; set; }
        public IDiscoveredBleDevice DiscoveredBleDevice
        {
            get => throw new NotImplementedException();
            set => throw new NotImplementedException();
        }

        /// <summary>
        /// Raises Disconnected before leaving the registry, so handlers still find the device in
        /// _connectedDevices.
        /// </summary>
        public void OnDisconnected()
        {
            Disconnected(this, EventArgs.Empty);
            _connectedDevices.Remove(this);
        }
    }
}
