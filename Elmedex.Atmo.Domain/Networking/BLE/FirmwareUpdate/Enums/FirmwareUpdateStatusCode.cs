/*
 * Update status codes valued zero to seven in order; Invalid is the default.
 */
namespace Elmedex.Atmo.Domain.Networking.BLE.FirmwareUpdate.Enums
{
    public enum FirmwareUpdateStatusCode
    {
        Invalid,
        Busy,
        CommandAccepted,
        CommandRejected,
        CommandInProgress,
        CommandComplete,
        CommandFailed,
        InvalidDataAddress,
    }
}
