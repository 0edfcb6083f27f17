/*
 * Holds two untyped JSON dictionaries, thingInfo and userInfo. Both are virtual, so subclasses can
 * override them.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

namespace Elmedex.ConEx.Domain.Models.Things
{
	public class ThingInfo
	{
		[JsonProperty ("thingInfo")]
		public virtual IDictionary<string, object> Thing { get; set; }

		[JsonProperty ("userInfo")]
		public virtual IDictionary<string, object> User { get; set; }
	}
}
