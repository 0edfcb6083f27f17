/*
 * BLE status message with a status code fixed at construction and an integer Progress that can be
 * changed later.
 */
using Elmedex.ConEx.Domain.Networking.BLE.Serialization;
using Elmedex.Atmo.Domain.Networking.BLE.FirmwareUpdate.Enums;

namespace Elmedex.Atmo.Domain.Networking.BLE.FirmwareUpdate.Models
{
	public class FirmwareUpdateStatus : IBleSerializable
	{
		public FirmwareUpdateStatusCode StatusCode { get; private set; }
		/// <summary>
		/// Stays writable after construction and is 0 until assigned.
		/// </summary>
		public int Progress { get; set; }

		public FirmwareUpdateStatus(FirmwareUpdateStatusCode statusCode)
		{
			StatusCode = statusCode;
		}
	}
}
