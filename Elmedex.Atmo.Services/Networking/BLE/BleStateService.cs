/*
 * Reads and writes device state over BLE, with every value kept in its own characteristic of one
 * service whose UUID is held in ServiceId. Each method first awaits discovery of the
 * characteristic it needs and then reads or writes raw bytes on it. Text values travel as UTF-8
 * and are NUL-terminated on write, while the UTC offset travels as one signed byte. Apart from
 * that constant, the class holds no state, so the methods can be called in any order.
 */
using System;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Services.Networking.BLE;
using Elmedex.ConEx.Domain.Networking.BLE;

namespace Elmedex.Atmo.Services.Networking.BLE
{
    public class BleStateService : IBleStateService
    {
        /// <summary>
        /// All characteristic UUIDs used below share this service's UUID and differ only in their
        /// second group (0001, 0003 to 0007).
        /// </summary>
        private const string ServiceId = "04311000-0000-FFFF-2621-3775EDC659AD";

        /// <summary>
        /// Returns the characteristic's bytes exactly as read, without parsing them.
        /// </summary>
        public async Task<byte[]> RetrieveSkyStatusAsync(IConnectedBleDevice bleDevice, CancellationToken cancellationToken)
        {
            // Discovery must finish before ReadAsync, or the characteristic may not be found on
            // the device.
            await bleDevice.AwaitCharacteristicDiscovery(ServiceId, "04311000-0001-FFFF-2621-3775EDC659AD", cancellationToken);
            var skyStatus = await bleDevice.ReadAsync(ServiceId, "04311000-0001-FFFF-2621-3775EDC659AD", cancellationToken);
            return skyStatus;
        }

        public async Task<sbyte> RetrieveUtcOffsetAsync(IConnectedBleDevice bleDevice, CancellationToken cancellationToken)
        {
            await bleDevice.AwaitCharacteristicDiscovery(ServiceId, "04311000-0003-FFFF-2621-3775EDC659AD", cancellationToken).ConfigureAwait(false);
            var utcOffset = await bleDevice.ReadAsync(ServiceId, "04311000-0003-FFFF-2621-3775EDC659AD", cancellationToken);
            // Only the first byte is used and is reinterpreted as signed, so 0xFE becomes -2; an
            // empty read throws IndexOutOfRangeException.
            return (sbyte)utcOffset[0];
        }

        /// <summary>
        /// The returned value is the argument itself, not a value read back from the device.
        /// </summary>
        public async Task<sbyte> SendUtcOffsetAsync(IConnectedBleDevice bleDevice, sbyte utcOffset, CancellationToken cancellationToken)
        {
            await bleDevice.AwaitCharacteristicDiscovery(ServiceId, "04311000-0003-FFFF-2621-3775EDC659AD", cancellationToken).ConfigureAwait(false);
            // The cast keeps the two's-complement bits, so -2 is sent as 0xFE, matching how
            // RetrieveUtcOffsetAsync decodes it.
            bleDevice.Write(ServiceId, "04311000-0003-FFFF-2621-3775EDC659AD", new[] { (byte)utcOffset }, cancellationToken);
            return utcOffset;
        }

        public async Task<string> RetrieveGeoLocationAsync(IConnectedBleDevice bleDevice, CancellationToken cancellationToken)
        {
            await bleDevice.AwaitCharacteristicDiscovery(ServiceId, "04311000-0004-FFFF-2621-3775EDC659AD", cancellationToken).ConfigureAwait(false);
            var geoLocationData = await bleDevice.ReadAsync(ServiceId, "04311000-0004-FFFF-2621-3775EDC659AD", cancellationToken);
            // Every NUL in the buffer is removed, not just trailing padding, so "AB\0\0" and
            // "A\0B" both yield "AB".
            var geoLocation = Encoding.UTF8.GetString(geoLocationData, 0, geoLocationData.Length)?.Replace("\0", string.Empty);
            return geoLocation;
        }

        public async Task<string> SendGeoLocationAsync(IConnectedBleDevice bleDevice, string geoLocation, CancellationToken cancellationToken)
        {
            await bleDevice.AwaitCharacteristicDiscovery(ServiceId, "04311000-0004-FFFF-2621-3775EDC659AD", cancellationToken).ConfigureAwait(false);
            // A NUL terminator is appended before encoding, so "Oslo" goes out as 5 bytes.
            var geoLocationData = Encoding.UTF8.GetBytes(geoLocation + '\0');
            bleDevice.Write(ServiceId, "04311000-0004-FFFF-2621-3775EDC659AD", geoLocationData, cancellationToken);
            return geoLocation;
        }

        public async Task<string> SendIsoCountryCodeAsync(IConnectedBleDevice bleDevice, string IsoCountryCode, CancellationToken cancellationToken)
        {
            await bleDevice.AwaitCharacteristicDiscovery(ServiceId, "04311000-0005-FFFF-2621-3775EDC659AD", cancellationToken).ConfigureAwait(false);
            // Uses the same NUL-terminated UTF-8 encoding as the geolocation write, on
            // characteristic 0005.
            var IsoCountryCodeData = Encoding.UTF8.GetBytes(IsoCountryCode + '\0');
            bleDevice.Write(ServiceId, "04311000-0005-FFFF-2621-3775EDC659AD", IsoCountryCodeData, cancellationToken);
            return IsoCountryCode;
        }

        public async Task<string> RetrieveHEPASerialAsync(IConnectedBleDevice bleDevice, CancellationToken cancellationToken)
        {
            await bleDevice.AwaitCharacteristicDiscovery(ServiceId, "04311000-0006-FFFF-2621-3775EDC659AD", cancellationToken).ConfigureAwait(false);
            var serialData = await bleDevice.ReadAsync(ServiceId, "04311000-0006-FFFF-2621-3775EDC659AD", cancellationToken);
            // HEPA and carbon serials use the same decoding and differ only in characteristic
            // (0006 and 0007).
            var serial = System.Text.Encoding.UTF8.GetString(serialData, 0, serialData.Length)?.Replace("\0", string.Empty);
            return serial;
        }

        public async Task<string> RetrieveCarbonSerialAsync(IConnectedBleDevice bleDevice, CancellationToken cancellationToken)
        {
            await bleDevice.AwaitCharacteristicDiscovery(ServiceId, "04311000-0007-FFFF-2621-3775EDC659AD", cancellationToken).ConfigureAwait(false);
            var serialData = await bleDevice.ReadAsync(ServiceId, "04311000-0007-FFFF-2621-3775EDC659AD", cancellationToken);
            var serial = System.Text.Encoding.UTF8.GetString(serialData, 0, serialData.Length)?.Replace("\0", string.Empty);
            return serial;
        }
    }
}
