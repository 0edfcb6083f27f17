using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using CloudServer;
using MQTTnet;
using Xunit;

namespace Elmedex.Tests.Cloud
{
    public class CloudServerTests : IAsyncLifetime
    {
        const string Redirect = "app://loginRedirect";
        CloudApp.Running _cloud;
        HttpClient _http;

        public async Task InitializeAsync()
        {
            var ca = Path.Combine(Path.GetTempPath(), "cloud-ca-" + Guid.NewGuid().ToString("N"));
            _cloud = await CloudApp.StartAsync(new[] { "--urls", "https://127.0.0.1:0", "--proxy-port", "0", "--ca-dir", ca });
            // As the app would run: every host goes through the stand-in proxy, and only its CA is trusted.
            _http = new HttpClient(new HttpClientHandler
            {
                Proxy = new WebProxy("http://127.0.0.1:" + _cloud.Proxy.Port), UseProxy = true, AllowAutoRedirect = false,
                ServerCertificateCustomValidationCallback = (_, cert, _, _) => _cloud.Certs.Trusts(cert),
            });
        }

        public async Task DisposeAsync()
        {
            _http.Dispose();
            await _cloud.App.StopAsync();
        }

        static string B64(byte[] b) => Convert.ToBase64String(b).TrimEnd('=').Replace('+', '-').Replace('/', '_');

        static byte[] Unb64(string s)
        {
            s = s.Replace('-', '+').Replace('_', '/');
            return Convert.FromBase64String(s + new string('=', (4 - s.Length % 4) % 4));
        }

        Task<HttpResponseMessage> PostForm(string url, Dictionary<string, string> form) => _http.PostAsync(url, new FormUrlEncodedContent(form));

        async Task<JsonObject> Json(HttpResponseMessage r) => JsonNode.Parse(await r.Content.ReadAsStringAsync()).AsObject();

        /// <summary>Makes an account, signs in through the sign-in page and trades the code for tokens.</summary>
        async Task<JsonObject> SignInAsync(string user, string verifier = "verifier-0123456789-0123456789-0123456789")
        {
            var discovery = await Json(await _http.GetAsync("https://id.corp.example/.well-known/openid-configuration"));
            await PostForm("https://id.corp.example/register", new() { ["username"] = user, ["password"] = "secret", ["email"] = user + "@mail.test" });
            var form = new Dictionary<string, string>
            {
                ["client_id"] = "app", ["redirect_uri"] = Redirect, ["response_type"] = "code", ["state"] = "s1", ["nonce"] = "n1",
                ["code_challenge"] = B64(SHA256.HashData(Encoding.ASCII.GetBytes(verifier))), ["code_challenge_method"] = "S256",
                ["username"] = user, ["password"] = "secret",
            };
            var login = await PostForm((string)discovery["authorization_endpoint"], form);
            Assert.Equal(HttpStatusCode.Redirect, login.StatusCode);
            var back = login.Headers.Location.OriginalString;
            Assert.StartsWith(Redirect + "?code=", back);
            Assert.EndsWith("&state=s1", back);
            var code = Uri.UnescapeDataString(back.Split("code=")[1].Split('&')[0]);
            var token = new Dictionary<string, string> { ["grant_type"] = "authorization_code", ["code"] = code, ["code_verifier"] = verifier, ["redirect_uri"] = Redirect, ["client_id"] = "app" };
            var tokens = await PostForm((string)discovery["token_endpoint"], token);
            Assert.Equal(HttpStatusCode.OK, tokens.StatusCode);
            // A code is good for one exchange only.
            Assert.Equal(HttpStatusCode.BadRequest, (await PostForm((string)discovery["token_endpoint"], token)).StatusCode);
            return await Json(tokens);
        }

        [Fact]
        public async Task SignIn_GivesSignedTokensThatOpenTheApi()
        {
            var wrong = await PostForm("https://id.corp.example/authorize", new() { ["redirect_uri"] = Redirect, ["username"] = "nobody", ["password"] = "x" });
            Assert.Equal(HttpStatusCode.OK, wrong.StatusCode);
            Assert.Contains("not right", await wrong.Content.ReadAsStringAsync());

            var tokens = await SignInAsync("ann");
            var idToken = ((string)tokens["id_token"]).Split('.');
            var key = (await Json(await _http.GetAsync("https://id.corp.example/jwks")))["keys"][0];
            using var rsa = RSA.Create(new RSAParameters { Modulus = Unb64((string)key["n"]), Exponent = Unb64((string)key["e"]) });
            Assert.True(rsa.VerifyData(Encoding.ASCII.GetBytes(idToken[0] + "." + idToken[1]), Unb64(idToken[2]), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
            var claims = JsonNode.Parse(Unb64(idToken[1]));
            Assert.Equal("n1", (string)claims["nonce"]);
            Assert.Equal("ann", (string)claims["displayUsername"]);
            Assert.False(string.IsNullOrEmpty((string)claims["partyId"]));

            var credentials = new HttpRequestMessage(HttpMethod.Get, "https://conex-api.corp.example/rest/v1/users/credentials");
            Assert.Equal(HttpStatusCode.Unauthorized, (await _http.SendAsync(credentials)).StatusCode);
            credentials = new HttpRequestMessage(HttpMethod.Get, credentials.RequestUri) { Headers = { Authorization = new AuthenticationHeaderValue("Bearer", (string)tokens["access_token"]) } };
            var sts = await Json(await _http.SendAsync(credentials));
            Assert.False(string.IsNullOrEmpty((string)sts["Credentials"]["SessionToken"]));

            var refresh = new Dictionary<string, string> { ["grant_type"] = "refresh_token", ["refresh_token"] = (string)tokens["refresh_token"], ["client_id"] = "app" };
            Assert.Equal(HttpStatusCode.OK, (await PostForm("https://id.corp.example/token", refresh)).StatusCode);
            Assert.Equal(HttpStatusCode.BadRequest, (await PostForm("https://id.corp.example/token", refresh)).StatusCode);
        }

        [Fact]
        public async Task ShadowUpdatePublishedOverMqtt_ReachesSubscriberAndThePurifierReportsBack()
        {
            const string thing = "2400110001324531A";
            var access = (string)(await SignInAsync("bob"))["access_token"];
            async Task<JsonNode> Call(HttpMethod method, string path, string body = null)
            {
                var req = new HttpRequestMessage(method, "https://conex-api.corp.example/rest/v1/" + path) { Headers = { Authorization = new AuthenticationHeaderValue("Bearer", access) } };
                if (body != null) req.Content = new StringContent(body, Encoding.UTF8, "application/json");
                return JsonNode.Parse(await (await _http.SendAsync(req)).Content.ReadAsStringAsync());
            }
            Assert.False((bool)(await Call(HttpMethod.Post, $"things/{thing}/pairings", "{\"thingType\":\"sky\",\"proofToken\":\"p1\",\"owner\":true}"))["alreadyExists"]);
            var broker = (string)(await Call(HttpMethod.Get, "things?thingType=sky&info=true&thing=true&shadow=true&metrics=false")).AsArray()[0]["broker"];
            var sessionToken = (string)(await Call(HttpMethod.Get, "users/credentials"))["Credentials"]["SessionToken"];

            MqttClientOptions Options(string token) => new MqttClientOptionsBuilder()
                .WithWebSocketServer(o => o.WithUri($"wss://{broker}/mqtt?X-Amz-Security-Token={Uri.EscapeDataString(token)}")
                    .WithProxyOptions(p => p.WithAddress("http://127.0.0.1:" + _cloud.Proxy.Port)))
                .WithTlsOptions(o => o.WithCertificateValidationHandler(e => _cloud.Certs.Trusts(new X509Certificate2(e.Certificate))))
                .Build();
            var factory = new MqttClientFactory();
            using var stranger = factory.CreateMqttClient();
            await Assert.ThrowsAnyAsync<Exception>(() => stranger.ConnectAsync(Options("not-a-token")));

            using var mqtt = factory.CreateMqttClient();
            var reported = new TaskCompletionSource<JsonNode>();
            mqtt.ApplicationMessageReceivedAsync += e =>
            {
                var state = JsonNode.Parse(e.ApplicationMessage.ConvertPayloadToString())["state"];
                if (state?["reported"]?["system"]?["custom"]?["mode"] != null && state["desired"] != null) reported.TrySetResult(state);
                return Task.CompletedTask;
            };
            await mqtt.ConnectAsync(Options(sessionToken));
            await mqtt.SubscribeAsync($"$aws/things/{thing}/shadow/update/accepted");
            await mqtt.PublishStringAsync($"$aws/things/{thing}/shadow/update", "{\"state\":{\"desired\":{\"RemoteButton\":\"power\"}}}");

            var state = await reported.Task.WaitAsync(TimeSpan.FromSeconds(10));
            Assert.Equal(2, (int)state["reported"]["system"]["custom"]["mode"]); // standby -> manual
            var shadow = JsonNode.Parse((string)(await Call(HttpMethod.Get, $"things/{thing}?thingType=sky&info=false&thing=false&shadow=true"))["shadow"]["payload"]);
            Assert.Equal(2, (int)shadow["state"]["reported"]["system"]["custom"]["mode"]);
            Assert.Null(shadow["state"]["desired"]?["RemoteButton"]);
        }
    }
}
