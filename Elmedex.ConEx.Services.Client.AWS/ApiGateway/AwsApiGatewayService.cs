/*
 * Sends HTTP requests to a gateway host by turning a relative method name into a full URL and
 * passing each verb to one AwsHttpClient. The client is built once in the constructor from the
 * supplied factory and auth service, and every call shares it. Each method awaits the client call
 * with the caller's cancellation token and returns its deserialized result.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Services.ApiGateway;
using Elmedex.ConEx.Services.ApiGateway.Configuration;
using Elmedex.ConEx.Services.Auth;
using Elmedex.ConEx.Services.Client.Networking;

namespace Elmedex.ConEx.Services.Client.AWS.ApiGateway
{
    public class AwsApiGatewayService : IApiGatewayService
    {
        private readonly ApiGatewayConfig _config;
        private readonly AwsHttpClient _client;

        public AwsApiGatewayService(ApiGatewayConfig config, IAuthService authService, Func<IAuthService, AwsHttpClient> clientFactory)
        {
            _config = config;
            // The factory runs only here, so the client, and whatever it got from the auth
            // service, lives as long as this service.
            _client = clientFactory.Invoke(authService);
        }

        public async Task<T> GetAsync<T>(string method, CancellationToken clt = default, bool isAnonymous = false)
        {
            return await _client.HttpGet<T>(GetUrl(method), clt);
        }

        public async Task<T> GetAsync<T>(string method, Dictionary<string,string> headers, CancellationToken clt = default, bool isAnonymous = false)
        {
            return await _client.HttpGet<T>(GetUrl(method), headers, clt);
        }

        public async Task<T> PostAsync<T>(string method, object body, CancellationToken clt = default)
        {
            return await _client.HttpPost<T>(GetUrl(method), body, clt);
        }

        public async Task<T> PutAsync<T>(string method, object body, CancellationToken clt = default)
        {
            return await _client.HttpPut<T>(GetUrl(method), body, clt);
        }

        public async Task<T> DeleteAsync<T>(string method, object body = null, CancellationToken clt = default)
        {
            return await _client.HttpDelete<T>(GetUrl(method), body, clt);
        }

        /// <summary>
        /// Returns raw bytes rather than a deserialized type; a null acceptHeader is passed through
        /// unchanged.
        /// </summary>
        public async Task<byte[]> DownloadAsync(string method, CancellationToken cancellationToken = default, string acceptHeader = null)
        {
            return await _client.HttpDownload(GetUrl(method), cancellationToken, acceptHeader);
        }

        private string GetUrl(string method)
        {
            return $"https://{_config.Host}/{_config.StagingSlug}/v1/{method}";
        }
    }
}
