/*
 * Checks how the gateway client builds requests and reads replies, using a FakeAuthService whose
 * handler captures each request and returns a canned reply. The tests cover posting JSON to the
 * versioned REST path, turning an error reply into ApiGatewayException, and downloading raw bytes
 * for a requested media type. Each test builds the client the same way: a config for the host, the
 * fake auth service, and a factory that wraps the auth service in an AwsHttpClient.
 */
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.ApiGateway;
using Elmedex.ConEx.Services.ApiGateway.Configuration;
using Elmedex.ConEx.Services.Client.AWS.ApiGateway;
using Elmedex.ConEx.Services.Client.Networking;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Elmedex.Tests.Clients
{
    public class AwsApiGatewayServiceTests
    {
        private class GatewayConfig : ApiGatewayConfig
        {
            public override string Host => "gateway.test";
        }

        private static AwsApiGatewayService Gateway(FakeAuthService auth) =>
            new AwsApiGatewayService(new GatewayConfig(), auth, a => new AwsHttpClient(a));

        private static HttpResponseMessage Reply(HttpStatusCode status, string json) =>
            new HttpResponseMessage(status) { Content = new StringContent(json, Encoding.UTF8, "application/json") };

        [Fact]
        public async Task Post_sends_json_to_the_versioned_path_and_reads_the_reply()
        {
            HttpRequestMessage sent = null;
            string sentBody = null;
            var gateway = Gateway(new FakeAuthService((request, body) =>
            {
                sent = request;
                sentBody = body;
                return Reply(HttpStatusCode.OK, "{\"ThingId\":\"t-1\"}");
            }));

            // The anonymous object is sent as JSON, and its property names are kept as written.
            var reply = await gateway.PostAsync<JObject>("things/pair", new { SerialNumber = "SN1" });

            Assert.Equal(HttpMethod.Post, sent.Method);
            // The relative path goes after the configured host under the /rest/v1/ prefix, over
            // HTTPS.
            Assert.Equal("https://gateway.test/rest/v1/things/pair", sent.RequestUri.ToString());
            Assert.Equal("SN1", (string)JObject.Parse(sentBody)["SerialNumber"]);
            Assert.Equal("t-1", (string)reply["ThingId"]);
        }

        [Fact]
        public async Task An_error_reply_becomes_a_gateway_exception_with_status_and_code()
        {
            // Pairing tells "already paired with another user" apart by the code 1890.
            var gateway = Gateway(new FakeAuthService((request, body) =>
                Reply(HttpStatusCode.Conflict, "{\"message\":\"paired\",\"status\":\"Conflict\",\"code\":1890,\"description\":\"other user\"}")));

            // The 409 status with a JSON error body must throw instead of returning a parsed
            // object.
            var ex = await Assert.ThrowsAsync<ApiGatewayException>(() => gateway.GetAsync<JObject>("things"));

            Assert.Equal(HttpStatusCode.Conflict, ex.HttpStatusCode);
            Assert.Equal(1890, ex.Code);
            // HttpStatusCode comes from the response status and Code from the JSON code field,
            // while the message field becomes the exception's Message.
            Assert.Equal("paired", ex.Message);
        }

        [Fact]
        public async Task Download_asks_for_the_given_type_and_returns_the_bytes()
        {
            var gateway = Gateway(new FakeAuthService((request, body) =>
            {
                // The Accept header must be exactly the media type passed to DownloadAsync.
                Assert.Equal("image/png", request.Headers.Accept.ToString());
                return new HttpResponseMessage(HttpStatusCode.OK) { Content = new ByteArrayContent(new byte[] { 1, 2, 3 }) };
            }));

            Assert.Equal(new byte[] { 1, 2, 3 }, await gateway.DownloadAsync("aqi/map.png", default, "image/png"));
        }
    }
}
