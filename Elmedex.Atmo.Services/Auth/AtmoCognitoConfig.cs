/*
 * Identity pool settings the AWS credentials are obtained with.
 */
using Elmedex.ConEx.Services.Client.AWS.Configuration;

namespace Elmedex.Atmo.Services.Auth
{
    /// <summary>
    /// Region and credentials provider are shared, and each nested environment class adds only its
    /// identity pool id.
    /// </summary>
    public abstract class AtmoCognitoConfig : CognitoConfig
    {
        public override string RegionName => "us-east-1";
        public override string CredentialsProvider => "cognito-identity.amazonaws.com";

        public class Prod : AtmoCognitoConfig
        {
            /// <summary>
            /// The pool id begins with the same region as RegionName.
            /// </summary>
            public override string IdentityPoolId => "us-east-1:<COGNITO_IDENTITY_POOL_ID_PROD>";
        }
    }
}
