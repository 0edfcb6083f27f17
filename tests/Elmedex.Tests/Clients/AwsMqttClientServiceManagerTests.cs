/*
 * Tests how the MQTT client manager builds a presigned WebSocket URL from the context's STS
 * credentials, and when it refuses to create a client. The signature test takes the date and
 * signed query out of the URL itself. It recomputes the SigV4 signature with the AWS SDK signer
 * and compares the two. The other tests pass a counting factory to show that no client is created
 * for an empty broker or a host that is not an AWS IoT host.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Amazon.Runtime.Internal.Auth;
using Elmedex.ConEx.Domain;
using Elmedex.ConEx.Services.Client.AWS.Networking.Mqtt;
using Elmedex.ConEx.Services.Encryption;
using Elmedex.ConEx.Services.Networking.Mqtt;
using Xunit;

namespace Elmedex.Tests.Clients
{
    public class AwsMqttClientServiceManagerTests
    {
        private const string Host = "a1b2c3-ats.iot.eu-west-1.amazonaws.com";

        /// <summary>
        /// The credentials are set on the context before the manager is built. The session token
        /// contains /, + and = so the tests can check its percent-encoding.
        /// </summary>
        private static AwsMqttClientServiceManager Manager(Func<string, IMqttClientService> factory = null)
        {
            var context = new BaseContext();
            context.StsCredentials.AccessKey = "AKIDEXAMPLE";
            context.StsCredentials.SecretKey = "wJalrXUtnFEMI/K7MDENG+bPxRfiCYEXAMPLEKEY";
            context.StsCredentials.SessionToken = "token/with+slash=";
            return new AwsMqttClientServiceManager(context, new CryptoService(), factory);
        }

        [Fact]
        public void The_connection_url_carries_a_valid_signature_v4_and_the_session_token()
        {
            // The host is passed upper-cased, so the URL prefix and the signature check show it is
            // used in lower case.
            var url = Manager().GetConnectionUrl(Host.ToUpperInvariant());

            Assert.StartsWith($"wss://{Host}/mqtt?X-Amz-Algorithm=AWS4-HMAC-SHA256&X-Amz-Credential=AKIDEXAMPLE%2F", url);
            // The token comes last, encoded as %2F, %2B and %3D.
            Assert.EndsWith("&X-Amz-Security-Token=token%2Fwith%2Bslash%3D", url);

            // Check the signature with the AWS SDK's own signer over the signed part of the query.
            var query = new Uri(url).Query.TrimStart('?');
            // Everything before the signature parameter is the signed query, so the security token
            // after it is not signed.
            var signedQuery = query.Substring(0, query.IndexOf("&X-Amz-Signature=", StringComparison.Ordinal));
            var signature = query.Split('&').Single(p => p.StartsWith("X-Amz-Signature=")).Split('=')[1];
            // The date is parsed as UTC so the signer derives its signing key for the same day the
            // manager used.
            var date = DateTime.ParseExact(query.Split('&').Single(p => p.StartsWith("X-Amz-Date=")).Split('=')[1],
                "yyyyMMddTHHmmssZ", CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);

            // The query's parameters are already in canonical order and encoding.
            var canonicalRequest = $"GET\n/mqtt\n{signedQuery}\nhost:{Host}\n\nhost\n{AWS4Signer.EmptyBodySha256}";
            // The eu-west-1 region, taken from the host, and the iotdevicegateway service name
            // must match what the manager signed with.
            var expected = AWS4Signer.ComputeSignature("AKIDEXAMPLE", "wJalrXUtnFEMI/K7MDENG+bPxRfiCYEXAMPLEKEY",
                "eu-west-1", date, "iotdevicegateway", "host", canonicalRequest);

            Assert.Equal(expected.Signature, signature);
        }

        [Theory]
        [InlineData("")]
        public async Task A_broker_that_is_not_an_aws_host_gives_no_client(string broker)
        {
            var created = 0;
            var manager = Manager(url => { created++; return null; });

            // An empty broker gives null without calling the factory.
            Assert.Null(await manager.GetMqttClientService(broker, CancellationToken.None));
            Assert.Equal(0, created);
        }

        [Fact]
        public async Task A_broker_that_is_not_an_aws_host_fails_with_the_format_error()
        {
            var created = 0;
            var manager = Manager(url => { created++; return null; });

            // A host that is not an AWS IoT host throws FormatException instead of returning null,
            // and the zero count shows this happens before any client is created.
            await Assert.ThrowsAsync<FormatException>(() => manager.GetMqttClientService("localhost", CancellationToken.None));
            Assert.Equal(0, created);
        }
    }
}
