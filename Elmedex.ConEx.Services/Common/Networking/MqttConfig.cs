/*
 * MQTT settings shared by the services; QoS levels as the protocol numbers them.
 */
namespace Elmedex.ConEx.Services.Common.Networking
{
    public static class MqttConfig
    {
        public const byte QosAtLeastOnce = 0x01;
    }
}
