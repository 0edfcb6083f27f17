/*
 * Declares a single API key that a subclass must supply.
 */
namespace Elmedex.ConEx.Services.Auth.Configuration
{
    public abstract class MapboxConfig
    {
        public abstract string ApiKey { get; }
    }
}
