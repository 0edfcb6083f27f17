/*
 * One file within a firmware release. JsonRequired makes deserialization throw if name, version or
 * typeCode is missing or null, while url may be absent.
 */
using Newtonsoft.Json;

namespace Elmedex.ConEx.Domain.Models.Firmware
{
	public class FirmwareReleaseFile
	{
		[JsonProperty ("name"), JsonRequired]
		public string Name { get; set; }

		[JsonProperty ("version"), JsonRequired]
		public string Version { get; set; }

		[JsonProperty ("typeCode"), JsonRequired]
		public string TypeCode { get; set; }

		[JsonProperty ("url")]
		public string Url { get; set; }
	}
}
