/*
 * Thing reached over an open Bluetooth connection, exposing the connected device that adds service
 * discovery and disconnection.
 */
using Elmedex.ConEx.Domain.Networking.BLE;
using System.ComponentModel;

namespace Elmedex.ConEx.Domain.Models.Things
{
    public interface IConnectedBluetoothThing : IBluetoothThing, IThing, IConnectedThing, IAttachable, INotifyPropertyChanged
    {
        IConnectedBleDevice BleDevice { get; }
    }
}
