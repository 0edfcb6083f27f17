/*
 * Link types with fixed values; the default is Bluetooth, not None.
 */
namespace Elmedex.Atmo.Domain.Enums
{
    public enum ConnectionType
    {
        Bluetooth = 0,
        Cloud = 1,
        None = 2,
    }
}
