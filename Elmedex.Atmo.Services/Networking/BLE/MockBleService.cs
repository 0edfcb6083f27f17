/*
 * Base for in-memory BLE services. A subclass supplies Uuid, IsPrimary and AllCharacteristics, and
 * fills the handler dictionaries. DiscoverCharacteristics copies the characteristics once into a
 * locked list and raises CharacteristicDiscovered for each. The lookups search only that list, so
 * they return null until discovery has run. Characteristics call back into DataWritten and
 * ReadValue, keyed by their UUID string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Elmedex.ConEx.Domain.Networking.BLE;
using Elmedex.ConEx.Domain.Networking.BLE.Events;
using Elmedex.ConEx.Services.Networking.BLE;

namespace Elmedex.Atmo.Services.Networking.BLE
{
    public abstract class MockBleService : IService, IDisposable
    {
        /// <summary>
        /// A UUID with no entry throws KeyNotFoundException from the indexer in DataWritten or
        /// ReadValue.
        /// </summary>
        protected IDictionary<string, Action<byte[]>> _writeHandlers;
        protected IDictionary<string, Func<byte[]>> _readHandlers;
        private List<ICharacteristic> _characteristics = new List<ICharacteristic>();
        
        /// <summary>
        /// The empty default delegate lets the event be raised without a null check.
        /// </summary>
        public event EventHandler<CharacteristicDiscoveredEventArgs> CharacteristicDiscovered = delegate { };

        public void DiscoverCharacteristics()        
        {
            lock (_characteristics)
            {
                // A later call does nothing, so discovery events are never raised twice.
                if (_characteristics.Count > 0)
                {
                    return;
                }
                foreach (var c in AllCharacteristics)
                {
                    _characteristics.Add(c);
                    // Handlers run while the lock is held, so a handler may call the lookups on
                    // the same thread, since the lock is reentrant.
                    CharacteristicDiscovered(this, new CharacteristicDiscoveredEventArgs(c));
                }
            }
        }

        public Guid Id => Uuid.ToGuid();

        public bool HasCharacteristics()
        {
            lock (_characteristics)
            {
                return _characteristics.Count > 0;
            }
        }

        public ICharacteristic GetCharacteristic(string uuid)
        {
            lock (_characteristics)
            {
                // The UUID comparison ignores case, unlike the dictionary lookups in DataWritten
                // and ReadValue.
                return _characteristics
                    .FirstOrDefault(x => x.Uuid.Equals(uuid, StringComparison.OrdinalIgnoreCase));
            }
        }

        public ICharacteristic GetCharacteristic(Guid guid)
        {
            lock (_characteristics)
            {
                return _characteristics
                    .FirstOrDefault(x => x.Id == guid);
            }
        }

        public abstract string Uuid { get; }
        public abstract bool IsPrimary { get; }
        protected abstract IList<ICharacteristic> AllCharacteristics { get; }
        
        public virtual void Dispose() { }
        
        /// <summary>
        /// Both calls run synchronously on the caller's thread.
        /// </summary>
        public void DataWritten(string characteristic, byte[] data) => _writeHandlers[characteristic](data);
        public byte[] ReadValue(string characteristic) => _readHandlers[characteristic]();
    }
}
