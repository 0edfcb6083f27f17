/*
 * GATT characteristic of a connected device, identified by both a Guid and a UUID string. Read,
 * StartUpdates and StartIndication return nothing; new values are reported through ValueUpdated.
 */
using Elmedex.ConEx.Domain.Networking.BLE.Events;
using System;
using System.Threading;

namespace Elmedex.ConEx.Domain.Networking.BLE
{
    public interface ICharacteristic : IDisposable
    {
        event EventHandler<CharacteristicReadEventArgs> ValueUpdated;
        Guid Id { get; }
        string Uuid { get; }
        byte[] Value { get; }
        string StringValue { get; }
        object NativeCharacteristic { get; }
        CharacteristicPropertyType Properties { get; }
        bool CanRead { get; }
        bool CanUpdate { get; }
        bool CanWrite { get; }
        bool CanIndicate { get; }
        void Read(CancellationToken cancellationToken);
        void Write(byte[] data, CancellationToken cancellationToken);
        void StartUpdates(CancellationToken cancellationToken);
        void StopUpdates(CancellationToken cancellationToken);
        void StartIndication(CancellationToken cancellationToken);
    }
}
