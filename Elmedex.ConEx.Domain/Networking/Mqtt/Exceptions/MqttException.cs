/*
 * Common base for these MQTT exceptions, optionally holding a message and an inner exception.
 */
using System;
namespace Elmedex.ConEx.Domain.Networking.Mqtt.Exceptions
{
	public class MqttException : Exception
	{
		public MqttException() : base()
		{ }

		public MqttException(string message, Exception inner) : base(message, inner)
		{ }
	}
}
