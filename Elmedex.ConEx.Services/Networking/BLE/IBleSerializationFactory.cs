/*
 * Declares generic conversion of Bluetooth LE serializable classes to and from byte arrays.
 */
namespace Elmedex.ConEx.Services.Networking.BLE
{
    using Elmedex.ConEx.Domain.Networking.BLE.Serialization;

    public interface IBleSerializationFactory
    {
        byte[] Serialize<T>(T obj) where T : class, IBleSerializable;
        T Deserialize<T>(byte[] data) where T : class, IBleSerializable;
    }
}
