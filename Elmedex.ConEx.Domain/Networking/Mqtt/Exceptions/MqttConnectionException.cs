/*
 * An MQTT exception built from a message and the inner exception that caused it.
 */
using System;

namespace Elmedex.ConEx.Domain.Networking.Mqtt.Exceptions
{
	public class MqttConnectionException : MqttException
	{
		public MqttConnectionException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
