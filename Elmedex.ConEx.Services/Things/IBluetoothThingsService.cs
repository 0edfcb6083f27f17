/*
 * Generic contract for finding and connecting to Bluetooth things. T fixes the connected type,
 * which must be a class implementing IConnectedBluetoothThing. Discovery yields
 * IDiscoveredBluetoothThing values, which Connect or ConnectAsync turn into T. Disconnecting
 * accepts any IConnectedBluetoothThing.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.Models.Things;

namespace Elmedex.ConEx.Services.Things
{
    public interface IBluetoothThingsService<T>
        where T : class, IConnectedBluetoothThing
    {
        bool CanDiscoverNearbyThings();

        Task<T> ConnectAsync(IDiscoveredBluetoothThing thing);

        T Connect(IDiscoveredBluetoothThing thing);

        Task DisconnectFromThingAsync(IConnectedBluetoothThing thing);

        void DisconnectFromThing(IConnectedBluetoothThing thing);

        /// <summary>
        /// Both filters are optional: deviceName defaults to null, and bluetoothId defaults to no
        /// value.
        /// </summary>
        Task<IDiscoveredBluetoothThing> DiscoverNearestThingAsync(CancellationToken cancellationToken = default(CancellationToken), string deviceName = null, Guid? bluetoothId = default(Guid?));

        Task<IEnumerable<IDiscoveredBluetoothThing>> DiscoverNearbyThingsAsync(CancellationToken cancellationToken = default(CancellationToken), TimeSpan duration = default(TimeSpan));
    }
}
