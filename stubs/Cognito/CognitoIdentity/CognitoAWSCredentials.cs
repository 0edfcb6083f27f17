// Stands in for Amazon.CognitoIdentity.CognitoAWSCredentials (package AWSSDK.CognitoIdentity): the
// user's identity in an identity pool, with its logins. No identity service is reachable here: an
// identity comes only from a subclass's RefreshIdentityAsync (the developer-authenticated flow); the
// base class answers as the service does for a signed-out user, refusing.
using System.Collections.Generic;
using System.Threading.Tasks;
using Amazon.CognitoIdentity.Model;

namespace Amazon.CognitoIdentity
{
    public class CognitoAWSCredentials
    {
        private readonly object _lock = new object();
        private readonly Dictionary<string, string> _logins = new Dictionary<string, string>();
        private string _identityId;

        public CognitoAWSCredentials(string identityPoolId, RegionEndpoint region)
        {
            IdentityPoolId = identityPoolId;
        }

        internal string IdentityPoolId { get; }

        public virtual Task<IdentityState> RefreshIdentityAsync()
        {
            throw new NotAuthorizedException($"Unauthenticated access is not supported for identity pool {IdentityPoolId}.");
        }

        public string GetCachedIdentityId()
        {
            lock (_lock)
            {
                return _identityId;
            }
        }

        public async Task<string> GetIdentityIdAsync()
        {
            var cachedIdentityId = GetCachedIdentityId();
            if (!string.IsNullOrEmpty(cachedIdentityId))
                return cachedIdentityId;

            var state = await RefreshIdentityAsync().ConfigureAwait(false);

            if (!string.IsNullOrEmpty(state.LoginProvider) && !string.IsNullOrEmpty(state.LoginToken))
                AddLogin(state.LoginProvider, state.LoginToken);

            lock (_lock)
            {
                _identityId = state.IdentityId;
            }

            return state.IdentityId;
        }

        public void AddLogin(string providerName, string token)
        {
            lock (_lock)
            {
                _logins[providerName] = token;
            }
        }

        public void Clear()
        {
            lock (_lock)
            {
                _logins.Clear();
                _identityId = null;
            }
        }

        public void ClearIdentityCache()
        {
            lock (_lock)
            {
                _identityId = null;
            }
        }
    }
}
