/*
 * Runs an OpenID Connect login in an external browser and keeps the resulting tokens for
 * authenticated HTTP calls. The constructor starts InitializeAsync in the background; it loads the
 * provider's discovery and key documents, builds the OIDC and token clients, and replaces the
 * placeholder HTTP handler with a bearer-token handler. Every public flow awaits InitializeAsync
 * first, and the semaphore plus the _initialized flag make calls after a success return at once.
 * LogInAsync opens the authorize URL and waits on _loginTcs, which TryParseTokenAsync completes
 * when the redirect URL comes back. Login and validation rebuild the token handler, while
 * refreshes made inside that handler report back through SetTokens.
 */
using Elmedex.ConEx.Domain;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.ApiGateway;
using Elmedex.ConEx.Services.Auth.Configuration;
using Elmedex.ConEx.Services.Navigation;
using IdentityModel.Client;
using IdentityModel.OidcClient;
using IdentityModel.OidcClient.Results;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;

namespace Elmedex.ConEx.Services.Auth
{
    public class ElmedexIdService : BaseAuthService
    {
		private readonly AuthConfig _config;
		private readonly IAnalyticsService _analyticsService;
		private readonly IJsonWebTokenService _jsonWebTokenService;
		private readonly IExternalNavigator _externalNavigator;

		/// <summary>
		/// Set only after a complete, successful initialization and reset to false on failure, so a
		/// failed initialization is retried by the next InitializeAsync call.
		/// </summary>
		private bool _initialized;
		private OidcClient _oidcClient;
		private TokenClient _tokenClient;
		/// <summary>
		/// Login state from PrepareLoginAsync. It must be set before TryParseTokenAsync will
		/// process a redirect.
		/// </summary>
		private AuthorizeState _state;
		private readonly HttpMessageHandler _innerHttpMessageHandler;
		/// <summary>
		/// Serializes InitializeAsync, so concurrent callers wait for a single discovery fetch and
		/// then see _initialized.
		/// </summary>
		private SemaphoreSlim _initSemaphore = new SemaphoreSlim(1, 1);
		private string _refreshToken;
		/// <summary>
		/// Replaced by each LogInAsync call. TryParseTokenAsync completes it with the party id or
		/// with an exception.
		/// </summary>
		private TaskCompletionSource<string> _loginTcs;

		public ElmedexIdService(
			AuthConfig config,
			Func<IAuthService, IApiGatewayService> apiGatewayServiceFactory,
			BaseContext context,
			ISecureStorage secureStorage,
			IExternalNavigator externalNavigator,
			IAnalyticsService analyticsService,
			IJsonWebTokenService jsonWebTokenService,
			HttpMessageHandler innerHttpMessageHandler) : base(context, apiGatewayServiceFactory, secureStorage)
		{
			_config = config;
			_externalNavigator = externalNavigator;
			_innerHttpMessageHandler = innerHttpMessageHandler;
			_analyticsService = analyticsService;
			_jsonWebTokenService = jsonWebTokenService;
			// Read before the background initialization below starts, because InitializeAsync
			// copies _refreshToken into the token handler it builds.
			_refreshToken = _secureStorage.GetValue(RefreshTokenKey);

			// Initialize however suppress any exception
			// Callers using the service after awaiting InitializeAsync should catch any exceptions accordingly
			Task.Factory.StartNew(async () => await InitializeAsync(suppressException: true));

			// The inner handler will be initialized in InitializeAsync above
			HttpMessageHandler = new UninitializedHandler(this);
		}

		/// <summary>
		/// When initialization fails, _initialized stays false so the next call retries. With
		/// suppressException false the error is rethrown to the caller, which is how LogInAsync
		/// stops before opening a browser.
		/// </summary>
		public async Task InitializeAsync(bool suppressException = true)
		{
			await _initSemaphore.WaitAsync().ConfigureAwait(continueOnCapturedContext: false);

			try
			{
				if (_initialized)
				{
					return;
				}

				ProviderInformation providerInformation = await GetProviderInformation();

				// The override replaces only the authorize endpoint; the token and other endpoints
				// still come from the discovery document.
				if (!string.IsNullOrEmpty(_config.AuthorizeUrlOverride))
				{
					providerInformation.AuthorizeEndpoint = _config.AuthorizeUrlOverride;
				}

				// PostBody sends the client id in the form body of token requests rather than in
				// an Authorization header.
				OidcClientOptions options = new OidcClientOptions
				{
					ProviderInformation = providerInformation,
					ClientId = _config.ClientId,
					Scope = _config.Scope,
					RedirectUri = _config.LoginRedirectUrl,
					TokenClientCredentialStyle = ClientCredentialStyle.PostBody
				};

				_oidcClient = new OidcClient(options);

				TokenClientOptions tokenOptions = new TokenClientOptions
				{
					Address = providerInformation.TokenEndpoint,
					ClientId = _config.ClientId,
					ClientCredentialStyle = ClientCredentialStyle.PostBody
				};

				// The token client uses the raw inner handler, so refresh requests do not pass
				// through the bearer-token handler built below.
				_tokenClient = new TokenClient(new HttpMessageInvoker(_innerHttpMessageHandler), tokenOptions);

				// Replacing the placeholder is what UninitializedHandler checks before forwarding.
				// This handler starts with the tokens restored from storage, which may be null.
				HttpMessageHandler = new ElmedexIdTokenHandler(
					_jsonWebTokenService,
					_tokenClient,
					_accessToken,
					_refreshToken,
					onTokensRefreshed: SetTokens,
					_innerHttpMessageHandler);

				_initialized = true;
			}
			catch (Exception)
			{
				_initialized = false;
				if (!suppressException)
				{
					throw;
				}
			}
			finally
			{
				_initSemaphore.Release();
			}
		}

		public override async Task RetrieveStsCredentialsAsync(CancellationToken clt)
		{
			var timer = System.Diagnostics.Stopwatch.StartNew();

			await InitializeAsync();
			await base.RetrieveStsCredentialsAsync(clt);

			timer.Stop();
			var performance = timer.ElapsedMilliseconds;
			// The measured time includes initialization and any wait on the STS lock.
			_analyticsService.LogPerformanceMetric("elmedex_id", "retrieve_sts_credentials", performance);
		}

		public override void LogOut(bool includeBrowserLogout = false)
		{
			var timer = System.Diagnostics.Stopwatch.StartNew();

			_secureStorage.RemoveValue(AccessTokenKey);
			_secureStorage.RemoveValue(RefreshTokenKey);
			_secureStorage.RemoveValue(PartyIdKey);
			_secureStorage.RemoveValue(EmailKey);
			_secureStorage.RemoveValue(PreferredUsernameKey);
			_secureStorage.RemoveValue(IdentityTokenKey);

			_context.PreferredUsername = _context.Email = _context.PartyId =	_accessToken	= _refreshToken			= null;
			_context.OpenIdCredentials.IdentityId							= _context.OpenIdCredentials.Token		= null;

			// The browser logout URL opens only when requested; the local clearing above happens
			// either way.
			if (includeBrowserLogout)
			{
				_externalNavigator.NavigateToUrl(_config.LogoutUrl);
			}

			timer.Stop();
			var performance = timer.ElapsedMilliseconds;
			_analyticsService.LogPerformanceMetric("elmedex_id", "log_out", performance);
		}

        public override Task CreateAccountAsync(CancellationToken cancellationToken = default)
        {
            // Task.Run moves the navigation off the caller's thread. cancellationToken is not
            // passed on, so it has no effect on this task.
            return Task.Run(() => {
                var timer = System.Diagnostics.Stopwatch.StartNew();

                _externalNavigator.NavigateToUrl(_config.CreateAccountUrl);
                
                timer.Stop();
                var performance = timer.ElapsedMilliseconds;
                _analyticsService.LogPerformanceMetric("elmedex_id", "create_account", performance);
            });
        }

        public override async Task LogInAsync(CancellationToken cancellationToken = default)
		{
			var timer = System.Diagnostics.Stopwatch.StartNew();

			// Exceptions are not suppressed here, so a failed discovery fetch fails the login
			// before any browser opens.
			await InitializeAsync(suppressException: false);

			var additionalParams = _config.GetAdditionalAuthorizeUrlParams();
			// PrepareLoginAsync creates the state, nonce and code verifier together with StartUrl.
			// _state keeps them so TryParseTokenAsync can validate the redirect.
			_state = await _oidcClient.PrepareLoginAsync(new Parameters(additionalParams));

			// A new source is created for each login, and TryParseTokenAsync completes whichever
			// one is current.
			_loginTcs = new TaskCompletionSource<string>();
			// Cancelling makes the await below throw, so nothing after it runs and PartyId keeps
			// its previous value.
			cancellationToken.Register(() => _loginTcs.TrySetCanceled());
			_externalNavigator.NavigateToUrl(_state.StartUrl);
			// this is where we continue once the launcher has finalized

			_context.PartyId = await _loginTcs.Task;
			// The party id is the "partyId" claim value, or an empty string when that claim is
			// missing.
			_secureStorage.SetValue(PartyIdKey, _context.PartyId);

			timer.Stop();
			var performance = timer.ElapsedMilliseconds;
			_analyticsService.LogPerformanceMetric("elmedex_id", "log_in", performance);
		}

		public override async Task<bool> TryParseTokenAsync(string url)
		{
			var timer = System.Diagnostics.Stopwatch.StartNew();

			await InitializeAsync();

			// Unrelated URLs return false, so any incoming URL can be passed in. The check is a
			// case-insensitive prefix match against the redirect URL.
			if (!url.StartsWith(_config.LoginRedirectUrl, StringComparison.CurrentCultureIgnoreCase))
			{
				return false;
			}

			if (_state == null)
			{
				// We've gotten into a bad state, where the url matches the login redirect, but the user
				// has not initiated the login process in the browser.
				return false;
			}

			try
			{
				// ProcessResponseAsync checks the returned state against _state and exchanges the
				// authorization code at the token endpoint.
				var res = await _oidcClient.ProcessResponseAsync(url, _state);

				if (res == null)
				{
					// Each failure path completes the pending login with an exception, so the
					// await in LogInAsync throws instead of waiting forever.
					_loginTcs.TrySetException(new Exception("Login result is null"));
					return false;
				}

				if (res.IsError)
				{
					if (string.IsNullOrEmpty(res.Error))
					{
						_loginTcs.TrySetException(new Exception("Unknown error"));
					}
					else
					{
						_loginTcs.TrySetException(new Exception(res.Error));
					}

					return false;
				}

				// Both tokens and the user claims are required; a response without a refresh token
				// is rejected.
				if (string.IsNullOrEmpty(res.AccessToken) || string.IsNullOrEmpty(res.RefreshToken) || res.User?.Claims == null)
				{
					_loginTcs.TrySetException(new Exception("Missing tokens or claims"));
					return false;
				}

				// The handler is rebuilt because the existing one holds copies of the old tokens.
				SetTokens(res.AccessToken, res.RefreshToken);

				HttpMessageHandler = new ElmedexIdTokenHandler(
					_jsonWebTokenService,
					_tokenClient,
					_accessToken,
					_refreshToken,
					onTokensRefreshed: SetTokens,
					_innerHttpMessageHandler);

				var claims = res.User.Claims;

				// The source was created without RunContinuationsAsynchronously, so LogInAsync may
				// resume inside this call, before Email and PreferredUsername below are set.
				_loginTcs.TrySetResult(GetPartyId(claims));
				
				_context.Email = GetEmail(claims);
				_secureStorage.SetValue(EmailKey, _context.Email);

				_context.PreferredUsername = GetPreferredUsername(claims);
				_secureStorage.SetValue(PreferredUsernameKey, _context.PreferredUsername);

				return true;

			}
			catch (Exception e)
			{
				// Library exceptions are passed to the waiting login and turned into a false
				// return.
				_loginTcs.TrySetException(e);
				return false;
			}
			finally
			{
				// Only paths that reach the try log this metric; the two early returns above do
				// not.
				timer.Stop();
				var performance = timer.ElapsedMilliseconds;
				_analyticsService.LogPerformanceMetric("elmedex_id", "parse_token", performance);
			}
		}

		private async Task<ProviderInformation> GetProviderInformation()
		{
			// A new client is created for each call, with a 5-second timeout over the inner
			// handler. A slower provider makes initialization throw.
			var client = new HttpClient(_innerHttpMessageHandler)
			{
				Timeout = TimeSpan.FromSeconds(5),
			};

			// The discovery path is appended directly, so an Authority that ends in a slash
			// produces a double slash.
			var url = $"{_config.Authority}/.well-known/openid-configuration";

			var response = await client.GetAsync(url).ConfigureAwait(false);

			if (!response.IsSuccessStatusCode)
			{
				throw new InvalidOperationException($"[ElmedexIdService] An error occurred while retrieving the discovery document: {url}");
			}

			// Json.NET deserializes JSON strings as string and arrays as JArray, which is why the
			// casts below use those types.
			var discoveryDocument = JsonConvert.DeserializeObject<Dictionary<string, object>>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));

			// Optional keys that are missing yield null. The supported auth methods are mapped
			// lazily from the JArray to strings.
			var info = new ProviderInformation
			{
				IssuerName = GetDiscoveryDocumentValue<string>(discoveryDocument, key: "issuer", isRequired: true),
				AuthorizeEndpoint = GetDiscoveryDocumentValue<string>(discoveryDocument, key: "authorization_endpoint", isRequired: true),
				TokenEndpoint = GetDiscoveryDocumentValue<string>(discoveryDocument, key: "token_endpoint", isRequired: true),
				EndSessionEndpoint = GetDiscoveryDocumentValue<string>(discoveryDocument, key: "end_session_endpoint", isRequired: false),
				UserInfoEndpoint = GetDiscoveryDocumentValue<string>(discoveryDocument, key: "userinfo_endpoint", isRequired: false),
				TokenEndPointAuthenticationMethods = GetDiscoveryDocumentValue<JArray>(discoveryDocument, key: "token_endpoint_auth_methods_supported", isRequired: false)?.Select(x => (string)x)
			};

			// The key set fetched from jwks_uri lets OidcClient verify the identity token's
			// signature.
			var jwksUri = GetDiscoveryDocumentValue<string>(discoveryDocument, key: "jwks_uri", isRequired: true);

			var jwksReq = await client.GetAsync(jwksUri).ConfigureAwait(false);

			if (!jwksReq.IsSuccessStatusCode)
			{
				throw new InvalidOperationException("[ElmedexIdService] An error occurred while retrieving the JWKS document");
			}

			var jwksJson = await jwksReq.Content.ReadAsStringAsync().ConfigureAwait(false);

			info.KeySet = new IdentityModel.Jwk.JsonWebKeySet(jwksJson);

			return info;
		}

		/// <summary>
		/// The direct cast throws InvalidCastException when the value has another JSON type, such
		/// as a number where a string is expected. A key present with a JSON null value returns
		/// null even when isRequired is true.
		/// </summary>
		private T GetDiscoveryDocumentValue<T>(Dictionary<string, object> document, string key, bool isRequired = false)
		{
			if (document.TryGetValue(key, out object value))
			{
				return (T)value;
			}

			if (isRequired)
			{
				throw new InvalidOperationException($"[ElmedexIdService] '{key}' is missing in discovery document");
			}

			return default;
		}

		private string GetPartyId(IEnumerable<Claim> claims)
		{
			return GetClaim(claims, "partyId");
		}

		private string GetEmail(IEnumerable<Claim> claims)
		{
			return GetClaim(claims, "email");
		}

		private string GetPreferredUsername(IEnumerable<Claim> claims)
		{
			return GetClaim(claims, "displayUsername");
		}

		/// <summary>
		/// A missing claim, or null claims, gives an empty string rather than null. With duplicate
		/// claim types, the first match wins.
		/// </summary>
		private string GetClaim(IEnumerable<Claim> claims, string claimType)
		{
			var claim = claims?.FirstOrDefault(x => x.Type == claimType);

			if (claim is not null)
			{
				return claim.Value;
			}

			return string.Empty;
		}

		/// <summary>
		/// Also passed to the token handler as its refresh callback, so refreshes made during HTTP
		/// calls update this service and secure storage too.
		/// </summary>
		private void SetTokens(string accessToken, string refreshToken)
		{
			_accessToken = accessToken;
			_refreshToken = refreshToken;
			_secureStorage.SetValue(AccessTokenKey, accessToken);
			_secureStorage.SetValue(RefreshTokenKey, refreshToken);
		}

		/// <summary>
		/// Returns false without any network call when no access token is stored. A valid token or
		/// a successful refresh returns true after the user info is reloaded.
		/// </summary>
		public override async Task<bool> IsAccessTokenValidAsync(bool suppressInitializationExceptions = true)
		{
			var isValid = false;
			var timer = System.Diagnostics.Stopwatch.StartNew();

			await InitializeAsync(suppressInitializationExceptions);

			if (!string.IsNullOrEmpty(_accessToken))
			{
				// Validate that token is still valid, while taking into account any auth 
				// servers (AccessControl) revoking our session
				if (_jsonWebTokenService.IsTokenValid(_accessToken))
				{
					// Access token is still valid, validate by updating user info and token values stored securely
					await RefreshUserInfo();
					isValid = true;
				}
				else if (!string.IsNullOrEmpty(_refreshToken))
				{
					// Access token is not valid, however refresh token is still set, attempt refresh
					var response = await _oidcClient.RefreshTokenAsync(_refreshToken);

					// A failed refresh leaves both tokens and storage unchanged and returns false,
					// so the next check tries the refresh again.
					if (!response.IsError && !string.IsNullOrEmpty(response.AccessToken) && !string.IsNullOrEmpty(response.RefreshToken))
					{
						// Refreshed successfully, validate that we are still authenticated
						SetTokens(response.AccessToken, response.RefreshToken);

						HttpMessageHandler = new ElmedexIdTokenHandler(
							_jsonWebTokenService,
							_tokenClient,
							_accessToken,
							_refreshToken,
							onTokensRefreshed: SetTokens,
							_innerHttpMessageHandler);

						await RefreshUserInfo();
						isValid = true;
					}
				}
				else
				{
					// Access token is not valid, and refresh token is not set. User must login again.
					LogOut();
				}
			}

			timer.Stop();
			_analyticsService.LogPerformanceMetric("elmedex_id", "validate_token", timer.ElapsedMilliseconds);

			return isValid;
		}

		private async Task RefreshUserInfo()
		{
			var timer = System.Diagnostics.Stopwatch.StartNew();

			try
			{
				// Only NullReferenceException is caught below; any other failure propagates to
				// IsAccessTokenValidAsync.
				var userInfo = await _oidcClient.GetUserInfoAsync(_accessToken);
				// A claim missing from the user info becomes an empty string and overwrites the
				// value stored earlier.
				if (userInfo is not null)
				{
					_context.PartyId = GetPartyId(userInfo.Claims);
					_context.Email = GetEmail(userInfo.Claims);
					_context.PreferredUsername = GetPreferredUsername(userInfo.Claims);

					_secureStorage.SetValue(PartyIdKey, _context.PartyId);
					_secureStorage.SetValue(EmailKey, _context.Email);
					_secureStorage.SetValue(PreferredUsernameKey, _context.PreferredUsername);
				}
			}
			catch (NullReferenceException)
			{
				// NullReferenceExceptions can be thrown when using the API even when we're curently
				// logged out so swallow any we encounter
			}
			finally
			{
				timer.Stop();
				var performance = timer.ElapsedMilliseconds;
				_analyticsService.LogPerformanceMetric("elmedex_id", "refresh_user_info", performance);
			}
		}

		public override void CloseLoginView()
		{
			_externalNavigator.CloseWebView();
		}

		private bool IsNewAccessToken(string accessToken)
		{
			return _accessToken != accessToken;
		}

		/// <summary>
		/// Placeholder used as HttpMessageHandler until initialization replaces it. Each send first
		/// awaits InitializeAsync and then forwards the request through the replacement.
		/// </summary>
		private class UninitializedHandler : DelegatingHandler
		{
			private readonly ElmedexIdService _authService;

			public UninitializedHandler(ElmedexIdService authService, HttpMessageHandler innerHandler = null)
			{
				_authService = authService;
				// The constructor is called without an inner handler, so a new HttpClientHandler
				// is used.
				InnerHandler = innerHandler ?? new HttpClientHandler();
			}

			protected async override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
			{
				await _authService.InitializeAsync();

				// Use the handler set by _authService.InitializeAsync once it has replaced this one
				if (_authService.HttpMessageHandler != this)
				{
					// Send through the replacement handler directly
					// See https://stackoverflow.com/a/18622048 for not being able to assign InnerHandler.
					return await new HttpMessageInvoker(_authService.HttpMessageHandler, disposeHandler: false).SendAsync(request, cancellationToken);
				}

				// This path runs only when initialization failed, so the request goes out with no
				// Authorization header.
				var response = await base.SendAsync(request, cancellationToken);
				return response;
			}
		}
	}
}
