using IdentityModel;
using IdentityModel.Client;
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace Elmedex.ConEx.Services.Auth
{
    internal class ElmedexIdTokenHandler : DelegatingHandler
	{
		private readonly IJsonWebTokenService _tokenService;
		private readonly TokenClient _tokenClient;
		private readonly OnTokensRefreshed _onTokensRefreshed;
		private readonly SemaphoreSlim _lock = new SemaphoreSlim(1, 1);

		private string _accessToken;
		private string _refreshToken;

		public string AccessToken
		{
			get
			{
				_lock.Wait();

				try
				{
					return _accessToken;
				}
				finally
				{
					_lock.Release();
				}
			}
		}

		public string RefreshToken
		{
			get
			{
				_lock.Wait();

				try
				{
					return _refreshToken;
				}
				finally
				{
					_lock.Release();
				}
			}
		}

		internal ElmedexIdTokenHandler(
			IJsonWebTokenService tokenService,
			TokenClient tokenClient,
			string accessToken,
			string refreshToken,
			OnTokensRefreshed onTokensRefreshed,
			HttpMessageHandler innerHandler)
		{
			_tokenService = tokenService;
			_tokenClient = tokenClient;
			_accessToken = accessToken;
			_refreshToken = refreshToken;
			_onTokensRefreshed = onTokensRefreshed;
			InnerHandler = innerHandler;
		}

		protected async override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
		{
			// Grab the token just in case someone calls IsTokenValid in the middle of
			// this iteration otherwise it could cause us to to refresh tokens twice.
			var accessToken = AccessToken;

			if (string.IsNullOrEmpty(accessToken))
			{
				await RefreshTokensAsync(accessToken, cancellationToken);
				accessToken = AccessToken;
			}

			request.Headers.Authorization = new AuthenticationHeaderValue(OidcConstants.AuthenticationSchemes.AuthorizationHeaderBearer, accessToken);

			var initResponse = await base.SendAsync(request, cancellationToken);

			// Check if we had authentication issues, if so refresh the tokens and try again
			var refreshTokens = initResponse.StatusCode == HttpStatusCode.Unauthorized;

			// Api Gateway cannot tell whether a 401 is because the access token is valid or the access token has expired (which it has full control over).
			// They could not consolidate this scenario for Lambda and S3, so now we must manually check ourselves if we get a 500 status code
			// which we should secretly be treating as a 401.
			if (initResponse.StatusCode == HttpStatusCode.InternalServerError)
			{
				refreshTokens = !_tokenService.IsTokenValid(accessToken);
			}

			if (refreshTokens)
			{
				await RefreshTokensAsync(accessToken, cancellationToken);
				accessToken = AccessToken;
				request.Headers.Authorization = new AuthenticationHeaderValue(OidcConstants.AuthenticationSchemes.AuthorizationHeaderBearer, accessToken);
				initResponse.Dispose();
				initResponse = await base.SendAsync(request, cancellationToken);
			}

			return initResponse;
		}

		private async Task RefreshTokensAsync(string currentAccessToken, CancellationToken cancellationToken)
		{
			await _lock.WaitAsync(cancellationToken).ConfigureAwait(continueOnCapturedContext: false);

			try
			{
				var refreshToken = _refreshToken;
				var accessToken = _accessToken;

				// Check if the token has changed since we last checked. If this is the case, then the
				// refresh tokens must have already been updated.
				if (currentAccessToken != accessToken)
				{
					return;
				}

				cancellationToken.ThrowIfCancellationRequested();

				var response = await _tokenClient.RequestRefreshTokenAsync(refreshToken, cancellationToken: cancellationToken).ConfigureAwait(continueOnCapturedContext: false);

				if (!response.IsError)
				{
					_accessToken = response.AccessToken;
					_refreshToken = response.RefreshToken;
					_onTokensRefreshed(response.AccessToken, response.RefreshToken);
					return;
				}

				throw new Exception(response.Error);
			}
			finally
			{
				_lock.Release();
			}
		}

		internal delegate void OnTokensRefreshed(string accessToken, string refreshToken);
	}
}
