/*
 * Fakes used by the client tests. The auth service's message handler passes each request, with its
 * body read as text, to a function supplied by the test and returns that function's response.
 * Every other auth operation completes at once and does nothing. The token service treats any
 * non-empty token as valid, returns no claims and decodes nothing.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.Authentication;
using Elmedex.ConEx.Services.Auth;

namespace Elmedex.Tests.Clients
{
    // An auth service whose message handler answers from the test instead of the network.
    internal class FakeAuthService : IAuthService
    {
        public FakeAuthService(Func<HttpRequestMessage, string, HttpResponseMessage> answer)
        {
            // A null answer works only while no request is sent, since the handler would then
            // invoke a null delegate.
            HttpMessageHandler = new AnsweringHandler(answer);
        }

        public HttpMessageHandler HttpMessageHandler { get; }
        public Task CreateAccountAsync(CancellationToken cancellationToken = default) => Task.CompletedTask;
        public Task LogInAsync(CancellationToken cancellationToken = default) => Task.CompletedTask;
        public void LogOut(bool includeBrowserLogout = false) { }
        public Task<bool> TryParseTokenAsync(string url) => Task.FromResult(false);
        public Task<bool> IsAccessTokenValidAsync(bool suppressInitializationExceptions = true) => Task.FromResult(true);
        public Task RetrieveStsCredentialsAsync(CancellationToken clt) => Task.CompletedTask;
        public void CloseLoginView() { }

        private class AnsweringHandler : HttpMessageHandler
        {
            private readonly Func<HttpRequestMessage, string, HttpResponseMessage> _answer;

            public AnsweringHandler(Func<HttpRequestMessage, string, HttpResponseMessage> answer) => _answer = answer;

            protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                // The body is read before the answer runs so the test sees it as text. A request
                // without content gives null.
                var body = request.Content == null ? null : await request.Content.ReadAsStringAsync(cancellationToken);
                return _answer(request, body);
            }
        }
    }

    internal class FakeTokenService : IJsonWebTokenService
    {
        public bool IsTokenValid(string token) => !string.IsNullOrEmpty(token);
        public List<KeyValuePair<string, string>> GetClaims(string token) => new List<KeyValuePair<string, string>>();
        public BaseJsonWebToken Decode(string token) => null;
    }
}
