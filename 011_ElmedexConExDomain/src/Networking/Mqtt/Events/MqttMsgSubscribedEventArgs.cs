/*
 * Raised by the MQTT client when the broker acknowledged a subscription.
 */
using System;

namespace Elmedex.ConEx.Domain.Networking.Mqtt.Events
{
    public class MqttMsgSubscribedEventArgs : EventArgs
    {
    }
}
