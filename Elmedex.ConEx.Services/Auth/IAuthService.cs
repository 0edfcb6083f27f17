/*
 * Contract for account creation, login and logout, handling a token returned in a URL, checking
 * access token validity, fetching STS credentials and exposing the authenticated HTTP handler.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Elmedex.ConEx.Services.Auth
{
    public interface IAuthService
    {
        Task CreateAccountAsync(CancellationToken cancellationToken = default(CancellationToken));
        Task LogInAsync(CancellationToken cancellationToken = default(CancellationToken));

        void LogOut(bool includeBrowserLogout = false);
        Task<bool> TryParseTokenAsync(string url);
        Task<bool> IsAccessTokenValidAsync(bool suppressInitializationExceptions = true);
        Task RetrieveStsCredentialsAsync(CancellationToken clt);
        HttpMessageHandler HttpMessageHandler { get; }

        [Obsolete("Please use IExternalNavigator.CloseWebView() instead")]
        void CloseLoginView();
    }
}
