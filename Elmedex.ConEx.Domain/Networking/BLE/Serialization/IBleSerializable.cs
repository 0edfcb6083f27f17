/*
 * Marks a model that a Bluetooth serializer turns into, or reads from, characteristic bytes.
 */
namespace Elmedex.ConEx.Domain.Networking.BLE.Serialization
{
    public interface IBleSerializable
    {
    }
}
