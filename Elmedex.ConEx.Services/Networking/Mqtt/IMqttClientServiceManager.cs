/*
 * Hands out an MQTT client service for a given broker string.
 */
namespace Elmedex.ConEx.Services.Networking.Mqtt
{
    using System.Threading;
    using System.Threading.Tasks;

    public interface IMqttClientServiceManager
    {
        Task<IMqttClientService> GetMqttClientService(string broker, CancellationToken cancellationToken);
    }
}
