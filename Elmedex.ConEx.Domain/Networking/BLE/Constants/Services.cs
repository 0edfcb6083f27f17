/*
 * UUID strings of the GATT services. DeviceInformation is the standard 16-bit short id 180A; the
 * others are 128-bit strings sharing one suffix, with 0000 as their second field where
 * characteristics use nonzero numbers.
 */
namespace Elmedex.ConEx.Domain.Networking.BLE.Constants
{
    public static class Services
    {
        public const string DeviceInformation = "180A";
        public const string Networking = "04315210-0000-FFFF-2621-3775EDC659AD";
        public const string Telemetry = "04311001-0000-FFFF-2621-3775EDC659AD";
        public const string Authentication = "04315100-0000-FFFF-2621-3775EDC659AD";
        public const string Provisioning = "04315200-0000-FFFF-2621-3775EDC659AD";
        public const string Diagnostics = "04315300-0000-FFFF-2621-3775EDC659AD";

    }
}
