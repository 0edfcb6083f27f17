/*
 * A thing reached over Bluetooth, whether only discovered or connected.
 */
namespace Elmedex.ConEx.Domain.Models.Things
{
    public interface IBluetoothThing : IThing
    {
    }
}
