/*
 * Declares the settings an auth flow needs: authority, client id, scope, redirect, logout and
 * account creation URLs, and an optional authorize URL override. Subclasses may also add extra
 * query pairs to the authorize URL.
 */
using System.Collections.Generic;

namespace Elmedex.ConEx.Services.Auth.Configuration
{
    public abstract class AuthConfig
    {
        public abstract string Authority { get; }
        public abstract string ClientId { get; }
        public abstract string Scope { get; }
        public abstract string LoginRedirectUrl { get; }
        public abstract string LogoutUrl { get; }

        /// <summary>
        /// Not abstract and has no setter, so it is null unless a subclass overrides it.
        /// </summary>
        public virtual string AuthorizeUrlOverride { get; }
        public abstract string CreateAccountUrl { get; }

        /// <summary>
        /// Return key-value pairs to append to auth URL
        /// </summary>
        public virtual IDictionary<string, string> GetAdditionalAuthorizeUrlParams()
        {
            // The default is a new empty dictionary, so callers can iterate without a null check.
            return new Dictionary<string, string>();
        }
    }
}
