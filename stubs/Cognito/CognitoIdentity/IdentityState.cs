// Stands in for Amazon.CognitoIdentity.IdentityState (package AWSSDK.CognitoIdentity): the outcome of
// an identity refresh, an identity id with the login provider and token it came from, if any.
namespace Amazon.CognitoIdentity
{
    public class IdentityState
    {
        public IdentityState(string identityId, string providerName, string token, bool fromCache)
        {
            IdentityId = identityId;
            LoginProvider = providerName;
            LoginToken = token;
            FromCache = fromCache;
        }

        public IdentityState(string identityId, bool fromCache)
            : this(identityId, null, null, fromCache)
        {
        }

        public string IdentityId { get; }
        public string LoginProvider { get; }
        public string LoginToken { get; }
        public bool FromCache { get; }
    }
}
