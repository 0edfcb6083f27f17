/*
 * Progress report for one firmware update command, holding a completed fraction.
 */
using System;
using Elmedex.Atmo.Domain.Networking.BLE.FirmwareUpdate.Enums;

namespace Elmedex.Atmo.Domain.Networking.BLE.FirmwareUpdate.Models
{
	public class FirmwareUpdateProgress
	{
		public FirmwareUpdateCommand Command { get; private set; }
		public double Progress { get; private set; }

		/// <summary>
		/// Progress is a fraction from 0 to 1 inclusive, so 0.5 means halfway. Values outside that
		/// range throw before any property is set.
		/// </summary>
		public FirmwareUpdateProgress(FirmwareUpdateCommand command, double progress)
		{
			if (progress < 0 || progress > 1)
			{
				throw new ArgumentOutOfRangeException("progress", "Progress must be between 0 and 1");
			}

			Command = command;
			Progress = progress;
		}
	}
}
