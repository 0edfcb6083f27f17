/*
 * Five update actions; FirmwareUpdateCommand has per-area variants of each.
 */
namespace Elmedex.Atmo.Domain.Networking.BLE.FirmwareUpdate.Enums
{
    public enum FirmwareUpdateAction
    {
        Erase,
        Write,
        Verify,
        Update,
        Revert,
    }
}
