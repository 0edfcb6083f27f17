/*
 * GATT service identified by both a Guid and a UUID string. DiscoverCharacteristics returns
 * nothing and reports through CharacteristicDiscovered; GetCharacteristic looks one up by string
 * or Guid, and the service is disposable.
 */
using Elmedex.ConEx.Domain.Networking.BLE.Events;
using System;

namespace Elmedex.ConEx.Domain.Networking.BLE
{
    public interface IService : IDisposable
    {
        event EventHandler<CharacteristicDiscoveredEventArgs> CharacteristicDiscovered;
        Guid Id { get; }
        string Uuid { get; }
        bool IsPrimary { get; }
        bool HasCharacteristics();
        ICharacteristic GetCharacteristic(string uuid);
        ICharacteristic GetCharacteristic(Guid guid);
        void DiscoverCharacteristics();

    }
}
