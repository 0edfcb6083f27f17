/*
 * The broker's SUBACK for a SUBSCRIBE, matched to the message id Subscribe returned, with the QoS
 * level granted for each topic in the order they were asked for.
 */
using System;

namespace Elmedex.ConEx.Domain.Networking.Mqtt.Events
{
	public class MqttMsgSubscribedEventArgs : EventArgs
	{
		public MqttMsgSubscribedEventArgs(ushort messageId, byte[] grantedQosLevels)
		{
			MessageId = messageId;
			GrantedQoSLevels = grantedQosLevels;
		}

		public ushort MessageId { get; }
		public byte[] GrantedQoSLevels { get; }
	}
}
