/*
 * The broker's UNSUBACK for an UNSUBSCRIBE, matched to the message id Unsubscribe returned.
 */
using System;

namespace Elmedex.ConEx.Domain.Networking.Mqtt.Events
{
	public class MqttMsgUnsubscribedEventArgs : EventArgs
	{
		public MqttMsgUnsubscribedEventArgs(ushort messageId)
		{
			MessageId = messageId;
		}

		public ushort MessageId { get; }
	}
}
