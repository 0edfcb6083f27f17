/*
 * Adds token-based login on top of BaseAuthService. It puts a LoginCenterTokenHandler in front of
 * the inner HTTP handler, so outgoing requests carry the access token. It also checks and
 * refreshes that token, copies party id, email and phone claims into the context and secure
 * storage, and reports elapsed times to analytics. Subclasses supply RefreshAccessToken, which
 * both IsAccessTokenValidAsync and the handler call.
 */
using System;
using System.Diagnostics;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.ApiGateway;

namespace Elmedex.ConEx.Services.Auth
{
    public abstract class BaseLoginCenterService : BaseAuthService
    {
        private readonly IAnalyticsService _analyticsService;

        protected readonly IJsonWebTokenService _jsonWebTokenService;
        private readonly HttpMessageHandler _innerHttpMessageHandler;

        protected readonly LoginCenterTokenHandler _loginCenterTokenHandler;
        protected TaskCompletionSource<bool> _refreshTcs;

        /// <summary>
        /// When non-null, RemoveAccessToken reports its time as log_out and then clears it, so each
        /// timer is reported once.
        /// </summary>
        protected Stopwatch _logoutTimer;

        private const string PARTY_ID_CLAIM = "partyId";
        private const string EMAIL_CLAIM = "email";
        private const string PHONE_NUMBER_CLAIM = "phone";

        public abstract Task RefreshAccessToken();

        protected BaseLoginCenterService(
            BaseContext context,
            Func<IAuthService, IApiGatewayService> apiGatewayServiceFactory,
            ISecureStorage secureStorage,
            IAnalyticsService analyticsService,
            IJsonWebTokenService jsonWebTokenService,
            HttpMessageHandler innerHttpMessageHandler)
            : base(context, apiGatewayServiceFactory, secureStorage)
        {
            _analyticsService = analyticsService;
            _innerHttpMessageHandler = innerHttpMessageHandler;

            _jsonWebTokenService = jsonWebTokenService;

            // The handler gets the token value current at construction. Later changes must also be
            // set on _loginCenterTokenHandler.AccessToken, as RemoveAccessToken does.
            HttpMessageHandler = _loginCenterTokenHandler = new LoginCenterTokenHandler(
                _innerHttpMessageHandler,
                _accessToken,
                this,
                _jsonWebTokenService);
        }

        /// <summary>
        /// A null or empty token gives false without a refresh. An expired token triggers
        /// RefreshAccessToken and then reports true. The timing is sent in every case.
        /// </summary>
        public override async Task<bool> IsAccessTokenValidAsync(bool suppressInitializationExceptions = true)
        {
            Stopwatch timer = Stopwatch.StartNew();

            bool isValid = false;

            if (!string.IsNullOrEmpty(_accessToken))
            {
                if (!_jsonWebTokenService.IsTokenValid(_accessToken))
                {
                    await RefreshAccessToken();
                    isValid = true;
                }
                else
                {
                    isValid = true;
                }
            }

            SendPerformanceTiming("validate_token", timer);

            return isValid;
        }

        /// <summary>
        /// Wraps the base retrieval with a timing report named retrieve_sts_credentials.
        /// </summary>
        public override async Task RetrieveStsCredentialsAsync(CancellationToken clt)
        {
            Stopwatch timer = Stopwatch.StartNew();

            await base.RetrieveStsCredentialsAsync(clt);

            SendPerformanceTiming("retrieve_sts_credentials", timer);
        }

        public void RemoveAccessToken()
        {
            // The token is cleared in the field, in storage and in the handler together. With the
            // handler's copy null, its next request refreshes first.
            _accessToken = null;
            _secureStorage.RemoveValue(AccessTokenKey);

            _loginCenterTokenHandler.AccessToken = null;

            if (_logoutTimer != null)
            {
                SendPerformanceTiming("log_out", _logoutTimer);
                _logoutTimer = null;
            }
        }

        /// <summary>
        /// Only the three known claim keys are copied and the rest are ignored. Each value goes to
        /// both the context and secure storage, so a repeated key overwrites the earlier one.
        /// </summary>
        protected void UpdateClaims(string token)
        {
            var claims = _jsonWebTokenService.GetClaims(token);

            foreach (var claim in claims)
            {
                switch (claim.Key)
                {
                    case PARTY_ID_CLAIM:
                        _context.PartyId = claim.Value;
                        _secureStorage.SetValue(PartyIdKey, _context.PartyId);
                        break;
                    case EMAIL_CLAIM:
                        _context.Email = claim.Value;
                        _secureStorage.SetValue(EmailKey, _context.Email);
                        break;
                    case PHONE_NUMBER_CLAIM:
                        _context.PhoneNumber = claim.Value;
                        _secureStorage.SetValue(PhoneNumberKey, _context.PhoneNumber);
                        break;
                }
            }
        }

        /// <summary>
        /// Stops a running timer before reading it. Zero-millisecond timings are not logged, so a
        /// check that took 0 ms sends nothing.
        /// </summary>
        protected void SendPerformanceTiming(string clickDetail, Stopwatch timer)
        {
            if (timer.IsRunning)
            {
                timer.Stop();
            }

            long timing = timer.ElapsedMilliseconds;

            if (timing > 0)
            {
                _analyticsService.LogPerformanceMetric("login_center", clickDetail, timing);
            }
        }

        /// <summary>
        /// Account creation reuses the login flow unchanged.
        /// </summary>
        public override Task CreateAccountAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            return LogInAsync(cancellationToken);
        }
    }
}
