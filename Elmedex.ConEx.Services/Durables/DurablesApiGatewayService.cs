/*
 * Sends JSON requests to the durables API gateway and turns the replies into typed results or
 * exceptions. Each public verb method builds an absolute URL from the configured host and a
 * relative method path, then passes it to the private SendAsync. SendAsync creates a fresh
 * HttpClient per call, serializes any body as JSON, adds optional headers and deserializes a
 * successful reply through the base class's Deserialize. Authenticated calls reuse the auth
 * service's message handler without disposing it, while anonymous calls use a plain client. A
 * failed reply becomes an exception built by GetException from the reply body.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.ApiGateway;
using Elmedex.ConEx.Services.ApiGateway;
using Elmedex.ConEx.Services.Auth;
using Elmedex.ConEx.Services.Durables.Configuration;
using Newtonsoft.Json;

namespace Elmedex.ConEx.Services.Durables
{
    public class DurablesApiGatewayService : BaseHttpClient, IApiGatewayService
    {
        /// <summary>
        /// Source of the host for GetUrl; Host is read again on every request.
        /// </summary>
        private readonly IDurablesApiGatewayConfig _config;
        /// <summary>
        /// Provides the HttpMessageHandler for authenticated requests; clients wrap it with
        /// disposeHandler false, so disposing a client leaves the handler usable for later calls.
        /// </summary>
        private readonly IAuthService _authService;

        public DurablesApiGatewayService(IDurablesApiGatewayConfig config, IAuthService authService)
        {
            _config = config;
            _authService = authService;
        }

        /// <summary>
        /// isAnonymous true skips the auth handler, so the request goes out on a plain HttpClient.
        /// </summary>
        public async Task<T> GetAsync<T>(string method, CancellationToken clt = default, bool isAnonymous = false)
        {
            return await SendAsync<T>(HttpMethod.Get, GetUrl(method), clt, isAnonymous);
        }

        public async Task<T> GetAsync<T>(string method, Dictionary<string, string> headers, CancellationToken clt = default, bool isAnonymous = false)
        {
            // A null body leaves the GET without content; the extra headers are added in
            // SendAsync.
            return await SendAsync<T>(HttpMethod.Get, GetUrl(method), null, clt, isAnonymous, headers);
        }

        public async Task<T> PostAsync<T>(string method, object body, CancellationToken clt = default)
        {
            return await SendAsync<T>(HttpMethod.Post, GetUrl(method), body, clt);
        }

        public async Task<T> PutAsync<T>(string method, object body, CancellationToken clt = default)
        {
            return await SendAsync<T>(HttpMethod.Put, GetUrl(method), body, clt);
        }

        /// <summary>
        /// body is optional; when it is null the DELETE carries no content.
        /// </summary>
        public async Task<T> DeleteAsync<T>(string method, object body = null, CancellationToken clt = default)
        {
            return await SendAsync<T>(HttpMethod.Delete, GetUrl(method), body, clt);
        }

        /// <summary>
        /// Returns the raw response bytes instead of deserializing them, and always uses the auth
        /// handler; a failing status is turned into an exception from the body text.
        /// </summary>
        public async Task<byte[]> DownloadAsync(string method, CancellationToken cancellationToken = default(CancellationToken), string acceptHeader = null)
        {
            var client = new HttpClient(_authService.HttpMessageHandler, false);

            var requestMessage = new HttpRequestMessage { RequestUri = new Uri(GetUrl(method)), Method = HttpMethod.Get };
            // When acceptHeader is given it is parsed into the Accept header; otherwise none is
            // set here.
            if (acceptHeader != null)
            {
                requestMessage.Headers.Accept.ParseAdd(acceptHeader);
            }

            var responseMessage = await client.SendAsync(requestMessage, cancellationToken).ConfigureAwait(false);

            if (responseMessage.IsSuccessStatusCode)
            {
                return await responseMessage.Content.ReadAsByteArrayAsync();
            }
            else
            {
                throw GetException(await responseMessage.Content.ReadAsStringAsync(), null, responseMessage.StatusCode);
            }
        }

        private string GetUrl(string method)
        {
            return $"https://{_config.Host}/api/{method}";
        }

        /// <summary>
        /// Forwards with a null body, so GET requests never get JSON content.
        /// </summary>
        private async Task<T> SendAsync<T>(HttpMethod method, string url, CancellationToken clt, bool isAnonymous = false)
        {
            return await SendAsync<T>(method, url, null, clt, isAnonymous);
        }

        private async Task<T> SendAsync<T>(HttpMethod method, string url, object body, CancellationToken clt, bool isAnonymous = false, Dictionary<string, string> headers = null)
        {
            HttpClient client;
            if (isAnonymous)
            {
                // Plain client with its own default handler; it is disposed by the using block
                // below.
                client = new HttpClient();
            }
            else
            {
                // false tells HttpClient not to dispose the shared auth handler when this client
                // is disposed.
                client = new HttpClient(_authService.HttpMessageHandler, false);
            }

            using (client)
            using (var requestMessage = new HttpRequestMessage { RequestUri = new Uri(url), Method = method })
            {
                if (body != null)
                {
                    // The body is serialized with Newtonsoft and sent as UTF-8 application/json.
                    requestMessage.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
                }
                if (headers != null)
                {
                    foreach (var header in headers)
                    {
                        // TryAddWithoutValidation returns false rather than throwing for a header
                        // it cannot add, and that result is not checked here.
                        requestMessage.Headers.TryAddWithoutValidation(header.Key, header.Value);
                    }
                }

                using (var responseMessage = await client.SendAsync(requestMessage, clt).ConfigureAwait(false))
                {
                    // The body is read as text before the status is checked, so the same text
                    // serves both deserialization and the error message.
                    var responseText = await responseMessage.Content.ReadAsStringAsync();

                    if (responseMessage.IsSuccessStatusCode)
                    {
                        return Deserialize<T>(responseText);
                    }
                    else
                    {
                        throw GetException(responseText, null, responseMessage.StatusCode);
                    }
                }
            }
        }

        /// <summary>
        /// If the body parses as JSON, returns a DurablesApiGatewayException carrying its message
        /// field and the status code. If parsing throws, returns a plain Exception whose message is
        /// the raw body and whose inner exception is the parse failure. A body that deserializes to
        /// null makes error.Message throw, which also lands in the catch branch.
        /// </summary>
        protected override Exception GetException(string value, Exception innerException = null, HttpStatusCode httpStatusCode = 0)
        {
            try
            {
                var error = JsonConvert.DeserializeObject<DurablesError>(value);
                return new DurablesApiGatewayException(error.Message, innerException) { HttpStatusCode = httpStatusCode };
            }
            catch (Exception exception)
            {
                return new Exception(value, exception);
            }
        }

        /// <summary>
        /// Shape of the gateway's error body; only its message property is read.
        /// </summary>
        public class DurablesError
        {
            [JsonProperty("message")]
            public string Message { get; set; }
        }
    }
}
