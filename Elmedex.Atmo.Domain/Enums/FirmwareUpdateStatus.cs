namespace Elmedex.Atmo.Domain.Enums
{
    public enum FirmwareUpdateStatus : long
    {
        Idle = 0x0,

        /// <summary>
        /// Represents the "Began" status.
        /// </summary>
        Pending = 0x1,

        /// <summary>
        /// Retreiving the download satus is the first step of the process.
        /// </summary>
        RetreivingDownloadInfo = 0x00000002,

        /// <summary>
        /// Downloading firmware
        /// </summary>
        Downloading = 0x00000003,

        /// <summary>
        /// Verifying the fimrware image before applying it.
        /// </summary>
        Verifying = 0x00000004,

        /// <summary>
        /// Applying the firmwware image to the on device firmware. Once the
        /// firmware has been applied successfully, the device will then move
        /// to <see cref="WaitingForReboot"/>.
        /// </summary>
        Updating = 0x00000005,

        /// <summary>
        /// When the firmware has been applied sucessfully, the device will wait
        /// until HomeConnectivityManaget issues a reboot. The device doesn't
        /// explicitly restart to apply the new firmware.
        /// </summary>
        WaitingForReboot = 0x00000006,

        /// <summary>
        /// Represent the complete status. This only occurs afer the device
        /// has rebooted and is greater than <see cref="WaitingForReboot"/>.
        /// </summary>
        Complete = 0x00000007,

        /// <summary>
        /// Always represents some form of fault.
        /// </summary>
        Fault = 0x00000008,
    }
}
