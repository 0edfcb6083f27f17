/*
 * Event data carrying a received message's topic and text payload.
 */
using System;

namespace Elmedex.ConEx.Domain.Networking.Mqtt.Events
{
	public class PublishReceivedEventArgs : EventArgs
	{
		public string Topic { get; set; }
		public string Message { get; set; }
	}
}
