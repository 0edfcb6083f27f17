/*
 * UUID strings of the GATT characteristics used over Bluetooth, nested by the service they belong
 * to so a lookup can pair a service constant with one of these.
 */
namespace Elmedex.ConEx.Domain.Networking.BLE.Constants
{
    public static class Characteristics
    {
        /// <summary>
        /// Custom 128-bit UUIDs here share the -FFFF-2621-3775EDC659AD suffix. The first field
        /// 04315100 matches Services.Authentication, and the second field numbers each
        /// characteristic (0001, 0002).
        /// </summary>
        public static class Authentication
        {
            public const string TxBuffer = "04315100-0001-FFFF-2621-3775EDC659AD";
            public const string RxBuffer = "04315100-0002-FFFF-2621-3775EDC659AD";
        }

        /// <summary>
        /// Standard 16-bit Bluetooth assigned numbers for the Device Information service, written
        /// in short form, so a plain string comparison against full 128-bit UUIDs would not match
        /// them as written.
        /// </summary>
        public static class DeviceInformation
        {
            public const string SerialNumber = "2A25";
            public const string FirmwareRevision = "2A26";
            public const string HardwareRevision = "2A27";
            public const string SoftwareRevision = "2A28";
        }

        /// <summary>
        /// Numbering in this group starts at 0002; 0001 is not used by this class.
        /// </summary>
        public static class Diagnostics
        {
            public const string TxData = "04315300-0002-FFFF-2621-3775EDC659AD";
            public const string RxData = "04315300-0003-FFFF-2621-3775EDC659AD";
        }

        public static class Networking
        {
            /// <summary>
            /// First field 04315210 matches Services.Networking, with characteristics numbered 0001
            /// and 0002.
            /// </summary>
            public const string NetworkParams = "04315210-0001-FFFF-2621-3775EDC659AD";
            public const string NetworkStatus = "04315210-0002-FFFF-2621-3775EDC659AD";
        }

        public static class Provisioning
        {
            /// <summary>
            /// Seven characteristics under the 04315200 provisioning service, numbered 0001 to 0007
            /// in the second field.
            /// </summary>
            public const string StartProvisioning = "04315200-0001-FFFF-2621-3775EDC659AD";
            public const string NearbyNetworks = "04315200-0002-FFFF-2621-3775EDC659AD";
            public const string RequestScan = "04315200-0003-FFFF-2621-3775EDC659AD";
            public const string DesiredNetwork = "04315200-0004-FFFF-2621-3775EDC659AD";
            public const string RequestProofToken = "04315200-0005-FFFF-2621-3775EDC659AD";
            public const string RequestFactoryReset = "04315200-0006-FFFF-2621-3775EDC659AD";
            public const string RequestStatus = "04315200-0007-FFFF-2621-3775EDC659AD";
        }

        public static class Telemetry
        {
            public const string CommandRequest = "04311001-0001-FFFF-2621-3775EDC659AD";
            public const string ResponseBuffer = "04311001-0002-FFFF-2621-3775EDC659AD";
        }
    }
}
