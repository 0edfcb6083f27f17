/*
 * Raised by the MQTT client when a message this client published was delivered.
 */
using System;

namespace Elmedex.ConEx.Domain.Networking.Mqtt.Events
{
    public class MqttMsgPublishedEventArgs : EventArgs
    {
    }
}
