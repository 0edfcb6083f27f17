/*
 * Links a serial number, and optionally a parent serial number, to a nullable registration date
 * and the ContactInfo of whoever registered it.
 */
using System;
using Newtonsoft.Json;

namespace Elmedex.ConEx.Domain.Models.Durables
{
	public class Registration
	{
		[JsonProperty ("id")]
		public Guid Id { get; set; }

		[JsonProperty ("serialNumber")]
		public string SerialNumber { get; set; }

		[JsonProperty ("parentSerialNumber")]
		public string ParentSerialNumber { get; set; }

		[JsonProperty ("registrationDate")]
		public DateTime? RegistrationDate { get; set; }

		[JsonProperty ("contact")]
		public ContactInfo Contact { get; set; }
	}
}
