/*
 * A thing seen in a Bluetooth scan, exposing the read-only discovered device.
 */
using Elmedex.ConEx.Domain.Networking.BLE;

namespace Elmedex.ConEx.Domain.Models.Things
{
    public interface IDiscoveredBluetoothThing : IBluetoothThing, IThing
    {
        IDiscoveredBleDevice BleDevice { get; }
    }
}
