// Stands in for Amazon.CognitoIdentity.Model.NotAuthorizedException (package AWSSDK.CognitoIdentity):
// the refusal given when there is no signed-in identity.
using Amazon.Runtime;

namespace Amazon.CognitoIdentity.Model
{
    public class NotAuthorizedException : AmazonServiceException
    {
        public NotAuthorizedException(string message)
            : base(message)
        {
        }
    }
}
