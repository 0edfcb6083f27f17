/*
 * An MQTT exception that can wrap an underlying exception, using an empty message.
 */
using System;
namespace Elmedex.ConEx.Domain.Networking.Mqtt.Exceptions
{
	public class MqttCommunicationException : MqttException
	{
		public MqttCommunicationException() { }
		public MqttCommunicationException(Exception e) : base(String.Empty, e) { }
	}
}
