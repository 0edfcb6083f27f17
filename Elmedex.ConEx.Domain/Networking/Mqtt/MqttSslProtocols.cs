namespace Elmedex.ConEx.Domain.Networking.Mqtt
{
    /// <summary>
    /// Values that represent SSL protocols for MQTT.
    /// </summary>
    public enum MqttSslProtocols
    {
        /// <summary>
        /// No SSL protocol.
        /// </summary>
        None = 0,

        /// <summary>
        /// Secure Sockets Layer 3.0.
        /// </summary>
        SSLv3 = 1,

        /// <summary>
        /// Transport Layer Security 1.0.
        /// </summary>
        TLSv1_0 = 2,

        /// <summary>
        /// Transport Layer Security 1.1.
        /// </summary>
        TLSv1_1 = 3,

        /// <summary>
        /// Transport Layer Security 1.2.
        /// </summary>
        TLSv1_2 = 4
    }
}
