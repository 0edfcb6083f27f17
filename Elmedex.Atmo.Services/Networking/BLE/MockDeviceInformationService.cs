/*
 * Simulates the standard device-information BLE service with three read-only characteristics:
 * serial number, firmware version and hardware version. Serial number and firmware version are
 * delegates, so each read reflects the device's current name and static firmware setting. The
 * hardware version is a fixed string. When the device's BLE stack is flagged as in error, the
 * service stays visible but reports no characteristics.
 */
using Elmedex.Atmo.Domain.Constants;
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Domain.Networking.BLE;
using System;
using System.Collections.Generic;

namespace Elmedex.Atmo.Services.Networking.BLE
{
    /// <summary>
    /// Mocks Device Information BLE Service
    /// </summary>
    public class MockDeviceInformationService : MockBleService
    {
        private readonly MockReadChracteristic _serialNumber;
        private readonly MockReadChracteristic _firmwareVersion;
        private readonly MockReadChracteristic _hardwareVersion;

        public MockDeviceInformationService(Func<string> getSerialNumber, Func<string> getFirmwareVersion)
        {
            // The delegate is run at read time, so renaming the device changes the serial number
            // read afterwards.
            _serialNumber = new MockReadChracteristic(this, getSerialNumber)
            {
                Uuid = "2A25" // serial number, not CCCD
            };
            _firmwareVersion = new MockReadChracteristic(this, getFirmwareVersion)
            {
                Uuid = "2A26"
            };
            _hardwareVersion = new MockReadChracteristic(this, "11234AAA")
            {
                Uuid = "2A27"
            };
        }

        /// <summary>
        /// Checks the static error flag on each access, so the characteristic list empties or
        /// refills as the flag is toggled.
        /// </summary>
        protected override IList<ICharacteristic> AllCharacteristics => MockConnectedBleDevice.IsBleStackInErrorState ? new ICharacteristic[0] : new[] { _serialNumber, _firmwareVersion, _hardwareVersion };

        public override bool IsPrimary => true;

        public override string Uuid => "180A";
    }
}
