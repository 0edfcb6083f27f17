/*
 * Event data carrying the things found by one Bluetooth discovery, built only through WithThings.
 * The sequence is stored as passed, not copied, so a lazy query is evaluated again each time a
 * handler enumerates it.
 */
using System;
using System.Collections.Generic;
using Elmedex.ConEx.Domain.Models.Things;

namespace Elmedex.ConEx.Services.Things.Events
{
    public class BluetoothThingsDiscoveredEventArgs : EventArgs
    {
        public IEnumerable<IDiscoveredBluetoothThing> DiscoveredThings { get; private set; }

        private BluetoothThingsDiscoveredEventArgs(IEnumerable<IDiscoveredBluetoothThing> discovered)
        {
            DiscoveredThings = discovered;
        }

        public static BluetoothThingsDiscoveredEventArgs WithThings(IEnumerable<IDiscoveredBluetoothThing> discovered)
        {
            return new BluetoothThingsDiscoveredEventArgs(discovered);
        }
    }
}
