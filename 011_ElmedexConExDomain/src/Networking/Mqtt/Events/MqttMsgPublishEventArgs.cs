/*
 * Raised by the MQTT client when a message the broker published to a subscribed topic arrived.
 */
using System;

namespace Elmedex.ConEx.Domain.Networking.Mqtt.Events
{
    public class MqttMsgPublishEventArgs : EventArgs
    {
    }
}
