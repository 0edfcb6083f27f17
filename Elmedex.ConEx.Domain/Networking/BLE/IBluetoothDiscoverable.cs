/*
 * Item identified by a Bluetooth id that can hold the thing found for it in a scan.
 */
using Elmedex.ConEx.Domain.Models.Things;
using System;

namespace Elmedex.ConEx.Domain.Networking.BLE
{
    public interface IBluetoothDiscoverable
    {
        Guid BluetoothId { get; }
        IDiscoveredBluetoothThing Discovered { get; set; }
    }
}
