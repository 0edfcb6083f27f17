namespace Elmedex.ConEx.Services.Networking.Mqtt.Messages
{
    /// <summary>
    /// Message flow
    /// </summary>
    public enum MqttMsgFlow
    {
        /// <summary>
        /// Message to publish from client to broker
        /// </summary>
        ToPublish,
        /// <summary>
        /// Message to acknowledge from client to broker
        /// </summary>
        ToAcknowledge
    }
}
