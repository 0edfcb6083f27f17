/*
 * Abstract API gateway settings: subclasses give the host, and the staging slug is "rest" unless
 * overridden.
 */
namespace Elmedex.ConEx.Services.ApiGateway.Configuration
{
    public abstract class ApiGatewayConfig
    {
        public abstract string Host { get; }
        public virtual string StagingSlug
        {
            get { return "rest"; }
        }
    }
}
