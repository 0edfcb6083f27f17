/*
 * GATT service UUID strings; their first field matches the groups in AtmoCharacteristics.
 */
namespace Elmedex.Atmo.Domain.Networking.BLE.Constants
{
    public static class Services
    {
        public const string Status = "04311000-0000-FFFF-2621-3775EDC659AD";
        public const string CommandAndControl = "04311002-0000-FFFF-2621-3775EDC659AD";
        public const string FirmwareUpdate = "04311003-0000-FFFF-2621-3775EDC659AD";
    }
}
