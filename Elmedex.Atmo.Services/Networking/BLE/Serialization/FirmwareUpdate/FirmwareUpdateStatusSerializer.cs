/*
 * Maps firmware update status packets, where the first byte is the status code and an optional
 * second byte is the progress.
 */
using System.Linq;
using Elmedex.Atmo.Domain.Networking.BLE.FirmwareUpdate.Enums;
using Elmedex.Atmo.Domain.Networking.BLE.FirmwareUpdate.Models;
using Elmedex.ConEx.Services.Networking.BLE;

namespace Elmedex.Atmo.Services.Networking.BLE.Serialization.FirmwareUpdate
{
    public class FirmwareUpdateStatusSerializer : IBleSerializer<FirmwareUpdateStatus>
    {
        public FirmwareUpdateStatus Deserialize(byte[] data)
        {
            // A null or empty packet is read as CommandComplete.
            if (data == null || !data.Any())
            {
                return new FirmwareUpdateStatus(FirmwareUpdateStatusCode.CommandComplete);
            }

            var status = new FirmwareUpdateStatus((FirmwareUpdateStatusCode)data[0]);

            // A one-byte packet leaves Progress at whatever FirmwareUpdateStatus sets by default.
            if (data.Length > 1)
            {
                status.Progress = data[1];
            }
            return status;
        }

        public byte[] Serialize(FirmwareUpdateStatus status)
        {
            // Always writes two bytes, even when Progress was never set.
            return new[] { (byte)status.StatusCode, (byte)status.Progress };
        }
    }
}
