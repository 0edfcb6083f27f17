/*
 * Connection lifecycle states; Disconnected is zero and so the default value.
 */
namespace Elmedex.Atmo.Domain.Enums
{
    public enum ConnectionState
    {
        Disconnected,
        Searching,
        Connecting,
        Connected,
        FirmwareUpdating,
        Reconnecting,
    }
}
