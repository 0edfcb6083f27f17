/*
 * Supplies the host that durables API gateway calls are configured with.
 */
namespace Elmedex.ConEx.Services.Durables.Configuration
{
    public interface IDurablesApiGatewayConfig
    {
        string Host { get; }
    }
}
