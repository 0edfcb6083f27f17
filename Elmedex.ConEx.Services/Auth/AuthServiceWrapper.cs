/*
 * Chooses one of two IAuthService implementations from the user's country preference and forwards
 * every interface call to whichever one is current. The constructor picks an implementation once,
 * then subscribes to the culture-change message so that a later change of country redirects all
 * following calls. Both implementations are held as Lazy, so only the chosen one is created, and
 * the other is built the first time a switch selects it. HttpMessageHandler is read through the
 * current implementation on each access, so a caller that kept an earlier handler keeps using that
 * one.
 */
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Messaging;
using System;
using System.Globalization;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Elmedex.ConEx.Services.Auth
{
    public class AuthServiceWrapper : IAuthService
    {
        private readonly Lazy<IAuthService> _elmedexIdService;
        private readonly Lazy<IAuthService> _loginCenterService;
        private readonly ICultureService _cultureService;
        /// <summary>
        /// Assigned in the constructor and again on each culture-change message. Every member below
        /// reads it at call time.
        /// </summary>
        private IAuthService _currentAuthService;

        public HttpMessageHandler HttpMessageHandler => _currentAuthService.HttpMessageHandler;

        public AuthServiceWrapper(
            Lazy<IAuthService> elmedexIdService,
            Lazy<IAuthService> loginCenterService,
            ICultureService cultureService)
        {
            _elmedexIdService = elmedexIdService;
            _loginCenterService = loginCenterService;
            _cultureService = cultureService;

            SetCurrentAuthService();

            // The handler ignores the posted CultureInfo and reads the country preference again.
            // It is registered after the first SetCurrentAuthService call, so the field is already
            // set when any message arrives.
            SafeMessagingCenter.Subscribe<ICultureService, CultureInfo>(this, "CurrentCultureChanged", (arg1, arg2) =>
            {
                SetCurrentAuthService();
            });
        }

        private void SetCurrentAuthService()
        {
            // This is an exact, case-sensitive comparison. "CN" selects the login-center
            // implementation, and any other value, including null or "cn", selects the other one.
            if (_cultureService.GetCountryPreference() == "CN")
            {
                _currentAuthService = _loginCenterService.Value;
            }
            else
            {
                _currentAuthService = _elmedexIdService.Value;
            }
        }

        public void CloseLoginView()
        {
            _currentAuthService.CloseLoginView();
        }

        public Task<bool> IsAccessTokenValidAsync(bool suppressInitializationExceptions = true)
        {
            return _currentAuthService.IsAccessTokenValidAsync(suppressInitializationExceptions);
        }

        public Task LogInAsync(CancellationToken cancellationToken = default)
        {
            return _currentAuthService.LogInAsync(cancellationToken);
        }

        public void LogOut(bool includeBrowserLogout = false)
        {
            _currentAuthService.LogOut(includeBrowserLogout);
        }

        public Task RetrieveStsCredentialsAsync(CancellationToken clt)
        {
            return _currentAuthService.RetrieveStsCredentialsAsync(clt);
        }

        public Task<bool> TryParseTokenAsync(string url)
        {
            return _currentAuthService.TryParseTokenAsync(url);
        }

        public Task CreateAccountAsync(CancellationToken cancellationToken = default) 
        {
            return _currentAuthService.CreateAccountAsync(cancellationToken);
        }
    }
}
