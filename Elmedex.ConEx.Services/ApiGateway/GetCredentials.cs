/*
 * Names the endpoint that returns the signed-in user's credentials and the reply shape that holds
 * two credential sets.
 */
using Elmedex.ConEx.Domain.Models.Users;
using Newtonsoft.Json;

namespace Elmedex.ConEx.Services.ApiGateway
{
    public static class GetCredentials
    {
        public static string BuildUrl()
        {
            return "users/credentials";
        }


        public class Response
        {
            /// <summary>
            /// JsonRequired makes deserialization fail if either "Credentials" or "OpenId" is
            /// missing from the reply.
            /// </summary>
            [JsonRequired]
            [JsonProperty("Credentials")]
            public StsCredentials StsCredentials { get; set; }

            [JsonRequired]
            [JsonProperty("OpenId")]
            public OpenIdCredentials OpenIdCredentials { get; set; }
        }
    }
}
