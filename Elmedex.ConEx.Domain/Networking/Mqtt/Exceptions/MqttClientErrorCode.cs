namespace Elmedex.ConEx.Domain.Networking.Mqtt.Exceptions
{
    /// <summary>
    /// Error code enclosed in the MqttClientException
    /// </summary>
    public enum MqttClientErrorCode
    {
        /// <summary>
        /// The will properties are wrong
        /// </summary>
        WillWrong = 0x01,

        /// <summary>
        /// The keepalive setting is wrong
        /// </summary>
        KeepAliveWrong = 0x02,

        /// <summary>
        /// The wildcard is not suppoert in the topic
        /// </summary>
        TopicWildcard = 0x03,

        /// <summary>
        /// The length of the topic is wrong (should be from 1 to 65535)
        /// </summary>
        TopicLength = 0x04,

        /// <summary>
        /// The specified QoS is not supported
        /// </summary>
        QosNotAllowed = 0x05,

        /// <summary>
        /// Topic list is empty 
        /// </summary>
        TopicsEmpty = 0x06,

        /// <summary>
        /// Qos levels list is empty
        /// </summary>
        QosLevelsEmpty = 0x07,

        /// <summary>
        /// Topics and QoS levels not match (in length for sure)
        /// </summary>
        TopicsQosLevelsNotMatch = 0x08,

        /// <summary>
        /// Wrong received broker response
        /// </summary>
        WrongBrokerMessage = 0x09,

        /// <summary>
        /// Wrong message id in a received response
        /// </summary>
        WrongMessageId = 0x0A,

        /// <summary>
        /// Inflight queue is full
        /// </summary>
        InflightQueueFull = 0x0B,

        /// <summary>
        /// Wrong flag bits in decoding PUBLISH, SUBSCRIBE or UNSUBSCRIBE message
        /// </summary>
        InvalidFlagBits = 0x0C,

        /// <summary>
        /// Wrong flag bits in decoding CONNECT message 
        /// </summary>
        InvalidConnectFlags = 0x0D,

        /// <summary>
        /// The client id is wrong
        /// </summary>
        InvalidClientId = 0x0E,

        /// <summary>
        /// Protocol name is wrong in a received CONNECT or CONNACK message
        /// </summary>
        InvalidProtocolName = 0x0F
    }
}
