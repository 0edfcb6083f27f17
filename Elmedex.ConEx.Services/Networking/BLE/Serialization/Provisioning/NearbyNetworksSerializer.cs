/*
 * Packs a list of networks as back-to-back Network records, each made of three header bytes
 * followed by the SSID. Deserialize walks the buffer, using each record's length byte to find the
 * next one, and hands every slice to the factory. Serialize concatenates the factory's output for
 * each network into a buffer sized in advance.
 */
using System.Linq;
using Elmedex.ConEx.Domain.Provisioning.Models;

namespace Elmedex.ConEx.Services.Networking.BLE.Serialization.Provisioning
{
    public class NearbyNetworksSerializer : IBleSerializer<NearbyNetworks>
    {
        private readonly IBleSerializationFactory _serializationFactory;

        public NearbyNetworksSerializer(IBleSerializationFactory serializationFactory)
        {
            _serializationFactory = serializationFactory;
        }

        public NearbyNetworks Deserialize(byte[] data)
        {
            try
            {
                var nearbyNetworks = new NearbyNetworks();

                var offset = 0;

                while (offset < data.Length)
                {
                    // A record whose length byte is 4 spans 7 bytes, so offset moves from 0 to 7.
                    var ssidLength = data[offset + 2];
                    var networkData = new byte[ssidLength + 3];

                    System.Buffer.BlockCopy(data, offset, networkData, 0, ssidLength + 3);

                    var network = _serializationFactory.Deserialize<Network>(networkData);

                    nearbyNetworks.Networks.Add(network);

                    offset += ssidLength + 3;
                }

                return nearbyNetworks;
            }
            catch
            {
                // Any failure, including null or truncated input, discards the networks read so
                // far and returns an empty list.
                return new NearbyNetworks();
            }
        }
        
        public byte[] Serialize(NearbyNetworks nearbyNetworks)
        {
            // (Length + Type + rssi) for each -> per network 3 bytes
            var totalLength = nearbyNetworks.Networks.Sum(x => System.Text.Encoding.UTF8.GetByteCount(x.Ssid)) + nearbyNetworks.Networks.Count * 3;

            var offset = 0;
            var result = new byte[totalLength];

            foreach (var network in nearbyNetworks.Networks)
            {
                var serialized = _serializationFactory.Serialize(network);

                System.Buffer.BlockCopy(serialized, 0, result, offset, serialized.Length);

                offset += serialized.Length;
            }

            return result;
        }
    }
}
