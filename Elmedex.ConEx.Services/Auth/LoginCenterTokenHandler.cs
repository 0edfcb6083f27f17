/*
 * Sits in the HTTP pipeline and stamps each request with a bearer token, fetching one first if
 * none is held. On a 401 reply, or a 500 while the sent token fails validation, it discards the
 * reply, has the owning service refresh the token, and resends once. A one-slot semaphore makes
 * refreshes run one at a time. Comparing the token seen before waiting with the current one lets
 * concurrent callers skip a refresh that another request already did.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace Elmedex.ConEx.Services.Auth
{
    public class LoginCenterTokenHandler : DelegatingHandler
    {
        private readonly BaseLoginCenterService _lcService;
        private readonly IJsonWebTokenService _jsonWebTokenService;
        /// <summary>
        /// Public so the owning service can change it; RemoveAccessToken sets it to null, which
        /// makes the next send refresh first.
        /// </summary>
        public string AccessToken { get; set; }

        /// <summary>
        /// Initial and maximum count are both 1, so at most one refresh runs at a time.
        /// </summary>
        private readonly SemaphoreSlim _refreshLock = new SemaphoreSlim(1, 1);

        public LoginCenterTokenHandler(
            HttpMessageHandler innerHandler,
            string accessToken,
            BaseLoginCenterService lcService,
            IJsonWebTokenService jsonWebTokenService) : base(innerHandler)
        {
            AccessToken = accessToken;
            _lcService = lcService;
            _jsonWebTokenService = jsonWebTokenService;
        }

        protected override async Task<HttpResponseMessage> SendAsync(
            HttpRequestMessage request,
            CancellationToken cancellationToken)
        {
            // The token is read once into a local, so the value sent is also the one compared
            // later in RefreshAccessToken.
            string currentAccessToken = AccessToken;

            if (string.IsNullOrEmpty(currentAccessToken))
            {
                await RefreshAccessToken(currentAccessToken, cancellationToken);
                currentAccessToken = AccessToken;
            }

            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", currentAccessToken);
            var responseMessage = await base.SendAsync(request, cancellationToken);

            var shouldRefreshToken = false;

            // A 401 always leads to one refresh and one retry.
            if (responseMessage.StatusCode == HttpStatusCode.Unauthorized)
            {
                shouldRefreshToken = true;
            }
            else if (responseMessage.StatusCode == HttpStatusCode.InternalServerError)
            {
                // 500 might be due to token issues
                shouldRefreshToken = !_jsonWebTokenService.IsTokenValid(currentAccessToken);
            }

            if (shouldRefreshToken)
            {
                // The first reply is disposed before the retry because only the second one is
                // returned.
                responseMessage.Dispose();
                await RefreshAccessToken(currentAccessToken, cancellationToken);
                currentAccessToken = AccessToken;
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", currentAccessToken);
                // The retry's reply is returned as it is, even if it is another 401, so there is
                // no retry loop.
                return await base.SendAsync(request, cancellationToken);
            }

            return responseMessage;
        }

        private async Task RefreshAccessToken(string currentToken, CancellationToken cancellationToken)
        {
            // The wait honours cancellation. A cancelled wait throws before the try, so Release is
            // never called for a slot that was not taken.
            await _refreshLock.WaitAsync(cancellationToken);

            try
            {
                if (currentToken != AccessToken)
                {
                    return; // AccessToken has been refreshed inside another thread
                }

                // Checked again after taking the lock, so a request cancelled while waiting does
                // not start a refresh.
                cancellationToken.ThrowIfCancellationRequested();

                // Callers reread AccessToken after this returns, so the refresh must leave the new
                // token there for the retry to use it.
                await _lcService.RefreshAccessToken();
            }
            finally
            {
                // Released in finally so that a failed refresh does not block later requests.
                _refreshLock.Release();
            }
        }
    }
}
