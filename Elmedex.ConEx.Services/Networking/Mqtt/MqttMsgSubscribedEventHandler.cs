/*
 * Declares the delegate signature for MQTT subscribed events.
 */
namespace Elmedex.ConEx.Services.Networking.Mqtt
{
    using Elmedex.ConEx.Domain.Networking.Mqtt.Events;

    public delegate void MqttMsgSubscribedEventHandler(object sender, MqttMsgSubscribedEventArgs e);
}
