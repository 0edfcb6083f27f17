using System.Collections.Generic;
using Elmedex.ConEx.Domain.Networking.Mqtt.Utility;

namespace Elmedex.ConEx.Domain.Networking.Mqtt.Session
{
    /// <summary>
    /// Represent the session between a client and a broker
    /// </summary>
    public abstract class MqttSession
    {
        /// <summary>
        /// Client identifier
        /// </summary>
        public string ClientId { get; set; }          

        /// <summary>
        /// List of messages that needs an acknowledge
        /// </summary>
        public Hashtable InflightMessages { get; set; }        
        
        public MqttSession()
            : this(null)
        {
        }

        public MqttSession(string clientId)
        {
            this.ClientId = clientId;
            this.InflightMessages = new Hashtable();
        }

        public virtual void Clear()
        {
            this.ClientId = null;
            this.InflightMessages.Clear();
        }
    }
}
