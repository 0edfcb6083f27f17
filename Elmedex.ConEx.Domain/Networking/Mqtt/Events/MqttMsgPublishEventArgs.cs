/*
 * A PUBLISH message received from the broker on a subscribed topic, with its raw payload.
 */
using System;

namespace Elmedex.ConEx.Domain.Networking.Mqtt.Events
{
	public class MqttMsgPublishEventArgs : EventArgs
	{
		public MqttMsgPublishEventArgs(string topic, byte[] message)
		{
			Topic = topic;
			Message = message;
		}

		public string Topic { get; }
		public byte[] Message { get; }
	}
}
