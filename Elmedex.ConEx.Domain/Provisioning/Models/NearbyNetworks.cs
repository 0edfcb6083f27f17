/*
 * A BLE-serializable list of networks that starts empty; the setter allows replacing the list,
 * even with null.
 */
using Elmedex.ConEx.Domain.Networking.BLE.Serialization;
using System.Collections.Generic;

namespace Elmedex.ConEx.Domain.Provisioning.Models
{
    public class NearbyNetworks : IBleSerializable
    {
        public NearbyNetworks()
        {
            Networks = new List<Network>();
        }

        public IList<Network> Networks { get; set; }
    }
}
