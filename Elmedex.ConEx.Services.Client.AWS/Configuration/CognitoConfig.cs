/*
 * Declares Cognito region, credentials provider and identity pool id as abstract settings and
 * publishes them through the base Config Values dictionary, keyed by property name.
 */
using System.Collections.Generic;
using Elmedex.ConEx.Services.Analytics.Configuration;

namespace Elmedex.ConEx.Services.Client.AWS.Configuration
{
    public abstract class CognitoConfig : Config
    {
        private readonly IDictionary<string, object> _values;

        public abstract string RegionName { get; }
        public abstract string CredentialsProvider { get; }
        public abstract string IdentityPoolId { get; }

        public CognitoConfig()
        {
            // Filled once here, in the base constructor, which calls the derived overrides before
            // any derived constructor body runs; Values then returns this same snapshot.
            _values = new Dictionary<string, object>
            {
                { nameof(RegionName), RegionName },
                { nameof(CredentialsProvider), CredentialsProvider },
                { nameof(IdentityPoolId), IdentityPoolId }
            };
        }

        public override IDictionary<string, object> Values => _values;
    }
}
