/*
 * An MQTT exception with no message and no inner exception.
 */
namespace Elmedex.ConEx.Domain.Networking.Mqtt.Exceptions
{
	public class MqttTimeoutException : MqttException
	{
		public MqttTimeoutException() { }
	}
}
