/*
 * The sign-in used in China: the login-center SDK (the Elmedex.ConEx.Bindings.LoginCenter.Droid binding) signs the user in on its
 * own pages. Init registers the app with the SDK and keeps the activity that opens those pages;
 * LogInAsync opens them for a result, and OnLoginActivityResult takes the SDK's token once they
 * close. The SDK keeps the signed-in user (UserModule), so a refresh reads its token again.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Com.Lanverix.Logincenter.Data;
using Com.Lanverix.Logincenter.Module.Webview;
using Com.Lanverix.Logincenter.Utils;
using Elmedex.ConEx.Domain;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.ApiGateway;
using Elmedex.ConEx.Services.Auth;
using Elmedex.ConEx.Services.Auth.Configuration;

namespace Elmedex.ConEx.Services.Client.Auth
{
    public class LoginCenterService : BaseLoginCenterService
    {
        /// <summary>
        /// The hosting activity's result for this request code is what OnLoginActivityResult
        /// expects to receive.
        /// </summary>
        public const int LoginRequestCode = 627;

        private readonly LoginCenterConfig _config;
        /// <summary>
        /// Set only by Init, so Init must run before LogInAsync starts the login pages.
        /// </summary>
        private Activity _activity;
        /// <summary>
        /// The pending login: completed with true by a result carrying a token, with false by any
        /// other result or by CloseLoginView, and cancelled through the token passed to LogInAsync.
        /// </summary>
        private TaskCompletionSource<bool> _loginTcs;

        public LoginCenterService(
            LoginCenterConfig config,
            BaseContext context,
            Func<IAuthService, IApiGatewayService> apiGatewayServiceFactory,
            ISecureStorage secureStorage,
            IAnalyticsService analyticsService,
            IJsonWebTokenService jsonWebTokenService,
            HttpMessageHandler innerHttpMessageHandler)
            : base(context, apiGatewayServiceFactory, secureStorage, analyticsService, jsonWebTokenService, innerHttpMessageHandler)
        {
            _config = config;
        }

        public void Init(Application application, Activity activity)
        {
            _activity = activity;
            LCAPIFactory.Instance.RegisterLoginSDK(application, _config.IsDebug, _config.AppId, _config.AppSecret, _config.ChannelId, 0, true, 0);
        }

        public override async Task LogInAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            var timer = System.Diagnostics.Stopwatch.StartNew();

            _loginTcs = new TaskCompletionSource<bool>();
            // Cancelling the token cancels the pending task, so the await below throws
            // TaskCanceledException.
            cancellationToken.Register(() => _loginTcs.TrySetCanceled());

            var intent = new Intent(_activity, typeof(LoginWebActivity));
            intent.PutExtra(LoginIntentKey.AppId, _config.AppId);
            intent.PutExtra(LoginIntentKey.AppSecret, _config.AppSecret);
            intent.PutExtra(LoginIntentKey.AppChannelId, _config.ChannelId);
            _activity.StartActivityForResult(intent, LoginRequestCode);

            // A false result, from a failed activity result or CloseLoginView, also ends in
            // TaskCanceledException, so callers handle every way out alike; the timing is sent
            // only on success.
            if (!await _loginTcs.Task)
            {
                throw new TaskCanceledException("Login cancelled");
            }

            SendPerformanceTiming("log_in", timer);
        }

        public void OnLoginActivityResult(Intent data, Result resultCode)
        {
            // The token is read from the SDK's UserModule, not from the intent; any result other
            // than Ok counts as no token.
            var token = resultCode == Result.Ok ? UserModule.Instance?.Token : null;
            if (!string.IsNullOrEmpty(token))
            {
                SetAccessToken(token);
            }

            // TrySetResult ignores a result arriving after the task was already cancelled or
            // completed, and nothing happens when no login was started.
            _loginTcs?.TrySetResult(!string.IsNullOrEmpty(token));
        }

        /// <summary>
        /// Makes no network call: it re-reads the SDK's current token, keeps it while the JWT
        /// service calls it valid and otherwise removes the stored token, completing synchronously
        /// either way.
        /// </summary>
        public override Task RefreshAccessToken()
        {
            var token = UserModule.Instance?.Token;
            if (string.IsNullOrEmpty(token) || !_jsonWebTokenService.IsTokenValid(token))
            {
                RemoveAccessToken();
            }
            else
            {
                SetAccessToken(token);
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Keeps the token in the field, in secure storage under AccessTokenKey and on the token
        /// handler, then refreshes the claims read from it.
        /// </summary>
        private void SetAccessToken(string token)
        {
            _accessToken = token;
            _secureStorage.SetValue(AccessTokenKey, token);
            _loginCenterTokenHandler.AccessToken = token;
            UpdateClaims(token);
        }

        public override void LogOut(bool includeBrowserLogout = false)
        {
            _logoutTimer = System.Diagnostics.Stopwatch.StartNew();

            // Clears the SDK's user first, so a later RefreshAccessToken finds no token, then the
            // stored party id, email and phone and their copies on the context.
            UserModule.Instance?.CleanInfo();
            _secureStorage.RemoveValue(PartyIdKey);
            _secureStorage.RemoveValue(EmailKey);
            _secureStorage.RemoveValue(PhoneNumberKey);
            _context.PartyId = _context.Email = _context.PhoneNumber = null;
            RemoveAccessToken();
        }

        // The SDK's pages hand their result to the activity, not to a redirect url.
        public override Task<bool> TryParseTokenAsync(string url)
        {
            return Task.FromResult(false);
        }

        /// <summary>
        /// Completing with false makes a waiting LogInAsync throw TaskCanceledException.
        /// </summary>
        public override void CloseLoginView()
        {
            _loginTcs?.TrySetResult(false);
        }
    }
}
