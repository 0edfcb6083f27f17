/*
 * Raised by the MQTT client when the broker acknowledged an unsubscription.
 */
using System;

namespace Elmedex.ConEx.Domain.Networking.Mqtt.Events
{
    public class MqttMsgUnsubscribedEventArgs : EventArgs
    {
    }
}
