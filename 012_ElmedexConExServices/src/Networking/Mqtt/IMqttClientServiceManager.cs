/*
 * Hands out an MQTT client service for a given broker string.
 */
namespace Elmedex.ConEx.Services.Networking.Mqtt
{
    public interface IMqttClientServiceManager
    {
        IMqttClientService GetMqttClientService(string broker);
    }
}
