/*
 * Mini button codes as 16-bit values; some names match Sky's codes and others differ, so never
 * cast between the two enums.
 */
namespace Elmedex.Atmo.Domain.Enums.Mini
{
    public enum RemoteButton : ushort
    {
        Power = 0x0100,
        FilterResetHold = 0x0605,
        SystemStatus = 0x0800,
        Auto = 0x8000,
        Manual = 0x8100,
        Night = 0x8200,
        Speed1 = 0x8300,
        Speed2 = 0x8400,
        Speed3 = 0x8500,
        WiFi = 0x8600,
        /// <summary>
        /// Hold and long hold keep WiFi's high byte and change only the low byte.
        /// </summary>
        WiFiHold = 0x8605,
        WiFiLongHold = 0x860A,
        BLE = 0x8700,
        BLEHold = 0x8705,
        DeviceRestart = 0x8800,
        RestoreToFactoryDefaults = 0x8900,
        ChildLock = 0x8A03,
    }
}
