/*
 * Declares a per-type serializer that turns one Bluetooth LE serializable type into bytes and
 * back.
 */
namespace Elmedex.ConEx.Services.Networking.BLE
{
    using Elmedex.ConEx.Domain.Networking.BLE.Serialization;

    public interface IBleSerializer<T> where T : IBleSerializable
    {
        byte[] Serialize(T obj);
        T Deserialize(byte[] data);
    }
}
