/*
 * A service contract tied to a serial number and an order number. Its order, start and end dates
 * are nullable so that missing JSON values stay null. Product holds a collection of these as
 * ServiceContracts.
 */
using System;
using Newtonsoft.Json;

namespace Elmedex.ConEx.Domain.Models.Durables
{
	public class ServiceContract
	{
		[JsonProperty ("id")]
		public Guid Id { get; set; }

		[JsonProperty ("serialNumber")]
		public string SerialNumber { get; set; }

		[JsonProperty ("orderNumber")]
		public string OrderNumber { get; set; }

		[JsonProperty ("orderDate")]
		public DateTime? OrderDate { get; set; }

		[JsonProperty ("startDate")]
		public DateTime? StartDate { get; set; }

		[JsonProperty ("endDate")]
		public DateTime? EndDate { get; set; }
	}
}
