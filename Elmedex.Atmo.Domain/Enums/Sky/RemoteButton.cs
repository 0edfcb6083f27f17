/*
 * Sky button codes as 16-bit values; some names share the Mini's codes, others differ, so never
 * cast between the two enums.
 */
namespace Elmedex.Atmo.Domain.Enums.Sky
{
    public enum RemoteButton : ushort
    {
        /// <summary>
        /// Proximity is zero, so an unset button value reads as Proximity.
        /// </summary>
        Proximity = 0x0000,
        Power = 0x0100,
        Manual = 0x0200,
        Auto = 0x0300,
        Turbo = 0x0400,
        Night = 0x0500,
        FilterResetHold = 0x0605,
        WiFi = 0x0700,
        WiFiHold = 0x0705,
        WiFiLongHold = 0x070A,
        SystemStatus = 0x0800,
        BLE = 0x0900,
        BLEHold = 0x0905,
        Speed1 = 0x0A00,
        Speed2 = 0x0B00,
        Speed3 = 0x0C00,
        Speed4 = 0x0D00,
        Speed5 = 0x0E00,
        /// <summary>
        /// 0x8000 is Auto on the Mini but DeviceRestart here.
        /// </summary>
        DeviceRestart = 0x8000,
        ResetToFactoryDefaults = 0x8100,
        ChildLock = 0x8203,
    }
}
