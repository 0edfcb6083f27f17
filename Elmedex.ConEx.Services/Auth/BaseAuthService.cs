/*
 * Shared base for the auth services. It defines the secure-storage keys, restores the saved
 * identity values into the shared context when constructed, and fetches temporary STS credentials
 * through the API gateway. Subclasses supply the login flow and the HTTP handler, and they reuse
 * the protected context, the storage and the access-token field. RetrieveStsCredentialsAsync is
 * serialized by a semaphore, so concurrent callers queue and each one checks the cached
 * credentials again after the previous caller has finished.
 */
using Elmedex.ConEx.Domain;
using Elmedex.ConEx.Services.ApiGateway;
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Elmedex.ConEx.Services.Auth
{
    public abstract class BaseAuthService : IAuthService
    {
        protected const string AccessTokenKey = "AccessToken";
        protected const string RefreshTokenKey = "RefreshToken";
        protected const string PartyIdKey = "PartyId";
        protected const string EmailKey = "Email";
        protected const string PreferredUsernameKey = "PreferredUsername";
        protected const string IdentityTokenKey = "IdentityToken";
        protected const string PhoneNumberKey = "PhoneNumber";

        /// <summary>
        /// Allows one holder at a time. It guards the check-then-fetch of the context's
        /// StsCredentials.
        /// </summary>
        private readonly SemaphoreSlim _stsSemaphore = new SemaphoreSlim(1, 1);

        protected readonly BaseContext _context;
        protected readonly ISecureStorage _secureStorage;
        private readonly IApiGatewayService _apiGatewayService;

        protected string _accessToken;
        public HttpMessageHandler HttpMessageHandler { get; protected set; }
        public abstract void CloseLoginView();
        public abstract Task<bool> IsAccessTokenValidAsync(bool suppressInitializationExceptions = true);
        public abstract Task LogInAsync(CancellationToken cancellationToken = default);
        public abstract Task CreateAccountAsync(CancellationToken cancellationToken = default);
        public abstract void LogOut(bool includeBrowserLogout = false);
        public abstract Task<bool> TryParseTokenAsync(string url);

        protected BaseAuthService(
			BaseContext context,
			Func<IAuthService, IApiGatewayService> apiGatewayServiceFactory,
			ISecureStorage secureStorage)
        {
            _context = context;
            // The factory receives this instance, so the gateway is built around this same auth
            // service. The call runs before the subclass constructor body, so none of the
            // subclass's own fields are assigned yet at that point.
            _apiGatewayService = apiGatewayServiceFactory(this);
            _secureStorage = secureStorage;

            // Restores the last saved session, so a relaunch starts with the stored token and
            // identity without a new login. The context's OpenIdCredentials object must already be
            // non-null.
            _accessToken = _secureStorage.GetValue(AccessTokenKey);
            _context.PartyId = _secureStorage.GetValue(PartyIdKey);
            _context.Email = _secureStorage.GetValue(EmailKey);
            _context.PhoneNumber = _secureStorage.GetValue(PhoneNumberKey);
            _context.PreferredUsername = _secureStorage.GetValue(PreferredUsernameKey);
            _context.OpenIdCredentials.Token = _secureStorage.GetValue(IdentityTokenKey);
        }

        public virtual async Task RetrieveStsCredentialsAsync(CancellationToken clt)
        {
            // The lock is taken before the try, so the finally only releases a lock this call
            // holds. The wait does not observe clt; only the gateway request does.
            await _stsSemaphore.WaitAsync();
            // Credentials count as usable only when all three parts are set and Expiration,
            // compared with DateTime.UtcNow, has not passed. For example, a complete set that
            // expired one second ago triggers a new request.
            var stsCredtialsNotExpired = _context.StsCredentials.AccessKey != null
                        && _context.StsCredentials.SecretKey != null
                        && _context.StsCredentials.SessionToken != null
                        && DateTime.UtcNow <= _context.StsCredentials.Expiration;

            try
            {
                if (!stsCredtialsNotExpired)
                {
                    var url = GetCredentials.BuildUrl();
                    var response = await _apiGatewayService.GetAsync<GetCredentials.Response>(url, clt, isAnonymous: false);

                    _context.StsCredentials.AccessKey = response.StsCredentials.AccessKey;
                    _context.StsCredentials.SecretKey = response.StsCredentials.SecretKey;
                    _context.StsCredentials.SessionToken = response.StsCredentials.SessionToken;
                    _context.StsCredentials.Expiration = response.StsCredentials.Expiration;

                    // When the response has no OpenIdCredentials, both values become null, and the
                    // null token is then written to storage in place of the stored one.
                    _context.OpenIdCredentials.IdentityId = response.OpenIdCredentials?.IdentityId;
                    _context.OpenIdCredentials.Token = response.OpenIdCredentials?.Token;
                    // Persisted so the constructor can restore the identity token on the next
                    // start.
                    _secureStorage.SetValue(IdentityTokenKey, _context.OpenIdCredentials.Token);
                }
            }
            finally
            {
                // we dont want to hold the lock if error occurs so release it
                _stsSemaphore.Release();
            }
        }
    }
}
