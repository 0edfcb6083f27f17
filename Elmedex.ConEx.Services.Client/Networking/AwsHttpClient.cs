/*
 * The API gateway's HTTP client: sends JSON requests through the auth service's message handler,
 * which puts the signed-in user's token on them, reads JSON replies, and turns an error reply into
 * an ApiGatewayException carrying the HTTP status and the status, code and description of the body.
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
using Newtonsoft.Json;

namespace Elmedex.ConEx.Services.Client.Networking
{
    /// <summary>
    /// Each call builds a fresh HttpClient over the auth service's handler; no client or request is
    /// kept between calls.
    /// </summary>
    public class AwsHttpClient : BaseHttpClient
    {
        private readonly IAuthService _authService;

        public AwsHttpClient(IAuthService authService)
        {
            _authService = authService;
        }

        public Task<T> HttpGet<T>(string url, CancellationToken clt = default)
        {
            return HttpGet<T>(url, null, clt);
        }

        /// <summary>
        /// Only GET takes extra headers; the reply text is passed to Deserialize&lt;T&gt;.
        /// </summary>
        public async Task<T> HttpGet<T>(string url, Dictionary<string, string> headers, CancellationToken clt = default)
        {
            return Deserialize<T>(await SendAsync(HttpMethod.Get, url, null, headers, clt));
        }

        public async Task<T> HttpPost<T>(string url, object body, CancellationToken clt = default)
        {
            return Deserialize<T>(await SendAsync(HttpMethod.Post, url, body, null, clt));
        }

        public async Task<T> HttpPut<T>(string url, object body, CancellationToken clt = default)
        {
            return Deserialize<T>(await SendAsync(HttpMethod.Put, url, body, null, clt));
        }

        /// <summary>
        /// The body is optional; when null the DELETE carries no content.
        /// </summary>
        public async Task<T> HttpDelete<T>(string url, object body = null, CancellationToken clt = default)
        {
            return Deserialize<T>(await SendAsync(HttpMethod.Delete, url, body, null, clt));
        }

        /// <summary>
        /// Returns the raw body bytes without JSON parsing; the optional Accept value is parsed, so
        /// a malformed one throws before anything is sent.
        /// </summary>
        public async Task<byte[]> HttpDownload(string url, CancellationToken clt = default, string acceptHeader = null)
        {
            // Passing false keeps the auth service's handler from being disposed along with this
            // client, since the same handler serves every call.
            var client = new HttpClient(_authService.HttpMessageHandler, false);
            var request = new HttpRequestMessage(HttpMethod.Get, url);

            if (!string.IsNullOrEmpty(acceptHeader))
                request.Headers.Accept.ParseAdd(acceptHeader);

            var response = await client.SendAsync(request, clt).ConfigureAwait(false);

            // On failure the body is read as text so GetException can parse an error JSON from it.
            if (!response.IsSuccessStatusCode)
                throw GetException(await response.Content.ReadAsStringAsync().ConfigureAwait(false), null, response.StatusCode);

            return await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Shared by the JSON verbs: extra headers are added without validation, a non-null body is
        /// serialized with Json.NET as UTF-8 application/json, and the reply text is returned on a
        /// success status.
        /// </summary>
        private async Task<string> SendAsync(HttpMethod method, string url, object body, Dictionary<string, string> headers, CancellationToken clt)
        {
            var client = new HttpClient(_authService.HttpMessageHandler, false);
            var request = new HttpRequestMessage(method, url);

            if (headers != null)
            {
                foreach (var header in headers)
                    request.Headers.TryAddWithoutValidation(header.Key, header.Value);
            }

            if (body != null)
                request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");

            var response = await client.SendAsync(request, clt).ConfigureAwait(false);
            // The body is read before the status check, so an error body is available to
            // GetException.
            var responseText = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

            if (!response.IsSuccessStatusCode)
                throw GetException(responseText, null, response.StatusCode);

            return responseText;
        }

        protected override Exception GetException(string value, Exception innerException = null, HttpStatusCode httpStatusCode = default(HttpStatusCode))
        {
            ErrorResponse error = null;

            try
            {
                // A body that is not JSON, such as the plain text Forbidden, throws a
                // JsonException that is swallowed, leaving error null.
                error = JsonConvert.DeserializeObject<ErrorResponse>(value ?? string.Empty);
            }
            catch (JsonException)
            {
            }

            // Without a parsed error the message falls back to the raw body and Code to 0; that
            // Forbidden body with status 403 gives message Forbidden, null Status and Description,
            // and HttpStatusCode 403.
            return new ApiGatewayException(error?.Message ?? value, innerException)
            {
                HttpStatusCode = httpStatusCode,
                Status = error?.Status,
                Code = error?.Code ?? 0,
                Description = error?.Description
            };
        }

        /// <summary>
        /// The error JSON the gateway returns, with the fields message, status, code and
        /// description; a missing code reads as 0.
        /// </summary>
        private class ErrorResponse
        {
            [JsonProperty("message")]
            public string Message { get; set; }

            [JsonProperty("status")]
            public string Status { get; set; }

            [JsonProperty("code")]
            public int Code { get; set; }

            [JsonProperty("description")]
            public string Description { get; set; }
        }
    }
}
