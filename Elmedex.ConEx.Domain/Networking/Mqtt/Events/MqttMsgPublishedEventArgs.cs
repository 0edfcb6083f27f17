/*
 * The outcome of a PUBLISH sent to the broker, matched to the message id Publish returned.
 */
using System;

namespace Elmedex.ConEx.Domain.Networking.Mqtt.Events
{
	public class MqttMsgPublishedEventArgs : EventArgs
	{
		public MqttMsgPublishedEventArgs(ushort messageId, bool isPublished)
		{
			MessageId = messageId;
			IsPublished = isPublished;
		}

		public ushort MessageId { get; }
		public bool IsPublished { get; }
	}
}
