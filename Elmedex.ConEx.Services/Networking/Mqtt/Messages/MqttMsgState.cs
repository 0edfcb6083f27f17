/*
 * Lists the states a queued MQTT message moves through: queued by QoS level, then the wait and
 * send steps of the QoS 1 and QoS 2 handshakes, plus subscribe and unsubscribe tracking.
 */
namespace Elmedex.ConEx.Services.Networking.Mqtt.Messages
{
    /// <summary>
    /// Internal state for a message (for QoS 1 and 2)
    /// </summary>
    public enum MqttMsgState
    {
        QueuedQos0,             // QoS 0, message queued, ready to publish (SEND)
        QueuedQos1,             // QoS 1, message queued, ready to publish (SEND)
        QueuedQos2,             // QoS 2, message queued, ready to publish (SEND)

        /// <summary>
        /// Outbound QoS 1 is QueuedQos1, then WaitForPuback until the PUBACK arrives.
        /// </summary>
        WaitForPuback,          // QoS 1 (PUBLISH SENT), waiting for PUBACK
        /// <summary>
        /// Outbound QoS 2 is QueuedQos2, WaitForPubrec, SendPubrel, then WaitForPubcomp.
        /// </summary>
        WaitForPubrec,          // QoS 2 (PUBLISH SENT), waiting for PUBREC
        WaitForPubrel,          // QoS 2 (PUBREC RECEIVED), waiting for PUBREL
        WaitForPubcomp,         // QoS 2 (PUBREL SENT), waiting for PUBCOMP

        /// <summary>
        /// Inbound QoS 2 mirrors the outbound flow: SendPubrec, WaitForPubrel, then SendPubcomp;
        /// inbound QoS 1 needs only SendPuback.
        /// </summary>
        SendPubrec,             // QoS 2 (PUBLISH RECEIVED), need to send PUBREC
        SendPubrel,             // QoS 2 (PUBREC RECEIVED), need to send PUBREL
        SendPubcomp,            // QoS 2 (PUBREL RECEIVED), need to send PUBCOMP        
        SendPuback,             // QoS 1 (PUBLISH RECEIVED), need to send PUBACK        

        /// <summary>
        /// Subscribe and unsubscribe follow the same send-then-wait pattern, matched by message id.
        /// </summary>
        SendSubscribe,          // need to send SUBSCRIBE for this message id
        SendUnsubscribe,        // need to send UNSUBSCRIBE for this message id
        WaitForSuback,          // SUBSCRIBE sent, waiting for related SUBACK
        WaitForUnsuback         // UNSUBSCRIBE sent, waiting for related UNSUBACK
    }
}
