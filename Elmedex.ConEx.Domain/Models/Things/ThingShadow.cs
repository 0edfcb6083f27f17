/*
 * Holds a thing's shadow payload as a raw, unparsed string.
 */
using Newtonsoft.Json;
namespace Elmedex.ConEx.Domain.Models.Things
{
	public class ThingShadow
	{
		[JsonProperty ("payload")]
		public string Payload { get; set; }
	}
}
