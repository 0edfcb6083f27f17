namespace Elmedex.Atmo.Domain.Networking.BLE.FirmwareUpdate.Enums
{
    /// <summary>
    /// The format below is derived from the documentation provided by Texas Instruments.
    /// http://www.ti.com/lit/an/swra101a/swra101a.pdf
    /// </summary>
    public enum IntelHexRecordType
    {
        Data = 0x00,
        EndOfFile = 0x01,
        ExtendedSegmentAddress = 0x02,
        ExtendedLinearAddress = 0x04,
        StartLinearAddress = 0x05
    }
}
