/*
 * A cloud-side thing that extends Thing with a type, an id, a broker, a shadow, an info block and
 * metrics. Most setters go through the inherited SetProperty. ThingType, ThingId and Broker are
 * JsonRequired, so JSON missing any of them fails to deserialize. The second constructor fills a
 * new instance from any ICloudThing.
 */
using System.Collections.Generic;
using Elmedex.ConEx.Domain.Models.Durables;
using Newtonsoft.Json;

namespace Elmedex.ConEx.Domain.Models.Things
{
	public class CloudThing : Thing, ICloudThing
	{
		string _thingType;
		[JsonProperty ("thingType"), JsonRequired]
		public string ThingType
		{
			get => _thingType;
			set => SetProperty (ref _thingType, value);
		}

		ThingShadow _shadow;
		[JsonProperty ("shadow")]
		public ThingShadow Shadow
		{
			get => _shadow;
			set => SetProperty (ref _shadow, value);
		}

		string _thingId;
		[JsonProperty ("thingId"), JsonRequired]
		public string ThingId
		{
			get => _thingId;
			set => SetProperty (ref _thingId, value);
		}

		string _broker;
		[JsonProperty ("broker"), JsonRequired]
		public string Broker
		{
			get => _broker;
			set => SetProperty (ref _broker, value);
		}

		ThingInfo _info;
		[JsonProperty ("info")]
		public ThingInfo Info
		{
			get => _info;
			set => SetProperty (ref _info, value);
		}

		/// <summary>
		/// Unlike its neighbours, this is a plain auto-property, so assigning it does not go
		/// through SetProperty.
		/// </summary>
		[JsonProperty ("thing")]
		public ThingAttributes Thing { get; set; }

		List<MetricItem> _metrics;
		[JsonProperty ("metrics")]
		public List<MetricItem> Metrics
		{
			get => _metrics;
			set => SetProperty (ref _metrics, value);
		}
		public CloudThing()
		{

		}

		/// <summary>
		/// Copies the seven ICloudThing properties, but not the Id or Name inherited from Thing. A
		/// null argument throws NullReferenceException on the first access.
		/// </summary>
		public CloudThing(ICloudThing cloudThing)
		{
			ThingType = cloudThing.ThingType;
			ThingId = cloudThing.ThingId;
			Broker = cloudThing.Broker;
			Thing = cloudThing.Thing;
			Shadow = cloudThing.Shadow;
			Info = cloudThing.Info;
			Metrics = cloudThing.Metrics;
		}
	}
}
