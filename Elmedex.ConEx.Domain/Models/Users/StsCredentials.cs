/*
 * Credential set read from the JSON keys AccessKeyId, SecretAccessKey, SessionToken and
 * Expiration, with the expiration parsed into a DateTime.
 */
using System;

using Newtonsoft.Json;

namespace Elmedex.ConEx.Domain.Models.Users
{
	public class StsCredentials
	{
		[JsonProperty ("AccessKeyId")]
		public string AccessKey { get; set; }

		[JsonProperty ("SecretAccessKey")]
		public string SecretKey { get; set; }

		[JsonProperty ("SessionToken")]
		public string SessionToken { get; set; }

		[JsonProperty ("Expiration")]
		public DateTime Expiration { get; set; }
	}
}
