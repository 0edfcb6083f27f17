/*
 * Attributes read from JSON: a default client id, thing and type names, an integer version, and a
 * free-form string-to-string dictionary that stays null when its key is absent.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

namespace Elmedex.ConEx.Domain.Models.Things
{
	public class ThingAttributes
	{
		[JsonProperty ("defaultClientId")]
		public string DefaultClientId { get; set; }

		[JsonProperty ("thingName")]
		public string ThingName { get; set; }

		[JsonProperty ("thingTypeName")]
		public string ThingTypeName { get; set; }

		[JsonProperty ("attributes")]
		public Dictionary<string,string> Attributes { get; set; }

		[JsonProperty ("version")]
		public int Version { get; set; }
	}
}
