/*
 * Describes a durable product as delivered in JSON: its serial number, registration state, sale
 * and warranty details, and its service contracts. Date fields are nullable, so absent or null
 * JSON values stay null rather than becoming DateTime.MinValue. ProductDetail builds on it with
 * display and store fields.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Elmedex.ConEx.Domain.Models.Durables
{
	public class Product
	{
		[JsonProperty ("serialNumber")]
		public string SerialNumber { get; set; }
		/// <summary>
		/// Registered is a separate flag from the Registration object below, and nothing in this
		/// class keeps the two consistent.
		/// </summary>
		[JsonProperty ("registered")]
		public bool Registered { get; set; }

		// Warranty Detail stuff
		[JsonProperty ("productSku")]
		public string ProductSku { get; set; }

		[JsonProperty ("countryCode")]
		public string CountryCode { get; set; }

		[JsonProperty ("productName")]
		public string ProductName { get; set; }

		[JsonProperty ("dateOfSale")]
		public DateTime? DateOfSale { get; set; }

		[JsonProperty ("dateOfShipment")]
		public DateTime? DateOfShipment { get; set; }

		[JsonProperty ("warrantyStart")]
		public DateTime? WarrantyStart { get; set; }

		[JsonProperty ("warrantyEnd")]
		public DateTime? WarrantyEnd { get; set; }

		[JsonProperty ("orderNumber")]
		public string OrderNumber { get; set; }

		[JsonProperty ("invoiceNumber")]
		public string InvoiceNumber { get; set; }

		[JsonProperty ("isConsumable")]
		public bool IsConsumable { get; set; }

		[JsonProperty ("registration")]
		public Registration Registration { get; set; }

		[JsonProperty ("isRegisterable")]
		public bool IsRegisterable { get; set; }

		/// <summary>
		/// Declared as IEnumerable, so the serializer picks the concrete collection. The property
		/// stays null when the key is absent from the JSON.
		/// </summary>
		[JsonProperty("serviceContracts")]
		public IEnumerable<ServiceContract> ServiceContracts { get; set; }
	}
}
