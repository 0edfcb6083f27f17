/*
 * Registers the firmware update data and status serializers with the base factory in the
 * constructor, so every instance can handle both types.
 */
using Elmedex.Atmo.Services.Networking.BLE.Serialization.FirmwareUpdate;
using Elmedex.ConEx.Services.Networking.BLE;

namespace Elmedex.ConEx.Services.Networking.BLE.Serialization
{
    public class AtmoBleSerializationFactory : BleSerializationFactory
    {
        public AtmoBleSerializationFactory()
        {
            AddSerializer(new FirmwareUpdateDataSerializer());
            AddSerializer(new FirmwareUpdateStatusSerializer());
        }
    }
}
