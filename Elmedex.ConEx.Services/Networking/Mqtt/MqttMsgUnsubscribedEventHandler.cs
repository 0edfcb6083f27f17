/*
 * Declares the delegate signature for MQTT unsubscribed events.
 */
namespace Elmedex.ConEx.Services.Networking.Mqtt
{
    using Elmedex.ConEx.Domain.Networking.Mqtt.Events;

    public delegate void MqttMsgUnsubscribedEventHandler(object sender, MqttMsgUnsubscribedEventArgs e);
}
