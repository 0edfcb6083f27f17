/*
 * Declares the delegate signature for MQTT message received events.
 */
namespace Elmedex.ConEx.Services.Networking.Mqtt
{
    using Elmedex.ConEx.Domain.Networking.Mqtt.Events;

    public delegate void MqttMsgPublishEventHandler(object sender, MqttMsgPublishEventArgs e);
}
