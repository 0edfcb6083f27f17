/*
 * Supplies Cognito identity state from the OpenID identity id and token held in the shared
 * BaseContext, fetching them through the auth service when they are missing or fail validation.
 * RefreshIdentityAsync returns a cached state when both values exist, a freshly fetched state
 * otherwise, and an empty state when fetching fails. RefreshIdentityTokenAsync is serialized by a
 * semaphore and registers a new token as a login under the configured provider name only after a
 * fetch was needed and succeeded.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Amazon;
using Amazon.CognitoIdentity;
using Elmedex.ConEx.Domain;
using Elmedex.ConEx.Services.Auth;
using Elmedex.ConEx.Services.Client.AWS.Configuration;
using Elmedex.ConEx.Services.Logging;

namespace Elmedex.ConEx.Services.Client.AWS.Auth
{
    public class CognitoCredentials : CognitoAWSCredentials
    {
        private readonly IAuthService _authService;
        private readonly ILogger _logger;
        private readonly IJsonWebTokenService _jsonWebTokenService;
        private readonly BaseContext _context;
        private readonly CognitoConfig _awsConfig;

        /// <summary>
        /// Count of one, so only one token refresh runs at a time.
        /// </summary>
        private readonly SemaphoreSlim _tokenSemaphore;


        public CognitoCredentials(IAuthService authService, ILogger logger, IJsonWebTokenService jsonWebTokenService, BaseContext context, CognitoConfig awsConfig)
            : base(awsConfig.IdentityPoolId, RegionEndpoint.GetBySystemName(awsConfig.RegionName))
        {
            _authService = authService;
            _logger = logger;
            _jsonWebTokenService = jsonWebTokenService;
            _context = context;
            _awsConfig = awsConfig;
            _tokenSemaphore = new SemaphoreSlim(1, 1);
        }

        public override async Task<IdentityState> RefreshIdentityAsync()
        {
            var cachedIdentityId = GetCachedIdentityId();
            var cachedIdentityToken = GetCachedIdentityToken();

            // Both values must be non-empty; the final true marks the state as cached, while the
            // state below passes false because it was just fetched.
            if (!string.IsNullOrEmpty(cachedIdentityId) && !string.IsNullOrEmpty(cachedIdentityToken))
                return new IdentityState(cachedIdentityId, _awsConfig.CredentialsProvider, cachedIdentityToken, true);

            var getIdResult = await GetOpenIdCredentialsAsync().ConfigureAwait(false);

            if (getIdResult)
                return new IdentityState(_context.OpenIdCredentials.IdentityId, _awsConfig.CredentialsProvider, _context.OpenIdCredentials.Token, false);

            // An empty identity id signals that no identity could be obtained.
            return new IdentityState(string.Empty, false);
        }

        public virtual async Task<bool> RefreshIdentityTokenAsync()
        {
            await _tokenSemaphore.WaitAsync().ConfigureAwait(false);
            try
            {
                // A false result also means a still-valid token made a refresh unnecessary, not
                // only that it failed.
                if (_context.OpenIdCredentials.IsPopulated && _jsonWebTokenService.IsTokenValid(_context.OpenIdCredentials.Token))
                    return false;

                if (!await GetOpenIdCredentialsAsync().ConfigureAwait(false))
                    return false;

                // Registering the token under the provider name lets later credential requests use
                // it.
                AddLogin(_awsConfig.CredentialsProvider, _context.OpenIdCredentials.Token);

                return true;
            }
            catch (Exception ex)
            {
                // The exception is logged at Debug level and the method then falls through to
                // return false.
                _logger.Debug($"[{GetType().Name}] Identity token refresh failed: {ex}");
            }
            finally
            {
                // Runs on every path, including the early returns, so the semaphore is never left
                // held.
                _tokenSemaphore.Release();
            }
            return false;
        }

        protected virtual string GetCachedIdentityToken()
        {
            return _context.OpenIdCredentials.Token;
        }

        protected virtual async Task<bool> GetOpenIdCredentialsAsync(CancellationToken cancellationToken = default)
        {
            try
            {
                // The auth service is asked only when the context lacks credentials or the token
                // is invalid; it is expected to fill the context, which is why success is judged
                // by IsPopulated afterwards.
                if (!_context.OpenIdCredentials.IsPopulated || !_jsonWebTokenService.IsTokenValid(_context.OpenIdCredentials.Token))
                    await _authService.RetrieveStsCredentialsAsync(cancellationToken);

                return _context.OpenIdCredentials.IsPopulated;
            }
            catch (Exception ex)
            {
            }

            // Reached only when an exception was thrown above.
            return false;
        }

        protected bool IsVerbose => false;

        /// <summary>
        /// Calls exist only in builds defining DEBUG, and even then write output only when
        /// IsVerbose is true.
        /// </summary>
        [Conditional("DEBUG")]
        protected virtual void Log(string message)
        {
            if (IsVerbose)
                _logger.Debug($"[{GetType().Name}] {message}");
        }
    }
}
