/*
 * Declares the delegate signature for MQTT message published events.
 */
namespace Elmedex.ConEx.Services.Networking.Mqtt
{
    using Elmedex.ConEx.Domain.Networking.Mqtt.Events;

    public delegate void MqttMsgPublishedEventHandler(object sender, MqttMsgPublishedEventArgs e);
}
