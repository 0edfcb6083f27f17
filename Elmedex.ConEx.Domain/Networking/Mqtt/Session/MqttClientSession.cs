/*
 * A concrete MqttSession built from a client id, which the base class stores alongside an empty
 * in-flight message table.
 */
using Elmedex.ConEx.Domain.Networking.Mqtt.Utility;

namespace Elmedex.ConEx.Domain.Networking.Mqtt.Session
{
    /// <summary>
    /// Client session
    /// </summary>
    public class MqttClientSession : MqttSession
    {
        public MqttClientSession(string clientId)
            : base(clientId)
        {
        }
    }
}
