/*
 * Byte-backed firmware update commands, so each value fits in one byte. Invalid is zero and so the
 * default. Erase and write have application and radio variants. Verify adds golden-image variants
 * for both areas. Update and revert also have a combined application-and-radio form.
 */
namespace Elmedex.Atmo.Domain.Networking.BLE.FirmwareUpdate.Enums
{
    using System;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Silences analyzer rule CA1720 for the Byte type name on this enum.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "Byte", Justification = "Hey Guys - AtmoConnect Nation. According to the documentation the manger uses this to determine which firmware area to work with (app/radio).")]
    public enum FirmwareUpdateCommand : Byte
    {
        Invalid = 0x0,
        EraseNvmApplicationArea = 0x1,
        EraseNvmRadioArea = 0x2,
        WriteNvmApplicationArea = 0x3,
        WriteNvmRadioArea = 0x4,
        VerifyNvmGoldenApplicationArea = 0x5,
        VerifyNvmApplicationArea = 0x6,
        VerifyNvmGoldenRadioArea = 0x7,
        VerifyNvmRadioArea = 0x8,
        UpdateApplicationFirmware = 0x9,
        UpdateRadioFirmware = 0xa,
        UpdateAppAndRadioFirmware = 0xb,
        RevertApplicationFirmwareToGoldenImage = 0xc,
        RevertRadioFirmwareToGoldenImage = 0xd,
        RevertAppAndRadioFirmwareToGoldenImages = 0xe,
    }
}
