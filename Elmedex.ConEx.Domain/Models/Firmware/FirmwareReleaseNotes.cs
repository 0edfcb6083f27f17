/*
 * Release notes for one firmware version, with each note kept as a separate string in an ordered
 * list.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
namespace Elmedex.ConEx.Domain.Models.Firmware
{
	public class FirmwareReleaseNotes
	{
		[JsonProperty ("version")]
		public string Version { get; set; }

		[JsonProperty ("releaseNotes")]
		public IList<string> ReleaseNotes { get; set; }
	}
}
