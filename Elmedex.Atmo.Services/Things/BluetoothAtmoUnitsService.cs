/*
 * Decides which discovered BLE devices are Atmo units and builds a Sky or Mini model for each
 * connected one. Recognition first tries to read a fixed-size manufacturer data struct from the
 * advertisement and checks its part number and signature ID. If that fails, it matches the device
 * name or advertised local name against a serial number pattern or an older naming pattern.
 * CreateModel reads the part number in the same two ways and picks the matching factory delegate.
 */
using Elmedex.ConEx.Domain.Networking.BLE;
using Elmedex.ConEx.Services.Networking.BLE;
using Elmedex.ConEx.Services.Things;
using Elmedex.Atmo.Domain.Models.Things;
using System;
using System.Linq;
using Elmedex.ConEx.Domain.Extensions;
using Elmedex.Atmo.Domain.Constants;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;

namespace Elmedex.Atmo.Services.Things
{
    public class BluetoothAtmoUnitsService : BluetoothThingsService<IBleConnectedAtmoUnit>, IBluetoothAtmoUnitsService
    {
        /// <summary>
        /// Matches a 17-character serial: five digits, one letter, eight digits, then three letters
        /// or digits.
        /// </summary>
        private const string SerialNumberPattern = "^[0-9]{5}[A-Za-z]{1}[0-9]{8}[A-Za-z0-9]{3}$";
        /// <summary>
        /// Matches any 12 characters followed by "A", optionally prefixed with "sky", so such names
        /// are 13 or 16 characters long.
        /// </summary>
        private const string DeprecatedNamePattern = "^(sky)?.{12}[A]$";

        private readonly Func<IConnectedBleDevice, IBleConnectedSkyUnit> _createConnectedSkyUnit;
        private readonly Func<IConnectedBleDevice, IBleConnectedMiniUnit> _createConnectedMiniUnit;

        private readonly Regex _serialNumberRegex = new Regex(SerialNumberPattern);
        private readonly Regex _deprecatedNameRegex = new Regex(DeprecatedNamePattern);

        public BluetoothAtmoUnitsService(IBleAdapter bleAdapter,
            Func<IConnectedBleDevice, IBleConnectedSkyUnit> createConnectedSkyUnit,
            Func<IConnectedBleDevice, IBleConnectedMiniUnit> createConnectedMiniUnit)
            : base(bleAdapter)
        {
            _createConnectedSkyUnit = createConnectedSkyUnit;
            _createConnectedMiniUnit = createConnectedMiniUnit;
        }

        // Sky names could be either: sky<serial_number> or <serial_number>A
        // Sky/Mini   serial numbers are currently 17 characters long <= 24 characters BLE Characteristic limit.
        // We should use advertisement data to verify that it is an Elmedex Sky.
        protected override bool IsValidThing(IDiscoveredBleDevice device)
        {
            // Any one source is enough; the name checks run only when the advertisement data
            // fails, and each returns false on a null name.
            return IsValidAdvertisementData(device.AdvertisementData)
                || IsValidThingName(device.Name)
                || IsValidThingName(device.AdvertisementData?.LocalName);
        }

        private bool IsValidAdvertisementData(IAdvertisementData advertisementData)
        {
            if (TryGetManufacturerData(advertisementData, out var manufacturerData))
            {
                return IsValidManufacturerData(manufacturerData);
            }

            return false;
        }

        private bool IsValidManufacturerData(ElmedexManufacturerData manufacturerData)
        {
            var partNumber = manufacturerData.SerialNumber.PartNumber;
            // Requires both a known Sky or Mini part number and this exact signature ID.
            return (PartNumbers.Sky.Contains(partNumber) || PartNumbers.Mini.Contains(partNumber)) && manufacturerData.BleSignatureId == 1073;
        }

        public bool TryGetManufacturerData(IAdvertisementData advertisementData, out ElmedexManufacturerData manufacturerData)
        {
            var success = false;

            // Only a payload whose length equals the struct's unmanaged size is deserialized; a
            // missing, shorter or longer payload is rejected before parsing.
            if (advertisementData?.ManufacturerData != null && advertisementData.ManufacturerData.Length == Marshal.SizeOf(typeof(ElmedexManufacturerData)))
            {
                try
                {
                    manufacturerData = advertisementData.ManufacturerData.Deserialize<ElmedexManufacturerData>();
                    success = true;
                }
                catch
                {
                    // Any deserialization failure is reported as false with a default struct
                    // rather than thrown.
                    manufacturerData = default;
                }
            }
            else
            {
                manufacturerData = default;
            }

            return success;
        }

        private bool IsValidThingName(string name)
        {
            return name != null && (_serialNumberRegex.IsMatch(name) || _deprecatedNameRegex.IsMatch(name));
        }

        protected override IBleConnectedAtmoUnit CreateModel(IConnectedBleDevice bleDevice)
        {
            string partNumber;

            // Prefers the part number from manufacturer data, which is used only when its length
            // matches the struct.
            if (TryGetManufacturerData(bleDevice?.AdvertisementData, out var manufacturerData))
            {
                partNumber = manufacturerData.SerialNumber.PartNumber;
            }
            else
            {
                // Falls back to the device name, then to the advertised local name.
                var name = bleDevice.Name ?? bleDevice.AdvertisementData?.LocalName;

                if (name.Length < 17)
                {
                    throw new Exception("todo: handle short names");
                }

                // For a 17-character serial such as "12345A12345678XYZ" this takes indices 10 to
                // 13, giving "5678", the last four of the eight-digit block.
                partNumber = name.Substring(10, 4);
            }

            if (PartNumbers.Sky.Contains(partNumber))
            {
                return _createConnectedSkyUnit(bleDevice);
            }
            else if (PartNumbers.Mini.Contains(partNumber))
            {
                return _createConnectedMiniUnit(bleDevice);
            }
            else
            {
                throw new Exception("todo: handle unknown part number");
            }
        }
    }
}
