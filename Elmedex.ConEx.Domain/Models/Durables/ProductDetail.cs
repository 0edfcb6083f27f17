/*
 * Extends Product with fields for a detail view: an image link, app store links, an affiliate
 * market, a replacement-part flag and a nullable registration date, all mapped to camelCase JSON
 * keys.
 */
using System;
using Newtonsoft.Json;

namespace Elmedex.ConEx.Domain.Models.Durables
{
	public class ProductDetail : Product
	{
		[JsonProperty ("connectIdEnabled")]
		public bool ConnectIdEnabled { get; set; }

		[JsonProperty ("marketAffiliate")]
		public string MarketAffiliate { get; set; }

		[JsonProperty ("imageUrl")]
		public string ImageUrl { get; set; }

		[JsonProperty ("appleStoreUrl")]
		public string AppleStoreUrl { get; set; }

		/// <summary>
		/// The JSON key comes from the attribute, but C# callers must use this lowercase-first
		/// property name.
		/// </summary>
		[JsonProperty ("googlePlayStoreUrl")]
		public string googlePlayStoreUrl { get; set; }

		[JsonProperty ("isReplacementPart")]
		public bool IsReplacementPart { get; set; }

		[JsonProperty ("registrationDate")]
		public DateTime? RegistrationDate { get; set; }
	}
}
