/*
 * Holds an identity id and a token. IsPopulated is true only when both are non-null and non-empty.
 */
using Newtonsoft.Json;

namespace Elmedex.ConEx.Domain.Models.Users
{
    public class OpenIdCredentials
    {
        public bool IsPopulated => !string.IsNullOrEmpty(IdentityId) && !string.IsNullOrEmpty(Token);

        [JsonProperty("IdentityId")] public string IdentityId { get; set; }
        [JsonProperty("Token")] public string Token { get; set; }
    }
}
