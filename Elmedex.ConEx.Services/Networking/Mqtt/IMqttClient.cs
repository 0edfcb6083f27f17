/*
 * Declares a low-level MQTT client: connect with credentials, will settings, a clean-session flag
 * and a keep-alive period, then subscribe, unsubscribe and publish, each returning the message id
 * it used, and finally disconnect. Results arrive through events for received, published,
 * subscribed and unsubscribed messages and for a closed connection, and IsConnected reports the
 * link state.
 */
namespace Elmedex.ConEx.Services.Networking.Mqtt
{
    /// <summary>
    /// Under MQTT, a CONNACK return code of 0 means the broker accepted the connection and any
    /// other value is a refusal, so callers check Connect's result before subscribing or
    /// publishing.
    /// </summary>
    public interface IMqttClient
    {

        /// <summary>
        /// Connect to message broker
        /// </summary>
        /// <returns>Return code of CONNACK message from broker</returns>
        byte Connect(string clientId, string username, string password, bool willRetain, byte willQosLevel, bool willFlag, string willTopic, string willMessage, bool cleanSession, ushort keepAlivePeriod);

        /// <summary>
        /// Subscribe for message topics
        /// </summary>
        /// <param name="topics">List of topics to subscribe</param>
        /// <param name="qosLevels">QOS levels related to subscribing topics</param>
        /// <returns>Message Id related to SUBSCRIBE message</returns>
        ushort Subscribe(string[] topics, byte[] qosLevels);

        /// <summary>
        /// Unsubscribe for message topics
        /// </summary>
        /// <param name="topics">List of topics to unsubscribe</param>
        /// <returns>Message Id related to UNSUBSCRIBE message</returns>
        ushort Unsubscribe(string[] topics);

        /// <summary>
        /// Publish a message to broker with QOS level 0
        /// </summary>
        /// <param name="topic">Topic of the message to publish</param>
        /// <param name="message">Message data (payload)</param>
        /// <returns>Message Id related to PUBLISH message</returns>
        ushort Publish(string topic, byte[] message);

        /// <summary>
        /// Overload of the QoS 0 publish that lets the caller choose the QoS level, 0, 1 or 2 under
        /// MQTT, and whether the broker retains the message as the topic's last value. Under QoS 1
        /// and 2 the broker acknowledges by message id, and MqttMsgState lists the waits and sends
        /// those handshakes pass through.
        /// </summary>
        ushort Publish(string topic, byte[] message, byte qosLevel, bool retain);

        /// <summary>
        /// Disconnect from message broker
        /// </summary>
        void Disconnect();

        /// <summary>
        /// Message received on subscribed topics event
        /// </summary>
        event MqttMsgPublishEventHandler MqttMsgPublishReceived;

        /// <summary>
        /// Message published to broker event
        /// </summary>
        event MqttMsgPublishedEventHandler MqttMsgPublished;

        /// <summary>
        /// Message subscribed to broker event
        /// </summary>
        event MqttMsgSubscribedEventHandler MqttMsgSubscribed;

        /// <summary>
        /// Message unsubscribed to broker event
        /// </summary>
        event MqttMsgUnsubscribedEventHandler MqttMsgUnsubscribed;

        /// <summary>
        /// Connection closed with broker event
        /// </summary>
        event ConnectionClosedEventHandler ConnectionClosed;

        /// <summary>
        /// If connect to broker
        /// </summary>
        bool IsConnected { get; }
    }
}
