/*
 * Contact record carried by Registration.Contact and mapped by Newtonsoft.Json to the camelCase
 * keys given on each property. It holds name parts, a postal address, email and phone, plus a Guid
 * id and a party identifier.
 */
using System;
using Newtonsoft.Json;

namespace Elmedex.ConEx.Domain.Models.Durables
{
	public class ContactInfo
	{
		[JsonProperty ("id")]
		public Guid Id { get; set; }

		[JsonProperty ("partyId")]
		public string PartyId { get; set; }

		[JsonProperty ("firstName")]
		public string FirstName { get; set; }

		[JsonProperty ("middleName")]
		public string MiddleName { get; set; }

		[JsonProperty ("lastName")]
		public string LastName { get; set; }

		[JsonProperty ("address1")]
		public string Address1 { get; set; }

		[JsonProperty ("address2")]
		public string Address2 { get; set; }

		[JsonProperty ("city")]
		public string City { get; set; }

		[JsonProperty ("state")]
		public string State { get; set; }

		[JsonProperty ("zip")]
		public string Zip { get; set; }

		[JsonProperty ("country")]
		public string Country { get; set; }

		[JsonProperty ("email")]
		public string Email { get; set; }

		[JsonProperty ("phoneNumber")]
		public string PhoneNumber { get; set; }

		/// <summary>
		/// AboNumber and ServicingAboNumber are kept as plain strings. Nothing here parses,
		/// validates or relates them to each other.
		/// </summary>
		[JsonProperty ("aboNumber")]
		public string AboNumber { get; set; }

		[JsonProperty ("servicingAboNumber")]
		public string ServicingAboNumber { get; set; }
	}
}
