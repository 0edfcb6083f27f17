/*
 * Holds a BLE device that was found by scanning but not connected, exposing it as a thing with no
 * other behaviour.
 */
using Elmedex.ConEx.Domain.Models.Things;
using Elmedex.ConEx.Domain.Networking.BLE;

namespace Elmedex.ConEx.Services.Things.Models
{
    public class DiscoveredBluetoothThing : Thing, IDiscoveredBluetoothThing
    {
        public IDiscoveredBleDevice BleDevice { get; private set; }

        public DiscoveredBluetoothThing(IDiscoveredBleDevice bleDevice)
        {
            BleDevice = bleDevice;
        }

        /// <summary>The service whose scan found this thing.</summary>
        public object BluetoothThingsService { get; set; }
    }
}
