/*
 * An MQTT exception that carries a client error code, set by the constructor and writable through
 * ErrorCode.
 */
namespace Elmedex.ConEx.Domain.Networking.Mqtt.Exceptions
{
	public class MqttClientException : MqttException
	{
		MqttClientErrorCode errorCode;
		public MqttClientException(MqttClientErrorCode errorCode)
		{
			this.errorCode = errorCode;
		}

		public MqttClientErrorCode ErrorCode
		{
			get { return errorCode; }
			set { errorCode = value; }
		}
	}
}
