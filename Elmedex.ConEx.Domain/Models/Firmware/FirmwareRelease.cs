/*
 * Firmware release metadata read from JSON. The release date arrives as a long seconds value, and
 * the FirmwareReleaseDate property converts it lazily through the ToEpochDateTime extension.
 */
using System;
using Elmedex.ConEx.Domain.Extensions;
using Newtonsoft.Json;

namespace Elmedex.ConEx.Domain.Models.Firmware
{
	public class FirmwareRelease
	{
		/// <summary>
		/// Caches the converted date, with default(DateTime) meaning it has not been computed yet.
		/// </summary>
		private DateTime _firmwareReleaseDate;

		[JsonProperty ("hardwareVersion")]
		public string HardwareVersion { get; set; }

		[JsonProperty ("firmwareReleaseId")]
		public long FirmwareReleaseId { get; set; }

		[JsonProperty ("thingType")]
		public string ThingType { get; set; }

		[JsonProperty ("firmwareVersion")]
		public string FirmwareVersion { get; set; }

		[JsonProperty ("cohort")]
		public string Cohort { get; set; }

		[JsonProperty ("versionMatchPercentage")]
		public int VersionMatchPercentage { get; set; }

		[JsonProperty ("firmwareReleaseDate")]
		public long FirmwareReleaseDate_Seconds { get; set; }

		public DateTime FirmwareReleaseDate {
			get {
				// After the first non-default result is cached, later changes to
				// FirmwareReleaseDate_Seconds are not reflected in this property.
				if (_firmwareReleaseDate == default (DateTime)) {
					return _firmwareReleaseDate = FirmwareReleaseDate_Seconds.ToEpochDateTime ();
				}
				return _firmwareReleaseDate;
			}
		}
	}
}
