/*
 * GATT characteristic UUID strings, grouped by service. Each group shares its service UUID from
 * Services except in the second field, where the service uses 0000 and its characteristics count
 * up from 0001. Because these are const, referencing assemblies inline their values and must be
 * rebuilt when a value changes.
 */
namespace Elmedex.Atmo.Domain.Networking.BLE.Constants
{
    public static class AtmoCharacteristics
    {
        public static class Status
        {
            /// <summary>
            /// Characteristics under the Status service, including the HEPA and carbon serial
            /// numbers.
            /// </summary>
            public const string SkyStatus = "04311000-0001-FFFF-2621-3775EDC659AD";
            public const string Error = "04311000-0002-FFFF-2621-3775EDC659AD";
            public const string UtcOffset = "04311000-0003-FFFF-2621-3775EDC659AD";
            public const string GeoLocation = "04311000-0004-FFFF-2621-3775EDC659AD";
            public const string IsoCountryCode = "04311000-0005-FFFF-2621-3775EDC659AD";
            public const string HepaSerial = "04311000-0006-FFFF-2621-3775EDC659AD";
            public const string CarbonSerial = "04311000-0007-FFFF-2621-3775EDC659AD";
        }

        public static class CommandAndControl
        {
            public const string RemoteButton = "04311002-0001-FFFF-2621-3775EDC659AD";
            public const string WiFiReset = "04311002-0002-FFFF-2621-3775EDC659AD";
        }

        /// <summary>
        /// Command, data and status characteristics that carry the firmware update exchange.
        /// </summary>
        public static class FirmwareUpdate
        {
            public const string Cmd = "04311003-0001-FFFF-2621-3775EDC659AD";
            public const string Data = "04311003-0002-FFFF-2621-3775EDC659AD";
            public const string FirmwareStatus = "04311003-0003-FFFF-2621-3775EDC659AD";
        }
    }
}
